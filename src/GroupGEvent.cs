/*
 * Drives a group-table screen whose four entries are country indices 24 to 27. Start calls Init
 * and highlights the player's own entry. In level 3 it then fills the table from
 * TournamentControll.instances; in level 1 it draws the opponent order into the OppCountry,
 * OppCountry1 and OppCountry2 preferences. In level 3, Next rotates that stored order into
 * TournamentControll and the OppCountry key. Back and Escape share one exit path that also sets
 * GameOver to 2.
 */
using UnityEngine;

public class GroupGEvent : GUIItemsManager
{
	
	public GUIText C1MpPoints;
	public GUIText C2MpPoints;
	public GUIText C3MpPoints;
	public GUIText C4MpPoints;
	
	public GUIText C1WpPoints;
	public GUIText C2WpPoints;
	public GUIText C3WpPoints;
	public GUIText C4WpPoints;
	
	public GUIText C1LpPoints;
	public GUIText C2LpPoints;
	public GUIText C3LpPoints;
	public GUIText C4LpPoints;
	
	public GUIText C1GDpPoints;
	public GUIText C2GDPoints;
	public GUIText C3GDPoints;
	public GUIText C4GDPoints;
	
	public GUIText C1PtsPoints;
	public GUIText C2PtsPoints;
	public GUIText C3PtsPoints;
	public GUIText C4PtsPoints;

	/// <summary>
	/// Highlight slots in table order. Slot i is used when SelectedCountry is 24 + i, so the array
	/// needs at least four elements.
	/// </summary>
	public Transform[] _glowObject;
	public Texture2D _tex;
	
