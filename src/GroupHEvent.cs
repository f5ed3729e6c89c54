/*
 * Drives the group-table screen for country indices 28 to 31. After Init it highlights the
 * player's entry. In level 3 it shows the standings from TournamentControll.instances; in level 1
 * it draws the opponent order into the OppCountry, OppCountry1 and OppCountry2 preferences. In
 * level 3, Next later shifts that order along one match at a time. Back and Escape both leave the
 * screen and set GameOver to 2.
 */
using UnityEngine;

public class GroupHEvent : GUIItemsManager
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
	/// Slot i is highlighted when SelectedCountry equals 28 + i, so four elements are expected.
	/// </summary>
	public Transform[] _glowObject;
	public Texture2D _tex;
	
	void Start(){
		Init();
		
		// Values outside 28 to 31, including 0 for an unset key, change no slot.
		int selectedCountryIndex=PlayerPrefs.GetInt("SelectedCountry");
		
		switch(selectedCountryIndex){
			
		case 28:
			_glowObject[0].transform.guiTexture.texture=_tex;
			break;
		case 29:
			_glowObject[1].transform.guiTexture.texture=_tex;
			break;
		case 30:
			_glowObject[2].transform.guiTexture.texture=_tex;
			break;
		case 31:
			_glowObject[3].transform.guiTexture.texture=_tex;
			break;
			
		}

		if(Application.loadedLevel==3){
			
			// The same player match count is written to all four rows.
			int tempMp=TournamentControll.instances._playerMatchCount;
			
			C1MpPoints.text=tempMp.ToString();
			C2MpPoints.text=tempMp.ToString();
			C3MpPoints.text=tempMp.ToString();
			C4MpPoints.text=tempMp.ToString();
			
			// Rows 1 to 4 map to _currentCountry[28] to [31], in the same order as the glow slots.
			C1WpPoints.text=TournamentControll.instances._currentCountry[28]._winCount.ToString();
			C2WpPoints.text=TournamentControll.instances._currentCountry[29]._winCount.ToString();
			C3WpPoints.text=TournamentControll.instances._currentCountry[30]._winCount.ToString();
			C4WpPoints.text=TournamentControll.instances._currentCountry[31]._winCount.ToString();
			
			C1LpPoints.text=TournamentControll.instances._currentCountry[28]._loseCount.ToString();
			C2LpPoints.text=TournamentControll.instances._currentCountry[29]._loseCount.ToString();
			C3LpPoints.text=TournamentControll.instances._currentCountry[30]._loseCount.ToString();
			C4LpPoints.text=TournamentControll.instances._currentCountry[31]._loseCount.ToString();
			
			C1PtsPoints.text=TournamentControll.instances._currentCountry[28]._ptsPoint.ToString();
			C2PtsPoints.text=TournamentControll.instances._currentCountry[29]._ptsPoint.ToString();
			C3PtsPoints.text=TournamentControll.instances._currentCountry[30]._ptsPoint.ToString();
			C4PtsPoints.text=TournamentControll.instances._currentCountry[31]._ptsPoint.ToString();
			
			C1GDpPoints.text=TournamentControll.instances._currentCountry[28]._goalDiff.ToString();
			C2GDPoints.text=TournamentControll.instances._currentCountry[29]._goalDiff.ToString();
			C3GDPoints.text=TournamentControll.instances._currentCountry[30]._goalDiff.ToString();
			C4GDPoints.text=TournamentControll.instances._currentCountry[31]._goalDiff.ToString();
			
		}

		if(Application.loadedLevel==1){
			
			if(PlayerPrefs.GetInt("SelectedCountry")==28){
				
				// Random.Range with ints excludes the maximum, so Range(29,32) gives 29, 30 or 31
				// with equal odds. The other two entries fill OppCountry1 and OppCountry2 in
				// ascending order.
				int randomOtherIndex=Random.Range(29,32);
				
				PlayerPrefs.SetInt("OppCountry",randomOtherIndex);
				switch(randomOtherIndex){
				case 29:
					PlayerPrefs.SetInt("OppCountry1",30);
					PlayerPrefs.SetInt("OppCountry2",31);
					break;
				case 30:
					PlayerPrefs.SetInt("OppCountry1",29);
					PlayerPrefs.SetInt("OppCountry2",31);
					break;
				case 31:
					PlayerPrefs.SetInt("OppCountry1",29);
					PlayerPrefs.SetInt("OppCountry2",30);
					break;
				}
				
			}
			else if(PlayerPrefs.GetInt("SelectedCountry")==29){
				
				// On 0 the first opponent is 28, with probability 1/2. On 1 it is 30 or 31, each
				// 1/4.
				int sameCountryOppChance=Random.Range(0,2);
				
				if(sameCountryOppChance==0){
					
					PlayerPrefs.SetInt("OppCountry",28);
					PlayerPrefs.SetInt("OppCountry1",30);
					PlayerPrefs.SetInt("OppCountry2",31);
					
				}
				
				if(sameCountryOppChance==1){
					
					int randomOtherIndex=Random.Range(30,32);
					
					PlayerPrefs.SetInt("OppCountry",randomOtherIndex);
					switch(randomOtherIndex){
					case 30:
						PlayerPrefs.SetInt("OppCountry1",28);
						PlayerPrefs.SetInt("OppCountry2",31);
						break;
					case 31:
						PlayerPrefs.SetInt("OppCountry1",28);
						PlayerPrefs.SetInt("OppCountry2",30);
						break;
					}
					
				}
				
			}
			else if(PlayerPrefs.GetInt("SelectedCountry")==30){
				
				// On 0 the first opponent is 28 or 29, each 1/4. On 1 it is 31, with probability
				// 1/2.
				int sameCountryOppChance=Random.Range(0,2);
				
				if(sameCountryOppChance==0){
					
					int randomOtherIndex=Random.Range(28,30);
					
					PlayerPrefs.SetInt("OppCountry",randomOtherIndex);
					switch(randomOtherIndex){
					case 28:
						PlayerPrefs.SetInt("OppCountry1",29);
						PlayerPrefs.SetInt("OppCountry2",31);
						break;
					case 29:
						PlayerPrefs.SetInt("OppCountry1",28);
						PlayerPrefs.SetInt("OppCountry2",31);
						break;
					}
					
				}
				
				if(sameCountryOppChance==1){
					PlayerPrefs.SetInt("OppCountry",31);
					PlayerPrefs.SetInt("OppCountry1",28);
					PlayerPrefs.SetInt("OppCountry2",29);
				}
				
			}
			else{
				
				// Taken for every remaining SelectedCountry value, 31 or anything outside the
				// group. Range(28,31) picks 28, 29 or 30 uniformly.
				int randomOtherIndex=Random.Range(28,31);
				
				PlayerPrefs.SetInt("OppCountry",randomOtherIndex);
				switch(randomOtherIndex){
				case 28:
					PlayerPrefs.SetInt("OppCountry1",29);
					PlayerPrefs.SetInt("OppCountry2",30);
					break;
				case 29:
					PlayerPrefs.SetInt("OppCountry1",28);
					PlayerPrefs.SetInt("OppCountry2",30);
					break;
				case 30:
					PlayerPrefs.SetInt("OppCountry1",28);
					PlayerPrefs.SetInt("OppCountry2",29);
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
		// Selections are only handled once the manager state is Settled.
		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null )
		{
			if(item.name == "Back"){
				
				if(Application.loadedLevel==1)
					_screenManager.LoadScreen( "NewMainMenuScreen11" );
				else
					Application.LoadLevel("MainMenu");
				
				
				PlayerPrefs.SetInt("GameOver",2);
			}
			// In level 1, Start has already stored the opponent order, so Next only sets Mode and
			// loads the loading screen.
			if(item.name=="Next" && Application.loadedLevel==1){
				PlayerPrefs.SetInt("Mode",1);
				_screenManager.LoadScreen("LoadingScreen1");
			}
			
			
			if(item.name=="Next" && Application.loadedLevel==3){
				
				PlayerPrefs.SetInt("Mode",1);
				
				
				// Example: with SelectedCountry 28 and 30 drawn, the keys hold 30, 29 and 31.
				// After match one, secondOtherTeam1 becomes 30, secondOtherTeam2 becomes 31 and
				// OppCountry becomes 29.
				if(TournamentControll.instances._playerMatchCount==1){
					
					TournamentControll.instances.secondOtherTeam1=PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instances.secondOtherTeam2=PlayerPrefs.GetInt("OppCountry2");
					PlayerPrefs.SetInt("OppCountry",PlayerPrefs.GetInt("OppCountry1"));
					
					
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else if(TournamentControll.instances._playerMatchCount==2){
					
					// After match two, secondOtherTeam1 takes the current OppCountry and
					// secondOtherTeam2 takes _firstTimeOppTeam. OppCountry2 then becomes the
					// opponent.
					TournamentControll.instances.secondOtherTeam1=PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instances.secondOtherTeam2=TournamentControll.instances._firstTimeOppTeam;
					PlayerPrefs.SetInt("OppCountry",PlayerPrefs.GetInt("OppCountry2"));
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else{
					
				}
				
				// Called whatever the match count; for counts other than 1 or 2 no screen load
				// happens.
				TournamentControll.instances.SetGameStatus();
			}
			
			
		}
	}
	
}
