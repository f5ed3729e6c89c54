using UnityEngine;

/// <summary>
/// Sound effects player; same PlayerPrefs scheme as MusicPlayer, with the SFXVolume and
/// SFXVolumeMute keys.
/// </summary>
public class SoundPlayer : MonoBehaviour
{
	//Export array
	public AudioClip[] _ArrayClips = new AudioClip[0];
	
	//The following array has the same indices as that of the _ArrayClip array. It contains the name of each AudioClip
	[HideInInspector]
	public string[] _ClipNames = new string[0];
	
	[HideInInspector]
	public float _Volume = 1.0f;
	
	//Storage Name, for storing preferences in PlayerPrefs with proper name
	private string _StorageName = "SFXVolume";		//To change overall game volume
	
	[HideInInspector]
	public bool _Mute = false;
	private string _MuteName = "SFXVolumeMute";
	
	private bool mbSlowDown = false;
	
	/// <summary>
	/// First run stores full volume and unmuted; mute forces the source volume to zero without
	/// changing the stored value.
	/// </summary>
	void Start()
	{
		_Volume = 1.0f;
		
		//Volume Setup
		if(_StorageName != string.Empty)
		{
			if (PlayerPrefs.HasKey(_StorageName))
				_Volume = PlayerPrefs.GetFloat(_StorageName);
			else
				PlayerPrefs.SetFloat(_StorageName, _Volume);
		}
		
		//Mute Setup
		_Mute = false;
		if(_MuteName != string.Empty)
		{
			if (PlayerPrefs.HasKey(_MuteName))
				_Mute = PlayerPrefs.GetInt(_MuteName) == 1 ? true : false;
			else
				PlayerPrefs.SetInt(_MuteName, _Mute == true ? 1 : 0);
		}
		
		audio.volume = _Volume;
		
		if(_Mute)
			audio.volume = 0.0f;
		
		// Names mirror _ArrayClips by index; a null clip entry throws here.
		_ClipNames = new string[_ArrayClips.Length];
		
		for(int i=0; i<_ArrayClips.Length; i++)
		{
			_ClipNames[i] = _ArrayClips[i].name;
		}
	}
	
	#region Volume Related:-
	public float Volume
	{
		get{
			return _Volume;
		}
		
		set{
			_Volume = value;
			audio.volume = _Volume;
			
			if(_Mute)
				audio.volume = 0.0f;
			
			PlayerPrefs.SetFloat(_StorageName, _Volume);
		}
	}
	
	public void SetMute(bool pStatus)
	{
		_Mute = pStatus;
		PlayerPrefs.SetInt(_MuteName, _Mute == true ? 1 : 0);
		
		if(_Mute)
			audio.volume = 0.0f;
		else
			audio.volume = _Volume;
	}
	#endregion
	
	#region Audio Player Related:-
	/// <summary>
	/// The last name match wins; effects overlap through PlayOneShot rather than replacing the
	/// clip.
	/// </summary>
	public void PlaySound(string fileName)
	{
		bool mbClipPlayed = false;
		int index = 0;
		
		//First look into the tables for matching AudioClip
		for(int i=0; i<_ClipNames.Length; i++)
		{
			if(_ClipNames[i] == fileName)
			{
				mbClipPlayed = true;
				index = i;
			}
		}
		
		if(mbClipPlayed)
		{
			audio.PlayOneShot(_ArrayClips[index]);
		}
		else
		{
			///Attempt for adding new clip to the Audio Source
			AddNewClipAndPlayIfPossible(fileName, true);
		}
	}
	
	//Loads the clip named pClipName from Resources, adds it to the arrays and plays it
	void AddNewClipAndPlayIfPossible(string pClipName, bool pPlay)
	{
		try
		{
			AudioClip newClip = null;
			
			///Get the clip from the Resource Pool
			newClip = Resources.Load(pClipName) as AudioClip;
			
			if(newClip != null)
			{
				//Get a temprory array back up
				AudioClip[] arrayBackUp = _ArrayClips;
				
				//Resize the original array
				_ArrayClips = new AudioClip[arrayBackUp.Length + 1];
				
				for(int i=0; i<arrayBackUp.Length; i++)
					_ArrayClips[i] = arrayBackUp[i];
				
				//Fill in the last Audio Clip
				_ArrayClips[arrayBackUp.Length] = newClip;
				
				//Now for the clip name array
				string[] nameBackUp = _ClipNames;
				
				//Adjust the size of the original
				_ClipNames = new string[nameBackUp.Length + 1];
				
				//Copy back the data
				for(int i=0; i<nameBackUp.Length; i++)
					_ClipNames[i] = nameBackUp[i];
				
				_ClipNames[arrayBackUp.Length] = pClipName;
				
				//Play the added sound
				audio.PlayOneShot(_ArrayClips[arrayBackUp.Length]);
			}
		}
		catch
		{
		}
	}
	
	#region Playing Status:
	public void Pause()
	{
		audio.Pause();
	}
	
	public void Resume()
	{
		audio.Play();
	}
	
	public void Stop()
	{
		audio.Stop();
	}
	
	/// <summary>
	/// Half pitch in slow motion; the flag lets GameResumed restore it after GamePaused resets
	/// pitch to 1.
	/// </summary>
	public void OnSlowDown(bool pState)
	{
		if(pState)
			audio.pitch = 0.5f;
		else
			audio.pitch = 1.0f;
		
		mbSlowDown = pState;
	}
	
	public void GamePaused()
	{
		audio.pitch = 1.0f;
	}
	
	public void GameResumed()
	{
		if(mbSlowDown)
			audio.pitch = 0.5f;
		else
			audio.pitch = 1.0f;
	}
	#endregion
	#endregion
}
