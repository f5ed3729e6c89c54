/*
 * Drives the main menu: Start loads saved preferences into the buttons, including sound on or off,
 * the chosen country and its group, and a bought ad removal. OnSelectedEvent turns button presses
 * into PlayerPrefs writes, screen loads through the inherited _screenManager, or requests to
 * ExternalInterfaceHandler. Counter and _groupSelection are shared state: Start derives them from
 * "SelectedCountry", the arrow buttons change and save them, and the tournament button uses
 * _groupSelection to pick a screen from _loadScreen. Update makes _nation pulse while mglowing is
 * set and asks to quit on Escape.
 */
using UnityEngine;
using System.Collections;

public class MainMenuEvent : GUIItemsManager 
{
	public string[] _groupATeam;
	public string[] _groupBTeam;
	public string[] _groupCTeam;
	public string[] _groupDTeam;
	public string[] _groupETeam;
	public string[] _groupFTeam;
	public string[] _groupGTeam;
	public string[] _groupHTeam;
	public string[] _TotalCountry;
	
	public int Counter;
	public GUIText _currentCountry;
	public GUIText _group;
	public int _groupSelection;
	public string[] _loadScreen;
	public AudioSource _clip;
	private GameObject mMainCamera;
	
	public Texture2D[] _audioImage;
	public GUIItemButton _audioButton;
	public GUIItemButton SettingsBtn;

	public GameObject _subScreenManager;
	public GameObject _sub;
	public GUIItemButton _removeAdd;
	
	public Transform _nation;
	
	private bool mglowing = false; 
	public Vector2 _intialPoint;
	public Vector2 _endingPoint;
	private Vector2 mcurrentPoint ;
	/// <summary>
	/// This is static, so it outlives a reload of this scene. It turns true two seconds after the
	/// first Awake and then stays true, so later Awake calls start no new delay.
	/// </summary>
	private static bool IsOnLaunch = false;
	public static bool IsOnReStart;
	void Awake()
	{
		if(!IsOnLaunch)
			StartCoroutine("mDelay");
	}

	IEnumerator mDelay()
	{
		yield return new WaitForSeconds(2);
		IsOnLaunch = true;
	}
	
	void Start () 
	{

        
		Init();
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		
		// On the first Start the two-second delay has not run out, so the "GameOver" reset is
		// skipped; on later visits any nonzero value is set back to 0.
		if(IsOnLaunch)
		{
			if(PlayerPrefs.GetInt("GameOver")==0)
			{
			}
			else
			{
				if(PlayerPrefs.GetInt("GameOver")==1)
				{
					PlayerPrefs.SetInt("GameOver",0);
				}
				else
				{
					PlayerPrefs.SetInt("GameOver",0);
				}
			}
		}


		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty,null);	
		
		mcurrentPoint = _endingPoint;
		PlayerPrefs.SetInt("ToStates",0);
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts on the first team.
		// Each group spans four indexes, giving Counter / 4 + 1 for 0 to 31; for example, 13 gives
		// 4. A negative value falls into group 1, and 32 or more leaves _groupSelection as set in
		// the inspector.
		Counter = PlayerPrefs.GetInt("SelectedCountry");
		if(Counter < 4)
		{
			_groupSelection = 1;
		}
		
		if(Counter >= 4 && Counter < 8 )
		{
			_groupSelection = 2;
		}
		
		if(Counter >= 8 && Counter < 12 )
		{
			_groupSelection = 3;
		}	
		
		if(Counter >= 12 && Counter < 16 )
		{
			_groupSelection = 4;
		}
		
		if(Counter >= 16 && Counter < 20 )
		{
			_groupSelection = 5;
		}
		
		if(Counter >= 20 && Counter < 24 )
		{
			_groupSelection = 6;
		}
		
		if(Counter >= 24 && Counter < 28 )
		{
			_groupSelection = 7;
		}
		
		if(Counter >= 28 && Counter < 32 )
		{
			_groupSelection = 8;
		}		
		// Found by name, so the scene needs an object called "Main Camera" with an AudioSource,
		// which both sound branches set.
		mMainCamera = GameObject.Find("Main Camera");
 		
		// "Audio" is 0 for sound on (images 0 and 1) and 1 for muted (images 2 and 3), so
		// _audioImage needs four entries. Any other stored value leaves volume and images
		// unchanged.
		if(PlayerPrefs.GetInt("Audio")== 0)
		{
			AudioListener.volume = 1.0f ;
			_audioButton.guiTexture.texture = _audioImage[0];
			_audioButton._texNormalState = _audioImage[0];
			_audioButton._texSelectedState = _audioImage[1];
			mMainCamera.audio.volume = 1.0f;
		}
		if(PlayerPrefs.GetInt("Audio") == 1)
		{
			AudioListener.volume = 0.0f;
			_audioButton.guiTexture.texture = _audioImage[2];
			_audioButton._texNormalState = _audioImage[2];
			_audioButton._texSelectedState = _audioImage[3];
			mMainCamera.audio.volume = 0.0f;
		}

