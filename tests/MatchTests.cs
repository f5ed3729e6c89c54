/*
 * Checks the match side. The hub disables and re-enables the match parts on pause and resume, and
 * its static game events are tested too. The sky texture scroll wraps at a limit, and the flag
 * shaders stop waving on pause. Then come the standings table slots and the reset of the stored
 * match count.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EventHubTests : EngineTest
{
	static ChangeOffset Offset(float speedX, float limitX)
	{
		GameObject sky = new GameObject("Sky");
		sky.AddComponent<Renderer>();
		ChangeOffset offset = sky.AddComponent<ChangeOffset>();
		offset.scrollSpeedX = speedX;
		offset._timeLimitX = limitX;
		offset._timeLimitY = 1;
		return offset;
	}

	static FlagStates Flags()
	{
		FlagStates flags = Add<FlagStates>("Flags");
		flags._flagmat = new[] { new Material(), new Material(), new Material(), new Material() };
		flags._waveSpeed = new[] { 1f, 2f, 3f, 4f };
		return flags;
	}

	[Fact]
	public void SceneTwoWiresPauseAndResumeOfTheMatchParts()
	{
		EventManaging hub = null;
		Load(2, () =>
		{
			hub = Add<EventManaging>("Hub");
			hub._camSet = Add<CameraSetting>("Camera");
			hub._counterSc = Add<CounterScripting>("Counter");
			hub._flickHandle = Add<FlickHandlerScript>("Flick");
			hub._goalKeeper = Add<GoalkeeperScript>("Keeper");
			hub._targetMom = Add<TargetMomScript>("Target");
			hub._moment = Add<MomentScript>("Moment");
			hub._changeOffset = Offset(0.1f, 1);
		});
		// Pause and resume are called only after the hub has run a frame. In scene 2 the counter,
		// target and moment parts are expected to follow them; the next test, outside scene 2,
		// expects the flags instead.
		Host.RunFrames(1);
		Behaviour[] parts = { hub._camSet, hub._counterSc, hub._flickHandle, hub._goalKeeper, hub._targetMom, hub._moment, hub._changeOffset };
		hub.GamePause();
		Assert.All(parts, p => Assert.False(p.enabled));
		hub.GameResume();
		Assert.All(parts, p => Assert.True(p.enabled));
	}

	[Fact]
	public void OtherScenesWireTheFlagsToo()
	{
		EventManaging hub = Add<EventManaging>("Hub");
		hub._camSet = Add<CameraSetting>("Camera");
		hub._flickHandle = Add<FlickHandlerScript>("Flick");
		hub._goalKeeper = Add<GoalkeeperScript>("Keeper");
		hub._changeOffset = Offset(0.1f, 1);
		hub._falgState = Flags();
		hub._flagmotion = Many<FlagMotionScript>(3);
		Host.RunFrames(1);
		List<Behaviour> parts = new List<Behaviour> { hub._camSet, hub._flickHandle, hub._goalKeeper, hub._changeOffset };
		parts.AddRange(hub._flagmotion);
		hub.GamePause();
		Assert.All(parts, p => Assert.False(p.enabled));
		// Pausing sets each flag material's wave speed to 0, and resuming restores the value from
		// _waveSpeed, 4 for the fourth material.
		Assert.Equal(0f, hub._falgState._flagmat[3].GetFloat("_WaveSpeed"));
		hub.GameResume();
		Assert.All(parts, p => Assert.True(p.enabled));
		Assert.Equal(4f, hub._falgState._flagmat[3].GetFloat("_WaveSpeed"));
	}

	[Fact]
	public void StaticEventsStartPauseResumeResetAndEndTheGame()
	{
		List<string> fired = new List<string>();
		EventManaging.GameEvent start = () => fired.Add("start"), pause = () => fired.Add("pause"), reset = () => fired.Add("reset");
		EventManaging.GameEvent over = () => fired.Add("over " + (EventManaging.ActiveObjectList.Count == 0));
		EventManaging.OnGameStart += start;
		EventManaging.OnPause += pause;
		EventManaging.OnResume += pause;
		EventManaging.OnResetAll += reset;
		// The expected list holds no entry for the pause triggered after the game start, so that
		// trigger must not reach the pause handler.
		EventManaging.OnPauseTrigger();
		EventManaging.OnResumeTrigger();
		EventManaging.OnGameStartTrigger();
		EventManaging.OnPauseTrigger();
		EventManaging.OnResetAllTrigger();

		GameObject ball = new GameObject("Ball");
		EventManaging.ActiveObjectList.Add(ball);
		EventManaging.OnGameOverTrigger();
		Host.RunFrames(1);
		// Assert.True with != is used because a destroyed object compares equal to null only
		// through the engine's == operator, which Assert.NotNull does not use.
		Assert.True(ball != null);
		EventManaging.OnGameOver += over;
		EventManaging.OnGameOverTrigger();
		Host.RunFrames(1);
		// With a handler attached, the trigger destroys the listed object, and the handler already
		// sees the list empty, hence "over True".
		Assert.True(ball == null);
		Assert.Equal(new[] { "pause", "pause", "start", "reset", "over True" }, fired);
		EventManaging.OnGameStart -= start;
		EventManaging.OnResetAll -= reset;
		EventManaging.OnGameOver -= over;
	}

	[Theory]
	[InlineData(0.1f, 1f)]
	[InlineData(-0.1f, -1f)]
	public void TextureOffsetGrowsWithTimeAndWrapsAtItsLimit(float speed, float limit)
	{
		ChangeOffset offset = Offset(speed, limit);
		Host.RunSeconds(5);
		// Dividing by the speed lets one range serve both signs. At 0.1 per second the offset is
		// about 0.5 after 5 s. It reaches the limit of 1 at 10 s and starts over, so at 10.5 s it
		// is near 0.05, which gives 0.5 after dividing.
		Assert.InRange(offset.renderer.material.mainTextureOffset.x / speed, 4.9f, 5f);
		Host.RunSeconds(5.5f);
		Assert.InRange(offset.renderer.material.mainTextureOffset.x / speed, 0.3f, 0.6f);
	}

	[Fact]
	public void TextureOffsetStandsStillWhilePaused()
	{
		ChangeOffset offset = Offset(0.1f, 1);
		Host.RunSeconds(1);
		offset.GamePaused();
		float x = offset.renderer.material.mainTextureOffset.x;
		Host.RunSeconds(1);
		Assert.Equal(x, offset.renderer.material.mainTextureOffset.x);
		offset.GameResume();
		Host.RunFrames(1);
		// The expected 0.2 is the speed times both seconds, the paused one included, so on resume
		// the offset jumps to what elapsed time gives.
		Assert.InRange(offset.renderer.material.mainTextureOffset.x, 0.19f, 0.21f);
	}

	[Fact]
	public void FlagsWaveAtTheirSpeedsStopOnPauseAndResume()
	{
		FlagStates flags = Flags();
		Host.RunFrames(1);
		Assert.Equal(2f, flags._flagmat[1].GetFloat("_WaveSpeed"));
		flags.Pause();
		Assert.Equal(0f, flags._flagmat[0].GetFloat("_WaveSpeed"));
		flags.Resume();
		Assert.Equal(1f, flags._flagmat[0].GetFloat("_WaveSpeed"));
	}
}

public class StandingsTests : EngineTest
{
	[Fact]
	public void TeamHandlerWritesItsGroupAndSlot()
	{
		TournamentHandler handler = Add<TournamentHandler>("Standings");
		handler.Team14DataHandler(3, 1, 2, 4, 6);
		// Team 14 is group D, slot 2, and the second and third arguments land in L and W, so 1 and
		// 2 appear swapped in this order.
		Assert.Equal(new[] { 3, 2, 1, 4, 6 }, new[] { handler._groupDTeam2MPoints, handler._groupDTeam2WPoints,
			handler._groupDTeam2LPoints, handler._groupDTeam2GDPoints, handler._groupDTeam2PTSPoints });
	}

	[Fact]
	public void EveryHandlerMapsToItsGroupAndSlot()
	{
		TournamentHandler handler = Add<TournamentHandler>("Standings");
		for(int n = 1; n <= 32; n++)
		{
			typeof(TournamentHandler).GetMethod("Team" + n + "DataHandler").Invoke(handler, new object[] { n, 0, 0, 0, 0 });
			// Teams fill groups in fours: n = 14 gives letter index 13 / 4 = 3, which is D, and
			// slot 13 % 4 + 1 = 2.
			string field = "_group" + "ABCDEFGH"[(n - 1) / 4] + "Team" + ((n - 1) % 4 + 1) + "MPoints";
			Assert.Equal(n, typeof(TournamentHandler).GetField(field).GetValue(handler));
		}
	}

	[Fact]
	public void ResetClearsTheMatchCountTheTournamentReads()
	{
		PlayerPrefs.SetInt("_playerMatchCount", 2);
		PlayerPrefs.SetInt("SelectedCountry", 9);
		Load(1, () =>
		{
			Add<Reset>("Reset");
			Add<TournamentControll>("Tournament");
		});
		Host.RunFrames(1);
		// The stored count of 2 is expected to be cleared before the tournament reads it, while
		// the stored team of 9 passes through unchanged.
		Assert.Equal(0, TournamentControll.instances._playerMatchCount);
		Assert.Equal(9, TournamentControll.instances._playerTeam);
	}
}
