/*
 * Runs a scrolled country picker and level menu on top of ScrollAndPaging. Start reads the saved
 * country index from PlayerPrefs and disables that country's button, except on a first run at
 * index 0. Each frame, Update watches the x position and calls CountrySelection.Changefil with 1
 * once the menu passes one threshold, and with 0 when it comes back near the start. Selecting an
 * item named "1" to "32" saves index name minus one, and ResetCountry then refreshes every button.
 * Selecting a LevelArea item closes the inherited screen manager and loads a screen, and no
 * selection is handled unless the inherited state is Settled.
 */
using UnityEngine;


public class Scrolling : ScrollAndPaging {

	
	GameObject countrySelection;
	GameObject _screenManagerObj;
	/// <summary>
	/// Set in Start only when an object named countrySelection is found; Update and ResetCountry
	/// call it.
	/// </summary>
	CountrySelection mcountry;
	
	/// <summary>
	/// Indexed by country index; ResetCountry walks indexes 0 to 31, so the array needs at least 32
	/// entries.
	/// </summary>
	public GUIItemButton[] _country;
	/// <summary>
	/// Zero-based index matching the SelectedCountry pref; the button named "n" maps to n - 1.
	/// </summary>
	int currentCo;
	
	/// <summary>
	/// Latch so Changefil runs once per threshold crossing instead of every frame.
	/// </summary>
	bool pastFirstPage;
	
	void Awake(){
	}
	// Use this for initialization
	private void Start () {
		InitScroll();
		
		countrySelection = GameObject.Find("countrySelection");
		if(countrySelection != null){
		mcountry = countrySelection.GetComponent<CountrySelection> ();
		}
		_screenManagerObj = GameObject.Find("ScreenManager");
		
		// GetInt returns 0 for a missing key, so a fresh install starts at index 0.
		currentCo = PlayerPrefs.GetInt("SelectedCountry");
				
			
		_country[currentCo].setDisabled(true);
		
		// On a first run, "first" is unset and reads as 0, so button 0 stays enabled and can be
		// picked; choosing "1" sets first to 1.
		if(currentCo == 0 && PlayerPrefs.GetInt("first")==0){
			_country[currentCo].setDisabled(false);
		}
		
	}
	
	public void Update () {
		
		if(!pastFirstPage){
			// The two thresholds differ, so between them the latch holds. For example, x going
			// from 0 to -1.0 calls Changefil(1), going back to -0.5 does nothing, and reaching
			// -0.05 calls Changefil(0).
			if(transform.position.x < -0.9769531f){
				mcountry.Changefil(1);
				pastFirstPage = true;
				}
			}
		if(pastFirstPage){
			if(transform.position.x > -0.1f){
				pastFirstPage = false;
				mcountry.Changefil(0);
				}
			}
		
		
	}
	
