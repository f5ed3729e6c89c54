/*
 * Shows a bottom banner ad on Awake. Two seconds after Start, it asks the screen manager to load
 * the menu for the first set mode flag, checked in the order basketball, free kick, then beat the
 * clock. Selection events do nothing.
 */
using UnityEngine;

public class LoadingScreen : GUIItemsManager {
	public Texture2D _Iphone4Texture;
	public Texture2D _Iphone5Texture;
	
	public GUITexture _BGImage;
	
	float startTime;
	/// <summary>
	/// Guards the timed load so it runs only once.
	/// </summary>
	bool isTriger;
	
	public bool _IsBasketBallShootOut;
	public bool _IsFreeKickShootOut;
	public bool _IsBeatTheClock;
	
	void Awake()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty,null);
	}
	
	// Use this for initialization
	void Start ()
	{
		Init();
		isTriger = true;
		startTime = Time.time;
	}
	
	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			return;
		}
	}
	
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if((meState == eGUI_ITEMS_MANAGER_STATE.Settled) && (_screenManager != null))
		{
			
		}
	}
	
	public override void OnEntryAnimationCompleted()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		// Example: a screen started at 10.0 s loads at the first Update after 12.0 s. isTriger is
		// then cleared even when no mode flag is set.
		if(isTriger && (Time.time - startTime) > (2.0f))
		{
			if(_IsBasketBallShootOut)
			{
				_screenManager.LoadScreen("MainMenu");
			}
			else if(_IsFreeKickShootOut)
			{
				_screenManager.LoadScreen("MainMenuScreen");
			}
			else if(_IsBeatTheClock)
			{
				_screenManager.LoadScreen("MainMenuScreen1");
			}
			
			isTriger = false;
		}
	}
	
	/// <summary>
	/// Picks the background texture and gives the entry and exit animations equal start and end
	/// scales: 1.01 by 1.13 for isIphone4 and 1.01 by 1.05 otherwise.
	/// </summary>
	void SetSizeAccordingToIphoneGeneration(bool isIphone4)
	{
		if(isIphone4)
		{
			_BGImage.texture = _Iphone4Texture;
			
			_BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._StartScale = new Vector2(1.01f, 1.13f);
			_BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector2(1.01f, 1.13f);
			
			_BGImage.gameObject.GetComponent<MenuItemExitAnim>()._StartScale = new Vector2(1.01f, 1.13f);
			_BGImage.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = new Vector2(1.01f, 1.13f);
		}
		else
		{
			_BGImage.texture = _Iphone5Texture;
			
			_BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._StartScale = new Vector2(1.01f, 1.05f);
			_BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector2(1.01f, 1.05f);
			
			_BGImage.gameObject.GetComponent<MenuItemExitAnim>()._StartScale = new Vector2(1.01f, 1.05f);
			_BGImage.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = new Vector2(1.01f, 1.05f);
		}
	}
}
