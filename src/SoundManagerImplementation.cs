/*
 * Routes sound requests to a MusicPlayer on the MusicBox object and a SoundPlayer on the
 * SoundFXBox object, both found by name in Awake. Play, pause, resume and stop skip a player that
 * was not found. OnDestroy fires _DestroyCallBack so SoundManager forgets this instance.
 */
using UnityEngine;

public class SoundManagerImplementation : MonoBehaviour
{
	[HideInInspector]
	public SoundPlayer mSoundFXPlayer;
	
	[HideInInspector]
	public MusicPlayer mBGMusicPlayer;
	
	public bool _PlaySFX = false;
	
	public delegate void DestroyCallBack();
	
	public DestroyCallBack _DestroyCallBack;
	
	void Awake()
	{
		//Sound related components
		GameObject pMusicBox = GameObject.Find("MusicBox");
		
		// GameObject.Find returns null when no active object has that name, and the player field
		// then stays unset.
		if(pMusicBox != null)
			mBGMusicPlayer = pMusicBox.GetComponent<MusicPlayer>();
		
		GameObject pSoundFXBox = GameObject.Find("SoundFXBox");
		
		if(pSoundFXBox != null)
			mSoundFXPlayer = pSoundFXBox.GetComponent<SoundPlayer>();
	}
	
	#region Playing Sound
	public void PlaySFX(string pString)
	{
		if(mSoundFXPlayer != null)
		{
			mSoundFXPlayer.PlaySound(pString);
		}
	}
	
	public void PlayBGMusic(string pString)
	{
		if(mBGMusicPlayer != null)
		{
			mBGMusicPlayer.PlaySound(pString);
		}
	}
	#endregion
	#region Pause, Resume, Stop:-
	public void OnPause()
	{
		if(mSoundFXPlayer != null)
			mSoundFXPlayer.Pause();
		
		if(mBGMusicPlayer != null)
			mBGMusicPlayer.Pause();
	}
	
	public void OnResume()
	{
		if(mSoundFXPlayer != null)
			mSoundFXPlayer.Resume();
		
		if(mBGMusicPlayer != null)
			mBGMusicPlayer.Resume();
	}
	
	public void OnSlowDown(bool pState)
	{
		// Requires both players to have been found in Awake, as do GamePaused and GameResumed.
		mBGMusicPlayer.OnSlowDown(pState);
		mSoundFXPlayer.OnSlowDown(pState);
	}
	
	public void OnStop()
	{
		if(mSoundFXPlayer != null)
			mSoundFXPlayer.Stop();
		
		if(mBGMusicPlayer != null)
			mBGMusicPlayer.Stop();
	}
	
	public void GamePaused()
	{
		mBGMusicPlayer.GamePaused();
		mSoundFXPlayer.GamePaused();
	}
	
	public void GameResumed()
	{
		mBGMusicPlayer.GameResumed();
		mSoundFXPlayer.GameResumed();
	}
	#endregion
	
	void OnDestroy() {
		if(_DestroyCallBack != null) 
		{
			_DestroyCallBack();
		}
	}
}
