/*
 * Tests the eight group-stage screens and the knockout bracket screen. Group builds a prefab
 * holding one group component plus Back and Next buttons. It loads a level with a
 * TournamentControll and a screen manager, lets an optional setup change tournament state, runs
 * time, and returns the shown screen. Group tests assume group g covers teams 4g to 4g+3. They
 * read the drawn opponents from three PlayerPrefs keys and the screen's fields by reflection.
 * Bracket loads scene 3 with fixed quarter, semi and final lists, then places the player's team 13
 * in them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GroupScreenTests : EngineTest
{
	/// <summary>
	/// The array index is the group number used by every test below.
	/// </summary>
	static readonly Type[] Groups = { typeof(GroupAEvent), typeof(GroupBEvent), typeof(GroupCEvent), typeof(GroupDEvent),
		typeof(GroupEEvent), typeof(GroupFEvent), typeof(GroupGEvent), typeof(GroupHEvent) };

	static GUIItemsManager AddGroup(GameObject obj, int group)
	{
		// The component type is only chosen at run time, so AddComponent<T> is closed over it by
		// reflection.
		GUIItemsManager screen = (GUIItemsManager)obj.GetType().GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(Groups[group]).Invoke(obj, null);
		// Each GUIText field gets its own object named after the field, so Field can later read
		// any text by that name.
		foreach(var field in Groups[group].GetFields().Where(f => f.FieldType == typeof(GUIText)))
			field.SetValue(screen, Add<GUIText>(field.Name));
		// Four glow transforms are made, one per team slot in the group.
		Groups[group].GetField("_glowObject").SetValue(screen, Many<GUITexture>(4).Select(t => t.transform).ToArray());
		Groups[group].GetField("_tex").SetValue(screen, Scenes.Blank("Glow"));
		return screen;
	}

	/// <summary>
	/// The 0.5 second default lets the screen finish its entry. A shorter time leaves it mid-entry,
	/// as in the escape test at the end.
	/// </summary>
	static GUIItemsManager Group(int level, int group, Action<TournamentControll> setup = null, float seconds = 0.5f)
	{
		GameObject prefab = Host.Prefab(() =>
		{
			GameObject obj = new GameObject("Group");
			AddGroup(obj, group);
			Scenes.Button("Back", obj.transform);
			Scenes.Button("Next", obj.transform);
			return Animated(obj);
		});
		Load(level, () =>
		{
			Add<TournamentControll>("Tournament");
			Manager("ScreenManager", prefab, Screen<TableHandler>("NewMainMenuScreen11"),
				Screen<TableHandler>("LoadingScreen1"), Screen<TableHandler>("MainMenuScreen1"));
		});
		// Setup runs after the load but before time advances, so the screen sees the changed team
		// statistics when it fills its table.
		if(setup != null)
			setup(TournamentControll.instances);
		Host.RunSeconds(seconds);
		return Shown<GUIItemsManager>("Group");
	}

	static int[] Opponents()
	{
		// The three keys carry no fixed order, so callers sort the result before comparing.
		return new[] { PlayerPrefs.GetInt("OppCountry"), PlayerPrefs.GetInt("OppCountry1"), PlayerPrefs.GetInt("OppCountry2") };
	}

	static T Field<T>(GUIItemsManager screen, string name)
	{
		return (T)screen.GetType().GetField(name).GetValue(screen);
	}

	[Fact]
	public void SceneOneGlowsThePlayerAndDrawsTheOtherThreeThenNextLoads()
	{
		for(int group = 0; group < 8; group++)
		{
			ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
			// The player is slot 1 of the group. For group 2 that is team 9, so glow[1] lights and
			// the opponents must be 8, 10 and 11.
			PlayerPrefs.SetInt("SelectedCountry", 4 * group + 1);
			PlayerPrefs.SetInt("Mode", 0);
			GUIItemsManager screen = Group(1, group);
			Transform[] glow = Field<Transform[]>(screen, "_glowObject");
			Assert.NotNull(glow[1].guiTexture.texture);
			Assert.Null(glow[0].guiTexture.texture);
			Assert.Equal(new[] { 4 * group, 4 * group + 2, 4 * group + 3 }, Opponents().OrderBy(t => t));
			// Full background ads are expected to be switched on only when group 0 is shown.
			Assert.Equal(group == 0, ExternalInterfaceHandler.Instance.ExternalBackGroundAds == eEXTERNAL_BackGround_FullAds.Activate);

			Tap("Next");
			Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
			Assert.NotNull(GameObject.Find("LoadingScreen1"));
		}
	}

	[Fact]
	public void DrawsNeverGiveThePlayerOrATeamOutsideTheGroup()
	{
		// The level loads with no screens. Each pass builds one group object, runs a frame, and
		// destroys it. The player is drawn 20 times, and every draw must give exactly the other
		// three teams.
		Load(1, () => { });
		for(int group = 0; group < 8; group++)
			for(int player = 4 * group; player < 4 * group + 4; player++)
				for(int draw = 0; draw < 20; draw++)
				{
					PlayerPrefs.SetInt("SelectedCountry", player);
					GameObject obj = new GameObject("Group");
					AddGroup(obj, group);
					Host.RunFrames(1);
					UnityEngine.Object.Destroy(obj);
					int[] expected = Enumerable.Range(4 * group, 4).Where(t => t != player).ToArray();
					Assert.Equal(expected, Opponents().OrderBy(t => t));
				}
	}

	[Fact]
	public void SceneThreeShowsTheGroupsTable()
	{
		// Each team t in the group gets wins t, losses t+100, goal difference -t and points 3t. In
		// group 1 that gives C1 wins 4, C2 losses 105, C3 goal difference -6 and C4 points 21.
		PlayerPrefs.SetInt("_playerMatchCount", 2);
		for(int group = 0; group < 8; group++)
		{
			GUIItemsManager screen = Group(3, group, tc =>
			{
				for(int team = 4 * group; team < 4 * group + 4; team++)
				{
					CountryStatus status = tc._currentCountry[team];
					status._winCount = team; status._loseCount = team + 100; status._goalDiff = -team; status._ptsPoint = team * 3;
				}
			});
			Assert.Equal("2", Field<GUIText>(screen, "C4MpPoints").text);
			Assert.Equal((4 * group).ToString(), Field<GUIText>(screen, "C1WpPoints").text);
			Assert.Equal((4 * group + 101).ToString(), Field<GUIText>(screen, "C2LpPoints").text);
			Assert.Equal((-4 * group - 2).ToString(), Field<GUIText>(screen, "C3GDPoints").text);
			Assert.Equal((12 * group + 9).ToString(), Field<GUIText>(screen, "C4PtsPoints").text);
		}
	}

	[Theory]
	[InlineData(1, 1, 3, 2)]
	[InlineData(2, 2, 1, 3)]
	public void SceneThreeNextMovesToTheNextOpponent(int played, int other1, int other2, int next)
	{
		for(int group = 0; group < 8; group++)
		{
			int first = 4 * group;
			PlayerPrefs.SetInt("_playerMatchCount", played);
			PlayerPrefs.SetInt("OppCountry", first + 1);
			PlayerPrefs.SetInt("OppCountry1", first + 2);
			PlayerPrefs.SetInt("OppCountry2", first + 3);
			Group(3, group);
			// After loading, the keys are changed. The asserts then show that Next uses the count
			// read at load, which is written back as played. With played 1 in group 0 and
			// OppCountry 1, Next gives second other teams 1 and 3 and sets OppCountry to 2.
			PlayerPrefs.SetInt("OppCountry", first + played);
			PlayerPrefs.SetInt("_playerMatchCount", 0);
			Tap("Next");
			Assert.Equal(first + other1, TournamentControll.instances.secondOtherTeam1);
			Assert.Equal(first + other2, TournamentControll.instances.secondOtherTeam2);
			Assert.Equal(first + next, PlayerPrefs.GetInt("OppCountry"));
			Assert.Equal(played, PlayerPrefs.GetInt("_playerMatchCount"));
			Assert.NotNull(GameObject.Find("MainMenuScreen1"));
		}
	}

	[Theory]
	[InlineData(1, false)]
	[InlineData(3, false)]
	[InlineData(1, true)]
	[InlineData(3, true)]
	public void BackOrEscapeLeaves(int level, bool escape)
	{
		// Scene 7 is registered so that leaving scene 3 has a level to load.
		Host.AddScene(7, "MainMenu", () => { });
		for(int group = 0; group < 8; group++)
		{
			PlayerPrefs.SetInt("GameOver", 0);
			Group(level, group);
			if(escape)
				Host.ReleaseKey(KeyCode.Escape);
			else
				Tap("Back");
			Settle();
			Assert.Equal(2, PlayerPrefs.GetInt("GameOver"));
			if(level == 1)
				Assert.NotNull(GameObject.Find("NewMainMenuScreen11"));
			else
				Assert.Equal(7, Application.loadedLevel);
		}
	}

	[Fact]
	public void ScreenLeftByEscapeDuringItsEntryTakesNoTap()
	{
		// Escape arrives 0.1 seconds into the entry. A later Next tap must not reach the loading
		// screen, and the new main menu must be shown.
		Group(1, 0, null, 0.1f);
		Host.ReleaseKey(KeyCode.Escape);
		Host.RunSeconds(0.2f);
		Tap("Next");
		Settle();
		Assert.Null(GameObject.Find("LoadingScreen1"));
		Assert.NotNull(GameObject.Find("NewMainMenuScreen11"));
	}
}

public class KnockoutTests : EngineTest
{
	static QualifyTeamEvent Bracket(Action<TournamentControll> setup)
	{
		// Team 13 is the player. It sits in quarter slot 5, paired with team 20 in slot 4.
		PlayerPrefs.SetInt("SelectedCountry", 13);
		Load(3, () => Add<TournamentControll>("Tournament"));
		TournamentControll tc = TournamentControll.instances;
		tc._teamFlag = Blanks(32);
		tc._qualifyQTeamName = new[] { 0, 4, 8, 12, 20, 13, 24, 28 };
		tc._quaSfTeamName = new[] { 0, 8, 12, 13 };
		tc._finalTeam = new[] { 12, 13 };
		setup(tc);
		Manager("ScreenManager", Screen<QualifyTeamEvent>("Bracket", q =>
		{
			q._qTeam = Many<GUITexture>(8);
			q._sTeam = Many<GUITexture>(4);
			q._fiTeam = Many<GUITexture>(2);
			q._finalWinTeamImage = Add<GUITexture>("Winner");
		}, "Back", "Next"), Screen<TableHandler>("MainMenuScreen1"));
		Settle();
		return Shown<QualifyTeamEvent>("Bracket");
	}

	[Fact]
	public void NextPicksTheOtherTeamOfThePlayersPair()
	{
		QualifyTeamEvent bracket = Bracket(tc => tc._myTeamqualify = true);
		// At the quarter stage, the player's flag fills slot 5 and the semi row stays empty.
		Assert.Same(TournamentControll.instances._teamFlag[13], bracket._qTeam[5].texture);
		Assert.Null(bracket._sTeam[0].texture);
		// The count is set on the controller, and Next is expected to copy it into PlayerPrefs.
		TournamentControll.instances._playerMatchCount = 4;
		Tap("Next");
		Assert.Equal(20, PlayerPrefs.GetInt("OppCountry"));
		Assert.Equal(4, PlayerPrefs.GetInt("_playerMatchCount"));
		Assert.NotNull(GameObject.Find("MainMenuScreen1"));
	}

	[Fact]
	public void LaterStagesFillEveryRowAndPairTheirSlots()
	{
		Bracket(tc => tc._semifinalQualify = true);
		Tap("Next");
		// Team 13 shares semi slots 2 and 3 with team 12, which becomes the opponent.
		Assert.Equal(12, PlayerPrefs.GetInt("OppCountry"));

		QualifyTeamEvent bracket = Bracket(tc => tc._finalQualify = true);
		Assert.Same(TournamentControll.instances._teamFlag[8], bracket._sTeam[1].texture);
		Assert.Same(TournamentControll.instances._teamFlag[13], bracket._fiTeam[1].texture);
		Tap("Next");
		Assert.Equal(12, PlayerPrefs.GetInt("OppCountry"));

		// Once the final is won, the player's flag becomes the winner image, and team 12 still
		// fills final slot 0.
		bracket = Bracket(tc => tc._finalWin = true);
		Assert.Same(TournamentControll.instances._teamFlag[13], bracket._finalWinTeamImage.texture);
		Assert.Same(TournamentControll.instances._teamFlag[12], bracket._fiTeam[0].texture);
	}

	[Fact]
	public void BackLoadsTheMainMenu()
	{
		// Scene 1 is registered as the level Back should load.
		Host.AddScene(1, "MainMenu", () => { });
		Bracket(tc => { });
		Tap("Back");
		Assert.Equal(1, Application.loadedLevel);
	}
}
