/*
 * Covers the boot, splash and loading scenes and the main menu. It checks which bridge requests
 * they send and when they move on to another scene or screen. It then checks the team arrows, the
 * groups, the sound toggle, the game modes, the remove-ads purchase, the build-dependent settings
 * button and the achievement, score and quit buttons. Menu loads scene 1 afresh and settles it, so
 * several calls in one test replay later visits with the prefs and requests left by earlier ones.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests : EngineTest
{
	[Fact]
	public void BootAsksTheBridgeAndSignInLoadsSceneOne()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Host.RunFrames(2);
		Assert.Equal(new[] { "InitExternalSDK", "Hide_Banner_Ads" }, Requests);
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Deactivate, ExternalInterfaceHandler.Instance.ExternalBackGroundAds);

		// Scene 1 must load between 2.9 s and 3.1 s after start, together with the Initialize and
		// SignIn requests.
		Host.RunSeconds(2.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.RunSeconds(0.2f);
		Assert.Equal(new[] { "InitExternalSDK", "Hide_Banner_Ads", "Initialize", "SignIn" }, Requests.Take(4));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SplashShowsTheBannerAndLoadsItsModeScreen()
	{
		// _IsBeatTheClock picks MainMenuScreen1 as the next screen, which is not shown until about
		// 2.5 s have passed.
		Manager("Splash", Screen<LoadingScreen>("Loading", s => s._IsBeatTheClock = true), Screen<TableHandler>("MainMenuScreen1"));
		Host.RunFrames(2);
		Assert.Equal(new[] { "Show_Banner_Bottom_Ads" }, Requests);
		Assert.Null(GameObject.Find("MainMenuScreen1"));

		Host.RunSeconds(2.5f);
		Assert.NotNull(GameObject.Find("MainMenuScreen1"));
		Assert.Null(GameObject.Find("Loading"));
	}

	[Fact]
	public void SplashAsksForItsScreenOnlyOnce()
	{
		Manager("Splash", Screen<LoadingScreen>("Loading", s => s._IsFreeKickShootOut = true));
		Host.RunSeconds(5);
		// With _IsFreeKickShootOut the splash asks for MainMenuScreen, which this manager lacks,
		// so the missing-screen log line counts the requests: exactly one in 5 s.
		Assert.Single(Host.Log, "ScreenManager: no screen named MainMenuScreen");
	}

	[Theory]
	[InlineData(true, 2, 1)]
	[InlineData(false, 1, 0)]
	public void Loading1HidesBannersThenLoadsByRestart(bool restart, int level, int restartKey)
	{
		Host.AddScene(1, "MainMenu", () => { });
		Host.AddScene(2, "BeatTheClock_Main_Scene", () => { });
		Loading1 loading = Add<Loading1>("Loading1");
		loading._delay = 1;
		loading.restart = restart;
		// Hide_Banner_Ads comes before the 1 s delay ends. The load lands between 0.9 s and 1.1 s:
		// scene 2 with Restart 1 when restart is set, otherwise scene 1 with Restart 0.
		Host.RunSeconds(0.9f);
		Assert.Contains("Hide_Banner_Ads", Requests);
		Assert.Equal(0, Application.loadedLevel);

		Host.RunSeconds(0.2f);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(restartKey, PlayerPrefs.GetInt("Restart"));
	}

	[Fact]
	public void FailedScreenLoadsTheMainMenuAfterTwoSeconds()
	{
		Host.AddScene(1, "MainMenu", () => { });
		Add<FailedEvent>("Failed");
		Host.RunSeconds(1.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.RunSeconds(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}
}

public class MainMenuTests : EngineTest
{
	static MainMenuEvent Menu()
	{
		Load(1, () =>
		{
			new GameObject("Main Camera").AddComponent<AudioSource>();
			Manager("ScreenManager", Host.Prefab(Scenes.MainMenuScreen), Screen<TableHandler>("GroupB"),
				Screen<TableHandler>("LoadingScreen1"), Screen<TableHandler>("Settings"));
		}, "MainMenu");
		Settle();
		return Shown<MainMenuEvent>("NewMainMenuScreen11");
	}

	static string Text(GUIText text)
	{
		return text.text;
	}

	[Fact]
	public void ArrowsPickTheTeamAndShowItsGroup()
	{
		MainMenuEvent menu = Menu();
		Tap("RIGHTBUTTON1111111");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCountry"));
		Assert.Equal("Team 2", Text(menu._currentCountry));
		Assert.Equal("Group A", Text(menu._group));
		Tap("LEFTBUUTON22222222");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedCountry"));
		Assert.Equal("Team 1", Text(menu._currentCountry));
		// Left from index 0 stays at 0, because the index is clamped at the first team.
		Tap("LEFTBUUTON22222222");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedCountry"));
		Assert.Equal("Team 1", Text(menu._currentCountry));
	}

	[Fact]
	public void GroupFollowsTheTeamIndex()
	{
		int[] teams = { 0, 3, 4, 13, 31 };
		// The group is index / 4 + 1: 3 gives 1, 4 gives 2, 13 gives 4 and 31 gives 8.
		int[] groups = { 1, 1, 2, 4, 8 };
		for(int i = 0; i < teams.Length; i++)
		{
			PlayerPrefs.SetInt("SelectedCountry", teams[i]);
			Assert.Equal(groups[i], Menu()._groupSelection);
		}

		PlayerPrefs.SetInt("SelectedCountry", 3);
		MainMenuEvent menu = Menu();
		Tap("RIGHTBUTTON1111111");
		Assert.Equal("Group B", Text(menu._group));
		Assert.Equal(2, menu._groupSelection);
		// From 4, 27 more steps reach 31, which is Team 32 in Group H; one more step stays at 31.
		for(int i = 0; i < 27; i++)
			Tap("RIGHTBUTTON1111111");
		Assert.Equal("Team 32", Text(menu._currentCountry));
		Assert.Equal("Group H", Text(menu._group));
		Tap("RIGHTBUTTON1111111");
		Assert.Equal(31, PlayerPrefs.GetInt("SelectedCountry"));
		Assert.Equal("Team 32", Text(menu._currentCountry));
	}

	[Fact]
	public void SoundTogglesVolumesAndButtonTextures()
	{
		MainMenuEvent menu = Menu();
		AudioSource camera = GameObject.Find("Main Camera").audio;
		Tap("Sound");
		// Audio 1 means muted. The listener and the camera source both drop to 0, and the button
		// takes image 2 as its face and image 3 as its selected state.
		Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, camera.volume);
		Assert.Same(menu._audioImage[2], menu._audioButton.guiTexture.texture);
		Assert.Same(menu._audioImage[3], menu._audioButton._texSelectedState);

		// Reopening reads Audio back, so the camera starts silent with image 2 as the normal
		// state; tapping again gives Audio 0, volume 1 and image 0.
		menu = Menu();
		Assert.Equal(0f, GameObject.Find("Main Camera").audio.volume);
		Assert.Same(menu._audioImage[2], menu._audioButton._texNormalState);
		Tap("Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Same(menu._audioImage[0], menu._audioButton.guiTexture.texture);
	}

	[Fact]
	public void TournamentModeOpensTheGroupScreenOnceATeamWasChosen()
	{
		PlayerPrefs.SetInt("FirstTimeCall", 1);
		// With a team already chosen, index 5 lies in group 5 / 4 + 1 = 2, so the tournament tap
		// opens GroupB.
		PlayerPrefs.SetInt("SelectedCountry", 5);
		Menu();
		Tap("TournamentMode");
		Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
		Assert.Equal(1, PlayerPrefs.GetInt("CashPlay"));
		Assert.NotNull(GameObject.Find("GroupB"));
	}

	[Fact]
	public void TournamentModeFirstOpensTheSubScreenAndPulsesTheFlag()
	{
		MainMenuEvent menu = Menu();
		menu._subScreenManager = Host.Prefab(() => new GameObject("Sub"));
		Tap("TournamentMode");
		Assert.NotNull(GameObject.Find("Sub(Clone)"));
		Host.RunSeconds(0.5f);
		Assert.InRange(menu._nation.localScale.x, 1.02f, 1.04f);

		// While the sub screen is open the menu is expected to ignore taps: Sound leaves Audio at
		// 0, and the tournament tap set no Mode.
		Tap("Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
		Assert.Equal(0, PlayerPrefs.GetInt("Mode"));
	}

	[Fact]
	public void TimeAttackSetsModeAndCashPlay()
	{
		Menu();
		Tap("TimeAttackedCashPlayed");
		Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
		Assert.Equal(2, PlayerPrefs.GetInt("CashPlay"));
		Assert.Null(GameObject.Find("LoadingScreen1"));
		Tap("TimeAttacked");
		Assert.Equal(1, PlayerPrefs.GetInt("CashPlay"));
		Assert.NotNull(GameObject.Find("LoadingScreen1"));
	}

	[Fact]
	public void UnpaidRemoveAdsLeavesTheButtonEnabled()
	{
		Menu();
		Tap("Removeadd");
		Tap("Removeadd");
		Assert.Equal(2, Requests.Count(r => r == "InAppConsumable 1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Removeaddsave"));
	}

	[Fact]
	public void PaidRemoveAdsIsSavedAndDisablesTheButton()
	{
		Menu();
		ExternalInterfaceHandler.Instance.PurchasesPaid = true;
		Tap("Removeadd");
		Tap("Removeadd");
		Assert.Single(Requests, "InAppConsumable 1");
		Assert.Equal(1, PlayerPrefs.GetInt("Removeaddsave"));

		// Requests carry over between visits, so Single still counts one purchase; after a saved
		// purchase the button also ignores taps on the next visit.
		Menu();
		Tap("Removeadd");
		Assert.Single(Requests, "InAppConsumable 1");
	}

	[Fact]
	public void SettingsButtonOnlyInTheAmazonBuild()
	{
		MainMenuEvent menu = Menu();
		Assert.False(menu.SettingsBtn.gameObject.activeSelf);
		Assert.True(menu._audioButton.gameObject.activeSelf);

		ExternalInterfaceHandler.Instance.BuildType = eEXTERNAL_Build_Type.AMAZON;
		menu = Menu();
		Assert.True(menu.SettingsBtn.gameObject.activeSelf);
		Assert.False(menu._audioButton.gameObject.activeSelf);
		Tap("Settings");
		Assert.NotNull(GameObject.Find("Settings"));
	}

	[Fact]
	public void AchievementsScoresAndEscapeGoToTheBridge()
	{
		Menu();
		Tap("Achivement");
		Tap("GameCenter");
		Host.ReleaseKey(KeyCode.Escape);
		// Skip(1) drops the one request the menu makes while opening.
		Assert.Equal(new[] { "Show_Achievement", "Show_Score", "ApplicationQuit" }, Requests.Skip(1));
		Assert.Contains("Application.Quit", Host.Log);
	}

	[Fact]
	public void GameOverIsResetOnLaterVisits()
	{
		Menu();
		Host.RunSeconds(2);
		// GameOver is set only after the first visit, so only the reset on the second visit is
		// checked.
		PlayerPrefs.SetInt("GameOver", 2);
		Menu();
		Assert.Equal(0, PlayerPrefs.GetInt("GameOver"));
	}
}
