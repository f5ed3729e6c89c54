/*
 * Menu screen that spawns a scroll prefab and, on later visits, shows the stored country's name
 * image. While settled, Escape or the back button loads the main menu and also closes the scroll's
 * screen manager.
 */
using UnityEngine;

public class CountrySelection : GUIItemsManager {
	
	int currentCo = 0;
	public GameObject _scroll;
	ScreenManager _scrollScreenManager;
	
	public GUITexture _countryname;
	public Texture2D[] _CountryImage;	
	
	public Texture2D[] _image;
	public GUITexture[] _fil ;
	// Use this for initialization
	void Start () {
		
		Init();
		
		GameObject scrollObj = Instantiate(_scroll) as GameObject;
		
		_scrollScreenManager = scrollObj.GetComponent<ScreenManager>();
		
		// PlayerPrefs returns 0 for a missing key, so a first visit keeps the default name
		// texture; otherwise SelectedCountry indexes _CountryImage.
		if(PlayerPrefs.GetInt("FirstTimeCall") == 0)
		{
		}
		else
		{
			ChangeCountryName(PlayerPrefs.GetInt("SelectedCountry"));
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyUp (KeyCode .Escape))
		{
			if((_screenManager != null) && (meState == eGUI_ITEMS_MANAGER_STATE.Settled))
			{
				_screenManager.LoadScreen("NewMainMenuScreen11");
				_scrollScreenManager.closeScreenManager();
			}
		}
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(item.name == "BackButton")
			{	
				_screenManager.LoadScreen("NewMainMenuScreen11");
				
				_scrollScreenManager.closeScreenManager();
			}
		}
	}
	
	public void ChangeCountryName(int i)
	{
		_countryname.texture = _CountryImage[i];
	}
	
	public void Changefil(int i)
	{
		// Swaps which of the two images each _fil slot shows; values other than 0 and 1 change
		// nothing.
		switch (i)
		{
		case 0:
			_fil[0].texture = _image[0];
			_fil[1].texture = _image[1];
			break;
		case 1:
			_fil[0].texture = _image[1];
			_fil[1].texture = _image[0];
			break;
		}
	}
}
