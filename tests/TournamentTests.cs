using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GroupScreenTests : EngineTest
{
	static readonly Type[] Groups = { typeof(GroupAEvent), typeof(GroupBEvent), typeof(GroupCEvent), typeof(GroupDEvent),
		typeof(GroupEEvent), typeof(GroupFEvent), typeof(GroupGEvent), typeof(GroupHEvent) };

	static void Fill(GUIItemsManager screen)
	{
		foreach(var field in screen.GetType().GetFields().Where(f => f.FieldType == typeof(GUIText)))
			field.SetValue(screen, Add<GUIText>(field.Name));
		screen.GetType().GetField("_glowObject").SetValue(screen, Many<GUITexture>(4).Select(t => t.transform).ToArray());
		screen.GetType().GetField("_tex").SetValue(screen, Scenes.Blank("Glow"));
	}

	static GroupBEvent Group(int level, Action<TournamentControll> setup = null)
	{
		Load(level, () =>
		{
			Add<TournamentControll>("Tournament");
			Manager("ScreenManager", Screen<GroupBEvent>("GroupB", Fill, "Back", "Next"), Screen<TableHandler>("NewMainMenuScreen11"),
				Screen<TableHandler>("LoadingScreen1"), Screen<TableHandler>("MainMenuScreen1"));
		});
		if(setup != null)
			setup(TournamentControll.instances);
		Settle();
		return Shown<GroupBEvent>("GroupB");
	}

	static int[] Opponents()
	{
		return new[] { PlayerPrefs.GetInt("OppCountry"), PlayerPrefs.GetInt("OppCountry1"), PlayerPrefs.GetInt("OppCountry2") };
	}

	[Fact]
	public void SceneOneGlowsThePlayerAndDrawsTheOtherThreeThenNextLoads()
	{
		PlayerPrefs.SetInt("SelectedCountry", 5);
		GroupBEvent screen = Group(1);
		Assert.NotNull(screen._glowObject[1].guiTexture.texture);
		Assert.Null(screen._glowObject[0].guiTexture.texture);
		Assert.Equal(new[] { 4, 6, 7 }, Opponents().OrderBy(t => t));

		Tap("Next");
		Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
		Assert.NotNull(GameObject.Find("LoadingScreen1"));
	}

	[Fact]
	public void DrawsNeverGiveThePlayerOrATeamOutsideTheGroup()
	{
		Load(1, () => { });
		for(int group = 0; group < 8; group++)
			for(int player = 4 * group; player < 4 * group + 4; player++)
				for(int draw = 0; draw < 20; draw++)
				{
					PlayerPrefs.SetInt("SelectedCountry", player);
					GameObject obj = new GameObject("Group");
					Fill((GUIItemsManager)obj.GetType().GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(Groups[group]).Invoke(obj, null));
					Host.RunFrames(1);
					UnityEngine.Object.Destroy(obj);
					int[] expected = Enumerable.Range(4 * group, 4).Where(t => t != player).ToArray();
					Assert.Equal(expected, Opponents().OrderBy(t => t));
				}
	}

	[Fact]
	public void SceneThreeShowsTheGroupsTable()
	{
		PlayerPrefs.SetInt("_playerMatchCount", 2);
		GroupBEvent screen = Group(3, tc =>
		{
			for(int team = 4; team < 8; team++)
			{
				CountryStatus status = tc._currentCountry[team];
				status._winCount = team; status._loseCount = team + 10; status._goalDiff = -team; status._ptsPoint = team * 3;
			}
		});
		Assert.Equal("2", screen.C4MpPoints.text);
		Assert.Equal("4", screen.C1WpPoints.text);
		Assert.Equal("15", screen.C2LpPoints.text);
		Assert.Equal("-6", screen.C3GDPoints.text);
		Assert.Equal("21", screen.C4PtsPoints.text);
	}

	[Theory]
	[InlineData(1, 5, 7, 6)]
	[InlineData(2, 6, 5, 7)]
	public void SceneThreeNextMovesToTheNextOpponent(int played, int other1, int other2, int next)
	{
		PlayerPrefs.SetInt("_playerMatchCount", played);
		PlayerPrefs.SetInt("OppCountry", 5);
		PlayerPrefs.SetInt("OppCountry1", 6);
		PlayerPrefs.SetInt("OppCountry2", 7);
		Group(3);
		PlayerPrefs.SetInt("OppCountry", played == 1 ? 5 : 6);
		PlayerPrefs.SetInt("_playerMatchCount", 0);
		Tap("Next");
		Assert.Equal(other1, TournamentControll.instances.secondOtherTeam1);
		Assert.Equal(other2, TournamentControll.instances.secondOtherTeam2);
		Assert.Equal(next, PlayerPrefs.GetInt("OppCountry"));
		Assert.Equal(played, PlayerPrefs.GetInt("_playerMatchCount"));
		Assert.NotNull(GameObject.Find("MainMenuScreen1"));
	}

	[Theory]
	[InlineData(1, false)]
	[InlineData(3, false)]
	[InlineData(1, true)]
	public void BackOrEscapeLeaves(int level, bool escape)
	{
		Group(level);
		Host.AddScene(7, "MainMenu", () => { });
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

public class KnockoutTests : EngineTest
{
	static QualifyTeamEvent Bracket(Action<TournamentControll> setup)
	{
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
		Assert.Same(TournamentControll.instances._teamFlag[13], bracket._qTeam[5].texture);
		Assert.Null(bracket._sTeam[0].texture);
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
		Assert.Equal(12, PlayerPrefs.GetInt("OppCountry"));

		QualifyTeamEvent bracket = Bracket(tc => tc._finalQualify = true);
		Assert.Same(TournamentControll.instances._teamFlag[8], bracket._sTeam[1].texture);
		Assert.Same(TournamentControll.instances._teamFlag[13], bracket._fiTeam[1].texture);
		Tap("Next");
		Assert.Equal(12, PlayerPrefs.GetInt("OppCountry"));

		bracket = Bracket(tc => tc._finalWin = true);
		Assert.Same(TournamentControll.instances._teamFlag[13], bracket._finalWinTeamImage.texture);
		Assert.Same(TournamentControll.instances._teamFlag[12], bracket._fiTeam[0].texture);
	}

	[Fact]
	public void BackLoadsTheMainMenu()
	{
		Host.AddScene(1, "MainMenu", () => { });
		Bracket(tc => { });
		Tap("Back");
		Assert.Equal(1, Application.loadedLevel);
	}
}
