/*
 * Follows screens through their ScreenManager: the entry, settled and exit states, the scale
 * animations, taps dropped during the entry and the log for a missing screen. It then covers the
 * pause, turn and selection pop-ups, with the timing of their close and the game flags they leave
 * behind. Each manager is built directly in the running scene and shows its first screen within
 * the first frames.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : EngineTest
{
	[Fact]
	public void MenuWithAnimatedButtonsSettlesThoughStartHidesSettings()
	{
		// Every button gets both animations, including the Settings button hidden outside the
		// AMAZON build type; the screen must still reach Settled and accept taps.
		Manager("ScreenManager", Host.Prefab(() => Animated(Scenes.MainMenuScreen())));
		new GameObject("Main Camera").AddComponent<AudioSource>();
		Settle();
		MainMenuEvent menu = Shown<MainMenuEvent>("NewMainMenuScreen11");
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, menu.meState);
		Tap("RIGHTBUTTON1111111");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCountry"));
	}

	[Fact]
	public void ScreenPlaysItsEntrySettlesAndExitsOnLoadScreen()
	{
		GameObject table = Screen<TableHandler>("Table", t =>
		{
			MenuItemEntryAnim entry = t.gameObject.AddComponent<MenuItemEntryAnim>();
			entry._StartScale = new Vector2(0, 0);
			t.gameObject.AddComponent<MenuItemExitAnim>()._EndScale = new Vector2(0, 0);
		});
		ScreenManager manager = Manager("ScreenManager", table, Screen<TableHandler>("Other"));
		// Five frames into an entry from scale 0, the screen is part way, between 0.1 and 0.9, and
		// already sits under the manager.
		Host.RunFrames(5);
		TableHandler shown = Shown<TableHandler>("Table");
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Entry, shown.meState);
		Assert.InRange(shown.transform.localScale.x, 0.1f, 0.9f);
		Assert.Same(manager.transform, shown.transform.parent);
		Settle();
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Settled, shown.meState);
		Assert.Equal(1f, shown.transform.localScale.x);

		manager.LoadScreen("Missing");
		Assert.Contains("ScreenManager: no screen named Missing", Host.Log);
		manager.LoadScreen("Other");
		// The old screen first switches to Exit and is destroyed only after its exit has played;
		// the new screen is handed this manager.
		Host.RunFrames(2);
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Exit, shown.meState);
		Assert.True(shown != null);
		Settle();
		Assert.True(shown == null);
		Assert.Same(manager, Shown<TableHandler>("Other")._screenManager);
	}

	[Fact]
	public void TapDuringTheEntryIsIgnored()
	{
		Manager("ScreenManager", Host.Prefab(Scenes.MainMenuScreen));
		new GameObject("Main Camera").AddComponent<AudioSource>();
		Host.RunFrames(2);
		// Two frames do not end the entry, so this tap is dropped; one frame later the same tap
		// moves the team.
		Tap("RIGHTBUTTON1111111");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedCountry"));
		Host.RunFrames(1);
		Tap("RIGHTBUTTON1111111");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCountry"));
	}

	[Fact]
	public void LinkListOpensTheUrlOfATappedItem()
	{
		Manager("Links", Screen<ScrollMenuItemManager>("LinkList", "Link"));
		Settle();
		Tap("Link");
		Assert.Contains("Application.OpenURL http://www.google.com", Host.Log);
	}
}

public class PopUpTests : EngineTest
{
	static EventManaging Hub()
	{
		EventManaging hub = Add<EventManaging>("Hub");
		// The hub is disabled so it runs no frame code; these tests use it only to hold the
		// GameResume delegate that the pause screen calls.
		hub.enabled = false;
		return hub;
	}

	[Fact]
	public void PauseScreenAsksForAnAdAndResumesAfterItsExit()
	{
		bool resumed = false;
		Hub().GameResume = () => resumed = true;
		Manager("PauseManager", Screen<ResumeEvent>("Pause", "Resume", "Resume1", "MianMenu"), Screen<TableHandler>("MainMenuScreen"));
		Host.RunFrames(2);
		Assert.Equal(new[] { "Show_FullScreen_Ads 2" }, Requests);
		Assert.Equal(eEXTERNAL_BackGround_FullAds.Activate, ExternalInterfaceHandler.Instance.ExternalBackGroundAds);
		Settle();
		// The tap does not resume at once; resume comes only after the pause screen's exit ends,
		// and with no Resume key stored it then shows MainMenuScreen.
		Tap("Resume");
		Assert.False(resumed);
		Settle();
		Assert.True(resumed);
		Assert.Null(GameObject.Find("Pause"));
		Assert.NotNull(GameObject.Find("MainMenuScreen"));
	}

	[Theory]
	[InlineData(1, "TournamentPlayerScreen")]
	[InlineData(2, "MainMenuScreen")]
	public void EscapeResumesToTheScreenOfTheResumeKey(int resume, string screen)
	{
		Hub().GameResume = () => { };
		PlayerPrefs.SetInt("Resume", resume);
		Manager("PauseManager", Screen<ResumeEvent>("Pause"), Screen<TableHandler>("MainMenuScreen"), Screen<TableHandler>("TournamentPlayerScreen"));
		Settle();
		Host.ReleaseKey(KeyCode.Escape);
		Settle();
		Assert.NotNull(GameObject.Find(screen));
	}

	[Fact]
	public void PauseMainMenuLoadsTheMainMenu()
	{
		Host.AddScene(1, "MainMenu", () => { });
		Manager("PauseManager", Screen<ResumeEvent>("Pause", "MianMenu"));
		Settle();
		Tap("MianMenu");
		Assert.Equal(1, Application.loadedLevel);
	}

	static ScreenManager Turn(bool computer)
	{
		Add<GameManaging>("Game");
		Add<FlickHandlerScript>("Flick").startflick = true;
		return Manager("PopUp", Screen<PlayerChanceEvent>("Turn", p => p._aichnace = computer));
	}

	[Fact]
	public void TurnPopUpClosesItselfAndHandsThePlayerTheTurn()
	{
		Add<TournamentControll>("Tournament")._afterPopOver = true;
		new GameObject("GameScreenManager");
		ScreenManager popUp = Turn(false);
		// Three frames in, the pop-up still exists. After settling it is gone, the player has the
		// turn, startflick and _afterPopOver are cleared and _firstTimeMainmenucall is set.
		Host.RunFrames(3);
		Assert.True(popUp != null);
		Settle();
		Assert.True(popUp == null);
		Assert.True(GameManaging.instance._playerChance);
		Assert.False(GameManaging.instance._aichance);
		Assert.False(FlickHandlerScript.instance.startflick);
		Assert.False(TournamentControll.instances._afterPopOver);
		Assert.True(TournamentControll.instances._firstTimeMainmenucall);
	}

	[Fact]
	public void LaterTurnPopUpSkipsTheLookupAndCanGiveTheComputerTheTurn()
	{
		Add<TournamentControll>("Tournament")._firstTimeMainmenucall = true;
		Turn(true);
		Settle();
		Assert.True(GameManaging.instance._aichance);
		Assert.True(GameManaging.instance._throwAi);
		Assert.False(GameManaging.instance._playerChance);
		Assert.True(FlickHandlerScript.instance.startflick);
	}

	[Fact]
	public void SelectionPopUpClosesAfterOneSecond()
	{
		ScreenManager popUp = Manager("PopUp", Screen<SelectionPopUp>("Selection"));
		Host.RunSeconds(0.95f);
		Assert.True(popUp != null);
		Host.RunSeconds(0.2f);
		Assert.True(popUp == null);
	}

	[Fact]
	public void SelectionPopUpClosesOnBackOnceSettled()
	{
		ScreenManager popUp = Manager("PopUp", Screen<SelectionPopUp>("Selection", "Back"));
		Host.RunFrames(2);
		// The first Back comes during the entry and is ignored; the second, once the pop-up has
		// settled, closes it within three frames.
		Tap("Back");
		Host.RunFrames(3);
		Assert.True(popUp != null);
		Tap("Back");
		Host.RunFrames(3);
		Assert.True(popUp == null);
	}

	[Fact]
	public void SelectionPopUpBackJustBeforeItsOwnCloseEndsTheFirstExit()
	{
		ScreenManager popUp = Manager("PopUp", Screen<SelectionPopUp>("Selection", s => Animated(s.gameObject), "Back"));
		// Back at 0.8 s starts an exit just before the one-second close, and the pop-up must still
		// be gone by 1.1 s.
		Host.RunSeconds(0.8f);
		Tap("Back");
		Host.RunSeconds(0.3f);
		Assert.True(popUp == null);
	}
}
