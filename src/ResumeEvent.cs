/*
 * Pause menu. Awake asks ExternalInterfaceHandler for a full-screen ad and turns background ads
 * on, and the buttons return to the MainMenu scene or to one of two screens. Escape picks the
 * screen from the "Resume" pref (2 main, 1 tournament, any other value does nothing). When the
 * exit animation ends, GameResume is called on EventManaging.instance.
 */
using UnityEngine;

public class ResumeEvent : GUIItemsManager 
{
	void Awake()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,"2",null);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;

	}

	void Start () 
	{
		Init();
	}
	
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{	
			if(item.name == "MianMenu")
			{
				Application.LoadLevel("MainMenu");
			}
			else if(item.name == "Resume")
			{
				_screenManager.LoadScreen("MainMenuScreen");
			}
			else if(item.name == "Resume1")
			{
				_screenManager.LoadScreen("TournamentPlayerScreen");
			}
		}
	}
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape) && meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if(PlayerPrefs.GetInt("Resume") == 2)
			{
				_screenManager.LoadScreen("MainMenuScreen");
			}
			else if(PlayerPrefs.GetInt("Resume") == 1)
			{
				_screenManager.LoadScreen("TournamentPlayerScreen");
			}
		}
	}

	public override void OnExitAnimationCompleted()
	{
		EventManaging.instance.GameResume ();
	
	}
}