		if(PlayerPrefs.GetInt("CashPlayStart")==1)
		{
			PlayerPrefs.SetInt("CashPlayStart",0);
		}

		// InAppPurchase sets this after a bought ad removal, so the button stays disabled on every
		// later load.
		if (PlayerPrefs.GetInt("Removeaddsave") == 1)
		{
			_removeAdd.setDisabled(true);
		}
		// Hidden here and shown again only by CustomConditions, so that call must come after this
		// line.
		SettingsBtn.gameObject.SetActive (false);
		CustomConditions ();
	}
	/// <summary>
	/// On an AMAZON build the settings button replaces the sound button; other builds keep what
	/// Start left.
	/// </summary>
	void CustomConditions()
	{
		switch(ExternalInterfaceHandler.Instance.BuildType)
		{
		case eEXTERNAL_Build_Type.AMAZON:
			SettingsBtn.gameObject.SetActive (true);
			_audioButton.gameObject.SetActive(false);
			break;
		}
	}

	void Update () 
	{
		// The scale moves toward mcurrentPoint by at most 0.08 per second, keeping z. Once within
		// 0.001, the target flips between _endingPoint and _intialPoint. Only x decides the flip,
		// so the two points need different x values to swing. For example, from (1,1) to (1.2,1.2)
		// the distance is about 0.28, so each swing takes about 3.5 seconds.
		if(mglowing)
		{			
			_nation.transform.localScale =  Vector3.MoveTowards(_nation.transform.localScale, new Vector3(mcurrentPoint.x,mcurrentPoint.y,_nation.transform.localScale.z), 0.08f*Time.deltaTime);                           
		    if( Vector3.Distance(_nation.transform.localScale, new Vector3(mcurrentPoint.x,mcurrentPoint.y,_nation.transform.localScale.z)) < 0.001f )
				if(mcurrentPoint.x == _endingPoint.x)
					mcurrentPoint = _intialPoint;
				else
					mcurrentPoint = _endingPoint;
		}
		
		if(Input.GetKeyUp(KeyCode.Escape) && meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty,null);
		}

	}
	
	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		Debug.Log(item.name + "here");
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
		return;
	}
	
	
	/// <summary>
	/// Handlers run only when the menu is settled and a screen manager is set. The first checks are
	/// separate ifs, while from "TournamentMode" on they form one else-if chain. Items tested with
	/// _sub == null are blocked while the sub screen made by the tournament button exists.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			
			if(item.name == "Removeadd")
			{
				Debug.Log("Removeadd");
				mglowing = false;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"1",InAppPurchase);						
			}

			if(item.name == "Settings")
			{
				mglowing = false;
				_screenManager.LoadScreen("Settings");
			}

			if(item.name == "Achivement")
			{
				mglowing = false;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement,string.Empty,null);
			}

			if(item.name == "GameCenter")
			{
				mglowing = false;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score,string.Empty,null);
			}
			
			if(item.name == "CountrySelectionButton" && _sub == null)
			{
				mglowing = false;
				_screenManager.LoadScreen("countrySelection");
			}
					
			// Toggles the stored "Audio" flag and applies the same volume and image pair that
			// Start uses for the new value.
			if(item.name == "Sound" && _sub == null)
			{
				mglowing = false;
				if(PlayerPrefs.GetInt("Audio") == 0)
				{
					PlayerPrefs.SetInt("Audio",1);
					AudioListener.volume = 0f;
					mMainCamera.audio.volume = 0.0f;
					_audioButton.guiTexture.texture = _audioImage[2];
					_audioButton._texNormalState = _audioImage[2];
					_audioButton._texSelectedState = _audioImage[3];

				}
				else
				{
					PlayerPrefs.SetInt("Audio",0);
					AudioListener.volume = 1.0f;
					mMainCamera.audio.volume = 1.0f;
					_audioButton.guiTexture.texture = _audioImage[0];
					_audioButton._texNormalState = _audioImage[0];
					_audioButton._texSelectedState = _audioImage[1];
				
				}
			}
			
			if(item.name == "TournamentMode"  && _sub == null)
			{
				// With "FirstTimeCall" at 1, play starts directly on _loadScreen[_groupSelection],
				// the screen for the player's group. Otherwise the _subScreenManager prefab is
				// created and the nation starts pulsing.
				if(PlayerPrefs.GetInt("FirstTimeCall") == 1)
				{	
					PlayerPrefs.SetInt("Mode",1);
					PlayerPrefs.SetInt("CashPlay",1);
					_screenManager.LoadScreen(_loadScreen[_groupSelection]);

				}
				else
				{
					_sub = (GameObject)Instantiate(_subScreenManager);
					mglowing = true;
				}

			}
			else if(item.name == "TimeAttacked"  && _sub == null)
			{
				mglowing = false;
				PlayerPrefs.SetInt("Mode",2);
				PlayerPrefs.SetInt("CashPlay",1);
				_screenManager.LoadScreen("LoadingScreen1");
			}
			else if(item.name == "TimeAttackedCashPlayed"  && _sub == null)
			{
				mglowing = false;
				PlayerPrefs.SetInt("Mode",2);
				PlayerPrefs.SetInt("CashPlay",2);
				Debug.Log("Print="+PlayerPrefs.GetInt("CashPlay"));
			}
			
			else if(item.name == "RIGHTBUTTON1111111")
			{
				// The new index is saved before _TotalCountry is read, so Counter stops at the last
				// team.
				if(Counter < _TotalCountry.Length - 1)
					Counter = Counter +1;
				PlayerPrefs.SetInt("SelectedCountry",Counter);
				_currentCountry.text = _TotalCountry[Counter];
				
				// For example, pressing right at Counter 7 moves to 8, shows "Group C" and sets
				// _groupSelection to 3. A Counter beyond 31 keeps the previous group text and
				// number.
				if(Counter < 4)
				{
					_group.text = "Group A";
				}
				
				if(Counter < 4)
				{
					_group.text = "Group A";
					_groupSelection = 1;
				}
				
				if(Counter >= 4 && Counter < 8 )
				{
					_group.text = "Group B";
					_groupSelection = 2;
				}
				
				if(Counter >= 8 && Counter < 12 )
				{
					_group.text = "Group C";
					_groupSelection = 3;
				}	
				
				if(Counter >= 12 && Counter < 16 )
				{
					_group.text = "Group D";
					_groupSelection = 4;
				}
				
				if(Counter >= 16 && Counter < 20 )
				{
					_group.text = "Group E";
					_groupSelection = 5;
				}
				
				if(Counter >= 20 && Counter < 24 )
				{
					_group.text = "Group F";
					_groupSelection = 6;
				}
				
				if(Counter >= 24 && Counter < 28 )
				{
					_group.text = "Group G";
					_groupSelection = 7;
				}
				
				if(Counter >= 28 && Counter < 32 )
				{
					_group.text = "Group H";
					_groupSelection = 8;
				}
				
			}
			else if(item.name == "LEFTBUUTON22222222")
			{
				// Floored at 0, so _TotalCountry must hold at least one name. The group is then
				// worked out as in the right-button branch.
				if(Counter > 0)
					Counter = Counter -1;

				PlayerPrefs.SetInt("SelectedCountry",Counter);
				_currentCountry.text = _TotalCountry[Counter];
				
				if(Counter < 4)
				{
					_group.text = "Group A";
				}
				
				if(Counter < 4)
				{
					_group.text = "Group A";
					_groupSelection = 1;
				}
				
				if(Counter >= 4 && Counter < 8 )
				{
					_group.text = "Group B";
					_groupSelection = 2;
				}
				
				if(Counter >= 8 && Counter < 12 )
				{
					_group.text = "Group C";
					_groupSelection = 3;
				}	
				
				if(Counter >= 12 && Counter < 16 )
				{
					_group.text = "Group D";
					_groupSelection = 4;
				}
				
				if(Counter >= 16 && Counter < 20 )
				{
					_group.text = "Group E";
					_groupSelection = 5;
				}
				
				if(Counter >= 20 && Counter < 24 )
				{
					_group.text = "Group F";
					_groupSelection = 6;
				}
				
				if(Counter >= 24 && Counter < 28 )
				{
					_group.text = "Group G";
					_groupSelection = 7;
				}
				
				if(Counter >= 28 && Counter < 32 )
				{
					_group.text = "Group H";
					_groupSelection = 8;
				}
				
			}
		}
		
	}
	
	
	/// <summary>
	/// Called back with the request type, the id sent and a status string, and it acts only on a
	/// status of exactly "true". Of the consumable ids, only "1" changes state, by saving
	/// "Removeaddsave" and disabling the button.
	/// </summary>
	private void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId,string receivedStatus)
	{
		Debug.Log("reqType  " + reqType.ToString());
		switch(reqType)
		{
			case eEXTERNAL_REQ_TYPE.InAppConsumable:
				if(receivedStatus == "true")
				{
					switch(requestedId)
					{
					case "1":
						PlayerPrefs.SetInt("Removeaddsave", 1);
						DisableAddButton();
						break;
					case "2":
						Debug.Log("InAppConsumable: Request 2 completed");
						break;
					case "3":
						break;
 					}
				}
			break;
			case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
				if(receivedStatus == "true")
				{
					switch(requestedId)
					{
 					}
				}
			break;
		}
	}
	private void DisableAddButton()
	{
		Debug.Log("DisableAddButton");
		_removeAdd.setDisabled(true);
	}
	
	public override void OnEntryAnimationCompleted()
	{
	}

}
