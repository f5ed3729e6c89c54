/*
 * Builds a music box and an effects box, each with its own AudioSource, runs one frame, then
 * drives SoundManager.Instance and the MusicPlayer directly. The tests check which clip plays by
 * name, play and pause state, volume and mute kept in PlayerPrefs, and pitch changes during
 * slow-down and pause.
 */
using UnityEngine;
using Xunit;

public class SoundTests : EngineTest
{
	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// The AudioSource is added before T, so the player component finds a source already on its
	/// object.
	/// </summary>
	static T Box<T>(string name) where T : Component
	{
		GameObject box = new GameObject(name);
		box.AddComponent<AudioSource>();
		return box.AddComponent<T>();
	}

	static MusicPlayer Music()
	{
		MusicPlayer music = Box<MusicPlayer>("MusicBox");
		music._BGMusicArray = new[] { Clip("menu"), Clip("match") };
		SoundPlayer effects = Box<SoundPlayer>("SoundFXBox");
		effects._ArrayClips = new[] { Clip("kick") };
		// One frame is run before returning, so every test starts with both players already
		// through their first frame.
		Host.RunFrames(1);
		return music;
	}

	[Fact]
	public void ManagerPlaysMusicAndEffectsByNameAndPausesThem()
	{
		MusicPlayer music = Music();
		AudioSource effects = GameObject.Find("SoundFXBox").audio;
		SoundManager.Instance.PlayBGMusic("match");
		SoundManager.Instance.PlaySFX("kick");
		Assert.Equal("match", music.audio.clip.name);
		Assert.True(music.audio.isPlaying);
		Assert.Equal("kick", Assert.Single(effects.oneShots).name);

		SoundManager.Instance.OnPause();
		Assert.False(music.audio.isPlaying);
		SoundManager.Instance.OnResume();
		Assert.True(music.audio.isPlaying);
		Assert.True(effects.isPlaying);
		SoundManager.Instance.OnStop();
		Assert.False(music.audio.isPlaying);
		// The manager object is expected to exist in the scene under this name once it has been
		// used.
		Assert.Equal("SoundManagerImplementation", GameObject.Find("SoundManagerImplementation").name);
	}

	[Fact]
	public void ResourcesClipIsAddedToTheTable()
	{
		MusicPlayer music = Music();
		Host.AddResource("goal", Clip("goal"));
		music.PlaySound("goal");
		Assert.Equal("goal", music.audio.clip.name);
		// A clip found through resources is appended after the two array clips, so the name table
		// grows from two entries to three.
		Assert.Equal(new[] { "menu", "match", "goal" }, music._ClipNames);
		// An unknown name adds nothing: the array stays at three clips.
		music.PlaySound("missing");
		Assert.Equal(3, music._BGMusicArray.Length);
	}

	[Fact]
	public void VolumeIsStoredAndMuteWinsOverIt()
	{
		MusicPlayer music = Music();
		Assert.Equal(1f, PlayerPrefs.GetFloat("BGVolume"));
		Assert.True(PlayerPrefs.HasKey("SFXVolumeMute"));
		// Mute is set before the volume, so the 0.5 is stored in BGVolume while the source stays
		// at 0.
		music.SetMute(true);
		music.Volume = 0.5f;
		Assert.Equal(0f, music.audio.volume);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("BGVolume"));

		// A fresh pair of boxes reads the stored values back: muted gives 0, and unmuting then
		// gives the stored 0.5.
		music = Music();
		Assert.Equal(0f, music.audio.volume);
		music.SetMute(false);
		Assert.Equal(0.5f, music.audio.volume);
	}

	[Fact]
	public void SlowDownHalvesThePitchAndSurvivesAPause()
	{
		MusicPlayer music = Music();
		AudioSource effects = GameObject.Find("SoundFXBox").audio;
		SoundManager.Instance.OnSlowDown(true);
		Assert.Equal(0.5f, effects.pitch);
		// Pausing resets music pitch to 1, and resuming brings back the halved 0.5 on both
		// sources.
		SoundManager.Instance.GamePaused();
		Assert.Equal(1f, music.audio.pitch);
		SoundManager.Instance.GameResumed();
		Assert.Equal(0.5f, music.audio.pitch);
		Assert.Equal(0.5f, effects.pitch);
	}
}