	public void OnSubScreenSelectedEvent(GUIItem item) 
	{
		Debug.Log(item.name+"here");
		
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
	}
	public override void OnSelectedEvent(GUIItem item) 
	{
		// Selections are ignored until the inherited state is Settled.
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		
		// _screenManager is inherited; when it is null, no selection is handled.
		if(_screenManager != null){
			
			// Each branch saves the index, sets currentCo and calls ResetCountry; only "1" also
			// sets first.
			if(item.name == "1"){
				
				PlayerPrefs.SetInt("SelectedCountry",0);
				PlayerPrefs.SetInt("first",1);
				currentCo = 0;
				Debug.Log("HIT 1");
				ResetCountry();
				
			}else
			if(item.name == "2"){
				
				PlayerPrefs.SetInt("SelectedCountry",1);
				currentCo = 1;
				ResetCountry();
			}else
			if(item.name == "3"){
				
				PlayerPrefs.SetInt("SelectedCountry",2);
				currentCo = 2;
				ResetCountry();
			}else
			if(item.name == "4"){
				
				PlayerPrefs.SetInt("SelectedCountry",3);
				currentCo = 3;
				ResetCountry();
			}else
			if(item.name == "5"){
				
				PlayerPrefs.SetInt("SelectedCountry",4);
				currentCo = 4;
				ResetCountry();
			}else
			if(item.name == "6"){
				
				PlayerPrefs.SetInt("SelectedCountry",5);
				currentCo = 5;
				ResetCountry();
			}else
			if(item.name == "7"){
				
				PlayerPrefs.SetInt("SelectedCountry",6);
				currentCo = 6;
				ResetCountry();
			}else
			if(item.name == "8"){
				
				PlayerPrefs.SetInt("SelectedCountry",7);
				currentCo = 7;
				ResetCountry();
			}else
			if(item.name == "9"){
				
				PlayerPrefs.SetInt("SelectedCountry",8);
				currentCo = 8;
				ResetCountry();
			}else
			if(item.name == "10"){
				
				PlayerPrefs.SetInt("SelectedCountry",9);
				currentCo = 9;
				ResetCountry();
			}else
			if(item.name == "11"){
				
				PlayerPrefs.SetInt("SelectedCountry",10);
				currentCo = 10;
				ResetCountry();
			}else
			if(item.name == "12"){
				
				PlayerPrefs.SetInt("SelectedCountry",11);
				currentCo = 11;
				ResetCountry();
			}else
			if(item.name == "13"){
				
				PlayerPrefs.SetInt("SelectedCountry",12);
				currentCo = 12;
				ResetCountry();
			}else
			if(item.name == "14"){
				
				PlayerPrefs.SetInt("SelectedCountry",13);
				currentCo = 13;
				ResetCountry();
			}else
			if(item.name == "15"){
				
				PlayerPrefs.SetInt("SelectedCountry",14);
				currentCo = 14;
				ResetCountry();
			}else
			if(item.name == "16"){
				
				PlayerPrefs.SetInt("SelectedCountry",15);
				currentCo = 15;
				ResetCountry();
			}else
			if(item.name == "17"){
				
				PlayerPrefs.SetInt("SelectedCountry",16);
				currentCo = 16;
				ResetCountry();
			}else
			if(item.name == "18"){
				
				PlayerPrefs.SetInt("SelectedCountry",17);
				currentCo = 17;
				ResetCountry();
			}else
			if(item.name == "19"){
				
				PlayerPrefs.SetInt("SelectedCountry",18);
				currentCo = 18;
				ResetCountry();
			}else
			if(item.name == "20"){
				
				PlayerPrefs.SetInt("SelectedCountry",19);
				currentCo = 19;
				ResetCountry();
			}else
			if(item.name == "21"){
				
				PlayerPrefs.SetInt("SelectedCountry",20);
				currentCo = 20;
				ResetCountry();
			}else
			if(item.name == "22"){
				
				PlayerPrefs.SetInt("SelectedCountry",21);
				currentCo = 21;
				ResetCountry();
			}else
			if(item.name == "23"){
				
				PlayerPrefs.SetInt("SelectedCountry",22);
				currentCo = 22;
				ResetCountry();
			}else
			if(item.name == "24"){
				
				PlayerPrefs.SetInt("SelectedCountry",23);
				currentCo = 23;
				ResetCountry();
			}else
			if(item.name == "25"){
				
				PlayerPrefs.SetInt("SelectedCountry",24);
				currentCo = 24;
				ResetCountry();
			}else
			if(item.name == "26"){
				
				PlayerPrefs.SetInt("SelectedCountry",25);
				currentCo = 25;
				ResetCountry();
			}else
			if(item.name == "27"){
				
				PlayerPrefs.SetInt("SelectedCountry",26);
				currentCo = 26;
				ResetCountry();
			}else
			if(item.name == "28"){
				
				PlayerPrefs.SetInt("SelectedCountry",27);
				currentCo = 27;
				ResetCountry();
			}else
			if(item.name == "29"){
				
				PlayerPrefs.SetInt("SelectedCountry",28);
				currentCo = 28;
				ResetCountry();
			}else
			if(item.name == "30"){
				
				PlayerPrefs.SetInt("SelectedCountry",29);
				currentCo = 29;
				ResetCountry();
			}else
			if(item.name == "31"){
				
				PlayerPrefs.SetInt("SelectedCountry",30);
				currentCo = 30;
				ResetCountry();
			}else
			if(item.name == "32"){
				
				PlayerPrefs.SetInt("SelectedCountry",31);
				currentCo = 31;
				ResetCountry();
			}

		   
			// These are separate ifs after the chain, so a numeric name is checked here too but
			// matches none of them.
			if(item.name == "LevelArea1"){
				
				
				
				Debug.Log("LevelArea1");
				// Each LevelArea item closes the inherited manager first, then loads "LevelArea1"
				// through the ScreenManager component on the object found in Start.
				_screenManager.closeScreenManager();
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea1");
			}
			if(item.name == "LevelArea2"){
				
				
				Debug.Log("LevelArea2");
				_screenManager.closeScreenManager();
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea1");
			}
			if(item.name == "LevelArea3"){
				
				
				Debug.Log("LevelArea3");
				_screenManager.closeScreenManager();
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea1");
			}
			if(item.name == "LevelArea4"){
				
				
				Debug.Log("LevelArea4");
				_screenManager.closeScreenManager();
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea1");
			}
			if(item.name == "LevelArea5"){
				
				
				Debug.Log("LevelArea5");
				_screenManager.closeScreenManager();
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea1");
			}
			if(item.name == "LevelArea6"){
				
				
				Debug.Log("LevelArea6");
				_screenManager.closeScreenManager();
				_screenManagerObj.GetComponent<ScreenManager>().LoadScreen("LevelArea1");
			}
		   	
		
		
		}
	}
	
	/// <summary>
	/// Sets FirstTimeCall to 1, then for indexes 0 to 31 disables the current button, passes its
	/// index to ChangeCountryName, and enables every other button. For example, with currentCo 3,
	/// button 3 is disabled while buttons 0 to 2 and 4 to 31 are enabled.
	/// </summary>
	private void ResetCountry(){
		
		PlayerPrefs.SetInt("FirstTimeCall", 1);
		
		for(int i = 0; i< 32 ; i++){
			
		if(i == currentCo){
			
			_country[i].setDisabled(true);
			mcountry.ChangeCountryName(i);
			}else{
			_country[i].setDisabled(false);
			}
		}
		
	}
	
}
