using UnityEngine;

/// <summary>
/// Background music player whose volume and mute are saved in PlayerPrefs under the BGVolume and
/// BGVolumeMute keys.
/// </summary>
public class MusicPlayer : MonoBehaviour
{
	public AudioClip[] _BGMusicArray = new AudioClip[0];
	
	//The following array has the same indices as that of the _BGMusicArray array. It contains the name of each AudioClip
	[HideInInspector]
	public string[] _ClipNames = new string[0];
	
	[HideInInspector]
	public float _Volume = 1.0f;
	
	//Storage Name, for storing preferences in PlayerPrefs with proper name
	private string _StorageName = "BGVolume";		//To change overall game volume
	
	[HideInInspector]
	public bool _Mute = false;
	private string _MuteName = "BGVolumeMute";
	
	private bool mbSlowDown = false;
	
	void Start()
	{
		// Defaults of full volume and unmuted are written to PlayerPrefs on first run, so later
		// runs always read a stored value.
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
		
		// Mute wins over volume: the source is set to zero while the stored volume stays as it
		// was, so unmuting brings it back.
		audio.volume = _Volume;
	
		if(_Mute)
			audio.volume = 0.0f;
		
		// The names array is rebuilt from the clip array, so the two always share indices; a null
		// clip in the inspector array throws here.
		_ClipNames = new string[_BGMusicArray.Length];
		
		for(int i=0; i<_BGMusicArray.Length; i++)
		{
			_ClipNames[i] = _BGMusicArray[i].name;
		}
	}
	
	#region Volume Related:-
	/// <summary>
	/// Setting Volume saves it even while muted, and the source stays at zero until SetMute(false).
	/// </summary>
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
	/// The loop does not break, so with duplicate names the last match plays; unknown names fall
	/// through to a Resources load.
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
			audio.clip = _BGMusicArray[index];
			audio.Play();
		}
		else
		{
			//Attempt for adding new clip to the Audio Source
			AddNewClipAndPlayIfPossible(fileName, true);
		}
	}
	
	//Loads the clip named pClipName from Resources, adds it to the arrays and plays it
	void AddNewClipAndPlayIfPossible(string pClipName, bool pPlay)
	{
		try
		{
			AudioClip newClip = null;
			
			//Get the clip from the Resource Pool
			newClip = Resources.Load(pClipName) as AudioClip;
			
			if(newClip != null)
			{
				//Get a temprory array back up
				AudioClip[] arrayBackUp = _BGMusicArray;
				
				//Resize the original array
				_BGMusicArray = new AudioClip[arrayBackUp.Length + 1];
				
				for(int i=0; i<arrayBackUp.Length; i++)
					_BGMusicArray[i] = arrayBackUp[i];
				
				//Fill in the last Audio Clip
				_BGMusicArray[arrayBackUp.Length] = newClip;
				
				//Now for the clip name array
				string[] nameBackUp = _ClipNames;
				
				//Adjust the size of the original
				_ClipNames = new string[nameBackUp.Length + 1];
				
				//Copy back the data
				for(int i=0; i<nameBackUp.Length; i++)
					_ClipNames[i] = nameBackUp[i];
				
				_ClipNames[arrayBackUp.Length] = pClipName;
				
				//Play the added sound
				Stop();
				audio.clip = _BGMusicArray[arrayBackUp.Length];
				audio.Play();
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
	
	/// <summary>
	/// Resume calls Play, which restarts the current clip even when it was never paused.
	/// </summary>
	public void Resume()
	{
		audio.Play();
	}
	
	public void Stop()
	{
		audio.Stop();
	}
	
	/// <summary>
	/// Slow motion plays at half pitch; the state is kept so GameResumed can put it back after a
	/// pause sets pitch to 1.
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