	void Start(){
		Init();
		
		// Any value outside 24 to 27 leaves every slot untouched. This includes the 0 that GetInt
		// returns when the key is unset.
		int selectedCountryIndex=PlayerPrefs.GetInt("SelectedCountry");
		
		switch(selectedCountryIndex){
		
		case 24:
			_glowObject[0].transform.guiTexture.texture=_tex;
			break;
		case 25:
			_glowObject[1].transform.guiTexture.texture=_tex;
			break;
		case 26:
			_glowObject[2].transform.guiTexture.texture=_tex;
			break;
		case 27:
			_glowObject[3].transform.guiTexture.texture=_tex;
			break;
			
		}

		if(Application.loadedLevel==3){
			
			// The match column shows the player's own count on all four rows, not a per-country
			// value.
			int tempMp=TournamentControll.instances._playerMatchCount;
			
			C1MpPoints.text=tempMp.ToString();
			C2MpPoints.text=tempMp.ToString();
			C3MpPoints.text=tempMp.ToString();
			C4MpPoints.text=tempMp.ToString();
			
			// Rows 1 to 4 read _currentCountry[24] to [27] in order, matching the glow slots.
			C1WpPoints.text=TournamentControll.instances._currentCountry[24]._winCount.ToString();
			C2WpPoints.text=TournamentControll.instances._currentCountry[25]._winCount.ToString();
			C3WpPoints.text=TournamentControll.instances._currentCountry[26]._winCount.ToString();
			C4WpPoints.text=TournamentControll.instances._currentCountry[27]._winCount.ToString();
			
			C1LpPoints.text=TournamentControll.instances._currentCountry[24]._loseCount.ToString();
			C2LpPoints.text=TournamentControll.instances._currentCountry[25]._loseCount.ToString();
			C3LpPoints.text=TournamentControll.instances._currentCountry[26]._loseCount.ToString();
			C4LpPoints.text=TournamentControll.instances._currentCountry[27]._loseCount.ToString();
			
			C1PtsPoints.text=TournamentControll.instances._currentCountry[24]._ptsPoint.ToString();
			C2PtsPoints.text=TournamentControll.instances._currentCountry[25]._ptsPoint.ToString();
			C3PtsPoints.text=TournamentControll.instances._currentCountry[26]._ptsPoint.ToString();
			C4PtsPoints.text=TournamentControll.instances._currentCountry[27]._ptsPoint.ToString();
			
			C1GDpPoints.text=TournamentControll.instances._currentCountry[24]._goalDiff.ToString();
			C2GDPoints.text=TournamentControll.instances._currentCountry[25]._goalDiff.ToString();
			C3GDPoints.text=TournamentControll.instances._currentCountry[26]._goalDiff.ToString();
			C4GDPoints.text=TournamentControll.instances._currentCountry[27]._goalDiff.ToString();
			
		}

		if(Application.loadedLevel==1){
			
			// Unity's integer Random.Range excludes its upper bound, so Range(25,28) yields 25, 26
			// or 27, each one third of the time. The two entries not chosen go into OppCountry1
			// and OppCountry2 in ascending order.
			if(PlayerPrefs.GetInt("SelectedCountry")==24){
				
				int randomOtherIndex=Random.Range(25,28);
				
				PlayerPrefs.SetInt("OppCountry",randomOtherIndex);
				switch(randomOtherIndex){
				case 25:
					PlayerPrefs.SetInt("OppCountry1",26);
					PlayerPrefs.SetInt("OppCountry2",27);
					break;
				case 26:
					PlayerPrefs.SetInt("OppCountry1",25);
					PlayerPrefs.SetInt("OppCountry2",27);
					break;
				case 27:
					PlayerPrefs.SetInt("OppCountry1",25);
					PlayerPrefs.SetInt("OppCountry2",26);
					break;
				}
				
			}
			else if(PlayerPrefs.GetInt("SelectedCountry")==25){
				
				// A coin flip. On 0 the first opponent is 24, with probability 1/2; on 1 it is 26
				// or 27, each 1/4.
				int sameCountryOppChance=Random.Range(0,2);
				
				if(sameCountryOppChance==0){
					
					PlayerPrefs.SetInt("OppCountry",24);
					PlayerPrefs.SetInt("OppCountry1",26);
					PlayerPrefs.SetInt("OppCountry2",27);
					
				}
				
				if(sameCountryOppChance==1){
					
					int randomOtherIndex=Random.Range(26,28);
					
					PlayerPrefs.SetInt("OppCountry",randomOtherIndex);
					switch(randomOtherIndex){
					case 26:
						PlayerPrefs.SetInt("OppCountry1",24);
						PlayerPrefs.SetInt("OppCountry2",27);
						break;
					case 27:
						PlayerPrefs.SetInt("OppCountry1",24);
						PlayerPrefs.SetInt("OppCountry2",26);
						break;
					}
					
				}
				
			}
			else if(PlayerPrefs.GetInt("SelectedCountry")==26){
				
				// Mirror of the 25 case: 24 and 25 each come first with probability 1/4, and 27
				// with 1/2.
				int sameCountryOppChance=Random.Range(0,2);
				
				if(sameCountryOppChance==0){
					
					int randomOtherIndex=Random.Range(24,26);
					
					PlayerPrefs.SetInt("OppCountry",randomOtherIndex);
					switch(randomOtherIndex){
					case 24:
						PlayerPrefs.SetInt("OppCountry1",25);
						PlayerPrefs.SetInt("OppCountry2",27);
						break;
					case 25:
						PlayerPrefs.SetInt("OppCountry1",24);
						PlayerPrefs.SetInt("OppCountry2",27);
						break;
					}
					
				}
				
				if(sameCountryOppChance==1){
					PlayerPrefs.SetInt("OppCountry",27);
					PlayerPrefs.SetInt("OppCountry1",24);
					PlayerPrefs.SetInt("OppCountry2",25);
				}
				
			}
			else{
				
				// Reached for every other SelectedCountry value, including 27 and values outside
				// the group. Range(24,27) picks 24, 25 or 26 uniformly.
				int randomOtherIndex=Random.Range(24,27);
				
				PlayerPrefs.SetInt("OppCountry",randomOtherIndex);
				switch(randomOtherIndex){
				case 24:
					PlayerPrefs.SetInt("OppCountry1",25);
					PlayerPrefs.SetInt("OppCountry2",26);
					break;
				case 25:
					PlayerPrefs.SetInt("OppCountry1",24);
					PlayerPrefs.SetInt("OppCountry2",26);
					break;
				case 26:
					PlayerPrefs.SetInt("OppCountry1",24);
					PlayerPrefs.SetInt("OppCountry2",25);
					break;
				}
				
			}
			
		}
		
		
		
	}
	
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape)){
			
			if(_screenManager!=null){
				
				if(Application.loadedLevel==1)
					_screenManager.LoadScreen( "NewMainMenuScreen11" );
				else
					Application.LoadLevel("MainMenu");
				PlayerPrefs.SetInt("GameOver",2);
			}
			
		}
	}
	
	public override void OnSelectedEvent( GUIItem item )
	{
		// Input is ignored until the manager has Settled.
		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null )
		{
			if(item.name == "Back"){
				
				if(Application.loadedLevel==1)
					_screenManager.LoadScreen( "NewMainMenuScreen11" );
				else
					Application.LoadLevel("MainMenu");
				
				PlayerPrefs.SetInt("GameOver",2);
			}
			// In level 1 the opponent order was just drawn in Start, so Next goes straight to the
			// loading screen.
			if(item.name=="Next" && Application.loadedLevel==1){
				PlayerPrefs.SetInt("Mode",1);
				_screenManager.LoadScreen("LoadingScreen1");
			
			}
			
			
			if(item.name=="Next" && Application.loadedLevel==3){
				
				PlayerPrefs.SetInt("Mode",1);
				
				// Example: with SelectedCountry 24 and 26 drawn, the keys hold 26, 25 and 27.
				// After the first match, secondOtherTeam1 becomes 26, secondOtherTeam2 becomes 27
				// and OppCountry becomes 25, so the next opponent is the former OppCountry1.
				if(TournamentControll.instances._playerMatchCount==1){
					
						TournamentControll.instances.secondOtherTeam1=PlayerPrefs.GetInt("OppCountry");
						TournamentControll.instances.secondOtherTeam2=PlayerPrefs.GetInt("OppCountry2");
						PlayerPrefs.SetInt("OppCountry",PlayerPrefs.GetInt("OppCountry1"));
					
					
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else if(TournamentControll.instances._playerMatchCount==2){
					
					// After the second match, secondOtherTeam1 takes the current OppCountry and
					// secondOtherTeam2 takes _firstTimeOppTeam. OppCountry2 then becomes the
					// opponent.
					TournamentControll.instances.secondOtherTeam1=PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instances.secondOtherTeam2=TournamentControll.instances._firstTimeOppTeam;
					PlayerPrefs.SetInt("OppCountry",PlayerPrefs.GetInt("OppCountry2"));
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else{
					
				}
				
				// Runs for every match count. For counts other than 1 or 2, no screen is loaded.
				TournamentControll.instances.SetGameStatus();
			}
			
			
		}
	}
	
}
