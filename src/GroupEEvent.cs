/*
 * Handles the group screen for country codes 16 to 19. Start highlights the player's country slot.
 * In scene index 3 it fills the standings from TournamentControll.instances; in scene index 1 it
 * randomly orders the three rivals into OppCountry, OppCountry1 and OppCountry2. OnSelectedEvent
 * uses those keys in scene index 3 to advance one opponent per match. Update and the Back item
 * share the same exit path.
 */
using UnityEngine;

public class GroupEEvent : GUIItemsManager {
		/// <summary>
		/// Every row shows _playerMatchCount, so the four values are always equal.
		/// </summary>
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
		/// Slots 0 to 3 are indexed directly, so the array needs four entries, each with a
		/// GUITexture.
		/// </summary>
		public Transform[]	_glowObject;
		public Texture2D _tex;
		
		void Start () {
			Init();
			// Code 16 highlights slot 0 and code 19 highlights slot 3. Codes outside 16 to 19, or
			// a missing key read as 0, highlight none.
			int selectedCountriesCode =  PlayerPrefs.GetInt("SelectedCountry");
			switch(selectedCountriesCode)
		{
			case 16:
					_glowObject[0].transform.guiTexture.texture=_tex;
				break;
			case 17:
					_glowObject[1].transform.guiTexture.texture=_tex;
				break;
			case 18:
					_glowObject[2].transform.guiTexture.texture=_tex;
				break;
			case 19:
					_glowObject[3].transform.guiTexture.texture=_tex;
				break;
			}
	
			if(Application.loadedLevel==3){
				int mpoints=TournamentControll.instances._playerMatchCount;
				C1MpPoints.text=mpoints.ToString();
				C2MpPoints.text=mpoints.ToString();
				C3MpPoints.text=mpoints.ToString();
				C4MpPoints.text=mpoints.ToString();
	
				// Codes 16 to 19 index _currentCountry directly, so the array needs at least 20
				// entries.
				C1WpPoints.text=TournamentControll.instances._currentCountry[16]._winCount.ToString();
				C2WpPoints.text=TournamentControll.instances._currentCountry[17]._winCount.ToString();
				C3WpPoints.text=TournamentControll.instances._currentCountry[18]._winCount.ToString();
				C4WpPoints.text=TournamentControll.instances._currentCountry[19]._winCount.ToString();
	
				C1LpPoints.text=TournamentControll.instances._currentCountry[16]._loseCount.ToString();
				C2LpPoints.text=TournamentControll.instances._currentCountry[17]._loseCount.ToString();
				C3LpPoints.text=TournamentControll.instances._currentCountry[18]._loseCount.ToString();
				C4LpPoints.text=TournamentControll.instances._currentCountry[19]._loseCount.ToString();
				C1PtsPoints.text=TournamentControll.instances._currentCountry[16]._ptsPoint.ToString();
				C2PtsPoints.text=TournamentControll.instances._currentCountry[17]._ptsPoint.ToString();
				C3PtsPoints.text=TournamentControll.instances._currentCountry[18]._ptsPoint.ToString();
				C4PtsPoints.text=TournamentControll.instances._currentCountry[19]._ptsPoint.ToString();
				C1GDpPoints.text=TournamentControll.instances._currentCountry[16]._goalDiff.ToString();
				C2GDPoints.text=TournamentControll.instances._currentCountry[17]._goalDiff.ToString();
				C3GDPoints.text=TournamentControll.instances._currentCountry[18]._goalDiff.ToString();
				C4GDPoints.text=TournamentControll.instances._currentCountry[19]._goalDiff.ToString();
			}
			// OppCountry is the first rival. OppCountry1 and OppCountry2 are consumed after
			// matches one and two.
			if(Application.loadedLevel==1){
				if(PlayerPrefs.GetInt("SelectedCountry")==16){
					// The upper bound is exclusive, giving 17, 18 or 19. For example, 18 leaves 17
					// and 19 as the later opponents.
					int oppCountry=Random.Range(17,20);
					PlayerPrefs.SetInt("OppCountry",oppCountry);
					switch(oppCountry)
					{
						case 17:
							PlayerPrefs.SetInt("OppCountry1",18);
							PlayerPrefs.SetInt("OppCountry2",19);
							break;
						case 18:
							PlayerPrefs.SetInt("OppCountry1",17);
							PlayerPrefs.SetInt("OppCountry2",19);
							break;
						case 19:
							PlayerPrefs.SetInt("OppCountry1",17);
							PlayerPrefs.SetInt("OppCountry2",18);
							break;
					}
				}
				else if(PlayerPrefs.GetInt("SelectedCountry")==17){
					// A flip of 0 fixes 16 as the first opponent (half the time); a flip of 1
					// splits 18 and 19 a quarter each.
					int randomfactor=Random.Range(0,2);
					if(randomfactor==0){
						PlayerPrefs.SetInt("OppCountry",16);
						PlayerPrefs.SetInt("OppCountry1",18);
						PlayerPrefs.SetInt("OppCountry2",19);
					}
					if(randomfactor==1){
						int oppCountry=Random.Range(18,20);
						PlayerPrefs.SetInt("OppCountry",oppCountry);
						switch(oppCountry)
						{
							case 18:
								PlayerPrefs.SetInt("OppCountry1",16);
								PlayerPrefs.SetInt("OppCountry2",19);
								break;
							case 19:
								PlayerPrefs.SetInt("OppCountry1",16);
								PlayerPrefs.SetInt("OppCountry2",18);
								break;
						}
					}
			   }
				else if(PlayerPrefs.GetInt("SelectedCountry")==18){
					// A flip of 0 picks 16 or 17 (a quarter each); a flip of 1 puts 19 first (half
					// the time).
					int randomfactor=Random.Range(0,2);
					if(randomfactor==0){
						int oppCountry=Random.Range(16,18);
						PlayerPrefs.SetInt("OppCountry",oppCountry);
						switch(oppCountry)
						{
							case 16:
								PlayerPrefs.SetInt("OppCountry1",17);
								PlayerPrefs.SetInt("OppCountry2",19);
								break;
							case 17:
								PlayerPrefs.SetInt("OppCountry1",16);
								PlayerPrefs.SetInt("OppCountry2",19);
								break;
						}
					}
					if(randomfactor==1){
						PlayerPrefs.SetInt("OppCountry",19);
						PlayerPrefs.SetInt("OppCountry1",16);
						PlayerPrefs.SetInt("OppCountry2",17);
					}
			   }
				else{
					int oppCountry=Random.Range(16,19);
					PlayerPrefs.SetInt("OppCountry",oppCountry);
					switch(oppCountry)
					{
						case 16:
							PlayerPrefs.SetInt("OppCountry1",17);
							PlayerPrefs.SetInt("OppCountry2",18);
							break;
						case 17:
							PlayerPrefs.SetInt("OppCountry1",16);
							PlayerPrefs.SetInt("OppCountry2",18);
							break;
						case 18:
							PlayerPrefs.SetInt("OppCountry1",16);
							PlayerPrefs.SetInt("OppCountry2",17);
							break;
					}
			   }
			}
	}
	
	
	/// <summary>
	/// Escape release needs a screen manager. Scene index 1 switches screens through it, other
	/// scenes load MainMenu, and GameOver is set to 2 in both cases.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape) && _screenManager != null)
		{
			if(Application.loadedLevel==1){
				_screenManager.LoadScreen("NewMainMenuScreen11");
			}else{
				Application.LoadLevel("MainMenu");
			}
			
			PlayerPrefs.SetInt("GameOver", 2);
		}
	}
	
	public override void OnSelectedEvent ( GUIItem item )
	{
		// Taps are accepted only while meState is Settled and a screen manager exists.
		if( meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null ) {
            if( item.name == "Back") {
	
					if(Application.loadedLevel==1){
						_screenManager.LoadScreen("NewMainMenuScreen11");
					}else{
						Application.LoadLevel("MainMenu");
					}
				
				PlayerPrefs.SetInt("GameOver", 2);
			}
	
			else if( item.name == "Next" ) 
			{
				if(Application.loadedLevel==1){
					PlayerPrefs.SetInt("Mode",1);
					_screenManager.LoadScreen("LoadingScreen1");
				}
	
				if(Application.loadedLevel==3){
					PlayerPrefs.SetInt("Mode",1);
					// secondOtherTeam1 takes OppCountry before OppCountry is replaced. Example:
					// with a draw of 18, 17, 19, the teams become 18 and 19, and the next opponent
					// is 17.
					if(TournamentControll.instances._playerMatchCount==1){
						TournamentControll.instances.secondOtherTeam1=PlayerPrefs.GetInt("OppCountry");
						TournamentControll.instances.secondOtherTeam2=PlayerPrefs.GetInt("OppCountry2");
						PlayerPrefs.SetInt("OppCountry",PlayerPrefs.GetInt("OppCountry1"));
						_screenManager.LoadScreen("MainMenuScreen1");
					}
					else if(TournamentControll.instances._playerMatchCount==2){
						TournamentControll.instances.secondOtherTeam1=PlayerPrefs.GetInt("OppCountry");
						TournamentControll.instances.secondOtherTeam2=TournamentControll.instances._firstTimeOppTeam;
						PlayerPrefs.SetInt("OppCountry",PlayerPrefs.GetInt("OppCountry2"));
						_screenManager.LoadScreen("MainMenuScreen1");
					}else{
					}
			
					// SetGameStatus runs for every match count in scene index 3.
					TournamentControll.instances.SetGameStatus();
				}
			}
		}
	}
}
