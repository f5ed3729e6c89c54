/*
 * Drives the group screen for country codes 20 to 23. Start marks the player's slot with _tex. In
 * scene index 3 it shows standings pulled from TournamentControll.instances; in scene index 1 it
 * draws which rival comes first and stores all three under OppCountry, OppCountry1 and
 * OppCountry2. The Next handler in scene index 3 reads these keys to rotate opponents and to
 * record the other pairing. Escape and Back leave the screen the same way.
 */
using UnityEngine;

public class GroupFEvent : GUIItemsManager {
		/// <summary>
		/// Each of these rows receives the player's match count rather than a value for that
		/// country.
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
		/// The array must hold four entries with a GUITexture; code 20 maps to index 0.
		/// </summary>
		public Transform[]	_glowObject;
		public Texture2D _tex;
		
		void Start () {
			Init();
			// Code 22 updates _glowObject[2]. Codes outside 20 to 23, or a missing key read as 0,
			// update nothing.
			int selectedCountriesCode =  PlayerPrefs.GetInt("SelectedCountry");
			switch(selectedCountriesCode)
		    {
			case 20:
					_glowObject[0].transform.guiTexture.texture=_tex;
				break;
			case 21:
					_glowObject[1].transform.guiTexture.texture=_tex;
				break;
			case 22:
					_glowObject[2].transform.guiTexture.texture=_tex;
				break;
			case 23:
					_glowObject[3].transform.guiTexture.texture=_tex;
				break;
			}
	
			if(Application.loadedLevel==3){
				int mpoints=TournamentControll.instances._playerMatchCount;
				C1MpPoints.text=mpoints.ToString();
				C2MpPoints.text=mpoints.ToString();
				C3MpPoints.text=mpoints.ToString();
				C4MpPoints.text=mpoints.ToString();
	
				// _currentCountry is indexed by country code, so it needs at least 24 entries.
				C1WpPoints.text=TournamentControll.instances._currentCountry[20]._winCount.ToString();
				C2WpPoints.text=TournamentControll.instances._currentCountry[21]._winCount.ToString();
				C3WpPoints.text=TournamentControll.instances._currentCountry[22]._winCount.ToString();
				C4WpPoints.text=TournamentControll.instances._currentCountry[23]._winCount.ToString();
	
				C1LpPoints.text=TournamentControll.instances._currentCountry[20]._loseCount.ToString();
				C2LpPoints.text=TournamentControll.instances._currentCountry[21]._loseCount.ToString();
				C3LpPoints.text=TournamentControll.instances._currentCountry[22]._loseCount.ToString();
				C4LpPoints.text=TournamentControll.instances._currentCountry[23]._loseCount.ToString();
				C1PtsPoints.text=TournamentControll.instances._currentCountry[20]._ptsPoint.ToString();
				C2PtsPoints.text=TournamentControll.instances._currentCountry[21]._ptsPoint.ToString();
				C3PtsPoints.text=TournamentControll.instances._currentCountry[22]._ptsPoint.ToString();
				C4PtsPoints.text=TournamentControll.instances._currentCountry[23]._ptsPoint.ToString();
				C1GDpPoints.text=TournamentControll.instances._currentCountry[20]._goalDiff.ToString();
				C2GDPoints.text=TournamentControll.instances._currentCountry[21]._goalDiff.ToString();
				C3GDPoints.text=TournamentControll.instances._currentCountry[22]._goalDiff.ToString();
				C4GDPoints.text=TournamentControll.instances._currentCountry[23]._goalDiff.ToString();
			}
			// The rivals are stored as first opponent, second (OppCountry1) and third
			// (OppCountry2).
			if(Application.loadedLevel==1){
				if(PlayerPrefs.GetInt("SelectedCountry")==20){
					// The draw is 21, 22 or 23 because the integer upper bound is excluded. For
					// example, 23 leaves 21 and 22.
					int oppCountry=Random.Range(21,24);
					PlayerPrefs.SetInt("OppCountry",oppCountry);
					switch(oppCountry)
					{
						case 21:
							PlayerPrefs.SetInt("OppCountry1",22);
							PlayerPrefs.SetInt("OppCountry2",23);
							break;
						case 22:
							PlayerPrefs.SetInt("OppCountry1",21);
							PlayerPrefs.SetInt("OppCountry2",23);
							break;
						case 23:
							PlayerPrefs.SetInt("OppCountry1",21);
							PlayerPrefs.SetInt("OppCountry2",22);
							break;
					}
				}
				else if(PlayerPrefs.GetInt("SelectedCountry")==21){
					// If the flip is 0, country 20 is first (half the time); otherwise 22 or 23 is
					// drawn, a quarter each.
					int randomfactor=Random.Range(0,2);
					if(randomfactor==0){
						PlayerPrefs.SetInt("OppCountry",20);
						PlayerPrefs.SetInt("OppCountry1",22);
						PlayerPrefs.SetInt("OppCountry2",23);
					}
					if(randomfactor==1){
						int oppCountry=Random.Range(22,24);
						PlayerPrefs.SetInt("OppCountry",oppCountry);
						switch(oppCountry)
						{
							case 22:
								PlayerPrefs.SetInt("OppCountry1",20);
								PlayerPrefs.SetInt("OppCountry2",23);
								break;
							case 23:
								PlayerPrefs.SetInt("OppCountry1",20);
								PlayerPrefs.SetInt("OppCountry2",22);
								break;
						}
					}
			   }
				else if(PlayerPrefs.GetInt("SelectedCountry")==22){
					// A flip of 0 draws 20 or 21 (a quarter each). A flip of 1 puts 23 first and
					// stores 21, then 20.
					int randomfactor=Random.Range(0,2);
					if(randomfactor==0){
						int oppCountry=Random.Range(20,22);
						PlayerPrefs.SetInt("OppCountry",oppCountry);
						switch(oppCountry)
						{
							case 20:
								PlayerPrefs.SetInt("OppCountry1",21);
								PlayerPrefs.SetInt("OppCountry2",23);
								break;
							case 21:
								PlayerPrefs.SetInt("OppCountry1",20);
								PlayerPrefs.SetInt("OppCountry2",23);
								break;
						}
					}
					if(randomfactor==1){
						PlayerPrefs.SetInt("OppCountry",23);
						PlayerPrefs.SetInt("OppCountry1",21);
						PlayerPrefs.SetInt("OppCountry2",20);
					}
			   }
				else{
					int oppCountry=Random.Range(20,23);
					PlayerPrefs.SetInt("OppCountry",oppCountry);
					switch(oppCountry)
					{
						case 20:
							PlayerPrefs.SetInt("OppCountry1",21);
							PlayerPrefs.SetInt("OppCountry2",22);
							break;
						case 21:
							PlayerPrefs.SetInt("OppCountry1",20);
							PlayerPrefs.SetInt("OppCountry2",22);
							break;
						case 22:
							PlayerPrefs.SetInt("OppCountry1",20);
							PlayerPrefs.SetInt("OppCountry2",21);
							break;
					}
			   }
			}
	}
	
	
	void Update()
	{
		// With a screen manager present, Escape in scene index 1 changes screen; elsewhere it
		// loads MainMenu. GameOver is set to 2 in both cases.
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
		// Settled state and a non-null screen manager are both required before any item reacts.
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
					// The finished opponent is read before OppCountry is overwritten. Example:
					// with a draw of 21, 22, 23, this sets secondOtherTeam1 to 21 and
					// secondOtherTeam2 to 23, and the next opponent is 22.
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
			
					// Called whatever the match count, after any LoadScreen call above it.
					TournamentControll.instances.SetGameStatus();
				}
			}
		}
	}
}
