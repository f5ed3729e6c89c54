/*
 * Runs the group screen for country codes 12 to 15. It highlights the player's country, fills the
 * standings table, draws the order of the three rivals and handles Back, Next and Escape. Start
 * reads SelectedCountry from PlayerPrefs. In scene index 3 it copies figures from
 * TournamentControll.instances into the text fields; in scene index 1 it writes OppCountry,
 * OppCountry1 and OppCountry2. OnSelectedEvent reads those three keys back in scene index 3 to
 * move on to the next opponent after each match.
 */
using UnityEngine;

public class GroupDEvent : GUIItemsManager {
		/// <summary>
		/// All four match-count rows get the same value, the player's match count, not a figure for
		/// each country.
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
		/// Needs at least four entries, each with a GUITexture, because Start indexes slots 0 to 3
		/// directly.
		/// </summary>
		public Transform[]	_glowObject;
		public Texture2D _tex;
		
		void Start () {
			Init();
			// Codes 12 to 15 map in order to slots 0 to 3, so code 14 puts _tex on _glowObject[2].
			// Any other code, including the 0 that GetInt returns for a missing key, changes no
			// slot.
			int selectedCountriesCode =  PlayerPrefs.GetInt("SelectedCountry");
			switch(selectedCountriesCode)
			{
			case 12:
					_glowObject[0].transform.guiTexture.texture=_tex;
				break;
			case 13:
					_glowObject[1].transform.guiTexture.texture=_tex;
				break;
			case 14:
					_glowObject[2].transform.guiTexture.texture=_tex;
				break;
			case 15:
					_glowObject[3].transform.guiTexture.texture=_tex;
				break;
			}
	
			if(Application.loadedLevel==3){
				int mpoints=TournamentControll.instances._playerMatchCount;
				C1MpPoints.text=mpoints.ToString();
				C2MpPoints.text=mpoints.ToString();
				C3MpPoints.text=mpoints.ToString();
				C4MpPoints.text=mpoints.ToString();
	
				// The country code is also the index into _currentCountry, so that array needs at
				// least 16 entries.
				C1WpPoints.text=TournamentControll.instances._currentCountry[12]._winCount.ToString();
				C2WpPoints.text=TournamentControll.instances._currentCountry[13]._winCount.ToString();
				C3WpPoints.text=TournamentControll.instances._currentCountry[14]._winCount.ToString();
				C4WpPoints.text=TournamentControll.instances._currentCountry[15]._winCount.ToString();
	
				C1LpPoints.text=TournamentControll.instances._currentCountry[12]._loseCount.ToString();
				C2LpPoints.text=TournamentControll.instances._currentCountry[13]._loseCount.ToString();
				C3LpPoints.text=TournamentControll.instances._currentCountry[14]._loseCount.ToString();
				C4LpPoints.text=TournamentControll.instances._currentCountry[15]._loseCount.ToString();
				C1PtsPoints.text=TournamentControll.instances._currentCountry[12]._ptsPoint.ToString();
				C2PtsPoints.text=TournamentControll.instances._currentCountry[13]._ptsPoint.ToString();
				C3PtsPoints.text=TournamentControll.instances._currentCountry[14]._ptsPoint.ToString();
				C4PtsPoints.text=TournamentControll.instances._currentCountry[15]._ptsPoint.ToString();
				C1GDpPoints.text=TournamentControll.instances._currentCountry[12]._goalDiff.ToString();
				C2GDPoints.text=TournamentControll.instances._currentCountry[13]._goalDiff.ToString();
				C3GDPoints.text=TournamentControll.instances._currentCountry[14]._goalDiff.ToString();
				C4GDPoints.text=TournamentControll.instances._currentCountry[15]._goalDiff.ToString();
			}
			// The rival chosen as OppCountry is played first. OppCountry1 and OppCountry2 are
			// played later, in that order, by the Next handler.
			if(Application.loadedLevel==1){
				if(PlayerPrefs.GetInt("SelectedCountry")==12){
					// The integer Random.Range excludes its upper bound, so it draws 13, 14 or 15.
					// Drawing 14 stores OppCountry1 13 and OppCountry2 15.
					int oppCountry=Random.Range(13,16);
					PlayerPrefs.SetInt("OppCountry",oppCountry);
					switch(oppCountry)
					{
						case 13:
							PlayerPrefs.SetInt("OppCountry1",14);
							PlayerPrefs.SetInt("OppCountry2",15);
							break;
						case 14:
							PlayerPrefs.SetInt("OppCountry1",13);
							PlayerPrefs.SetInt("OppCountry2",15);
							break;
						case 15:
							PlayerPrefs.SetInt("OppCountry1",13);
							PlayerPrefs.SetInt("OppCountry2",14);
							break;
					}
				}
				else if(PlayerPrefs.GetInt("SelectedCountry")==13){
					// If the flip is 0, country 12 is the first opponent; if it is 1, the code
					// draws 14 or 15. This gives 12 half the time and 14 or 15 a quarter each.
					int randomfactor=Random.Range(0,2);
					if(randomfactor==0){
						PlayerPrefs.SetInt("OppCountry",12);
						PlayerPrefs.SetInt("OppCountry1",14);
						PlayerPrefs.SetInt("OppCountry2",15);
					}
					if(randomfactor==1){
						int oppCountry=Random.Range(14,16);
						PlayerPrefs.SetInt("OppCountry",oppCountry);
						switch(oppCountry)
						{
							case 14:
								PlayerPrefs.SetInt("OppCountry1",12);
								PlayerPrefs.SetInt("OppCountry2",15);
								break;
							case 15:
								PlayerPrefs.SetInt("OppCountry1",12);
								PlayerPrefs.SetInt("OppCountry2",14);
								break;
						}
					}
			   }
				else if(PlayerPrefs.GetInt("SelectedCountry")==14){
					// A flip of 0 draws 12 or 13 (a quarter each), and a flip of 1 fixes 15 as the
					// first opponent (half the time).
					int randomfactor=Random.Range(0,2);
					if(randomfactor==0){
						int oppCountry=Random.Range(12,14);
						PlayerPrefs.SetInt("OppCountry",oppCountry);
						switch(oppCountry)
						{
							case 12:
								PlayerPrefs.SetInt("OppCountry1",13);
								PlayerPrefs.SetInt("OppCountry2",15);
								break;
							case 13:
								PlayerPrefs.SetInt("OppCountry1",12);
								PlayerPrefs.SetInt("OppCountry2",15);
								break;
						}
					}
					if(randomfactor==1){
						PlayerPrefs.SetInt("OppCountry",15);
						PlayerPrefs.SetInt("OppCountry1",12);
						PlayerPrefs.SetInt("OppCountry2",13);
					}
			   }
				else{
					int oppCountry=Random.Range(12,15);
					PlayerPrefs.SetInt("OppCountry",oppCountry);
					switch(oppCountry)
					{
						case 12:
							PlayerPrefs.SetInt("OppCountry1",13);
							PlayerPrefs.SetInt("OppCountry2",14);
							break;
						case 13:
							PlayerPrefs.SetInt("OppCountry1",12);
							PlayerPrefs.SetInt("OppCountry2",14);
							break;
						case 14:
							PlayerPrefs.SetInt("OppCountry1",12);
							PlayerPrefs.SetInt("OppCountry2",13);
							break;
					}
			   }
			}
	}
	
	
	/// <summary>
	/// Nothing happens without a screen manager. In scene index 1 the screen manager swaps screens;
	/// any other scene loads MainMenu. GameOver becomes 2 either way.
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
		// Taps are ignored unless meState is Settled and a screen manager is set. Item names other
		// than Back and Next do nothing.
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
				// Next from scene index 1 leaves the keys written by Start untouched.
				if(Application.loadedLevel==1){
					PlayerPrefs.SetInt("Mode",1);
					_screenManager.LoadScreen("LoadingScreen1");
				}
	
				if(Application.loadedLevel==3){
					PlayerPrefs.SetInt("Mode",1);
					// OppCountry must be read before it is overwritten, or the opponent just
					// played would be lost. Example: with a draw of 14, 13, 15, this sets
					// secondOtherTeam1 to 14 and secondOtherTeam2 to 15, and the next opponent is
					// 13.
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
			
					// Runs for every match count in scene index 3, after any LoadScreen call above
					// it.
					TournamentControll.instances.SetGameStatus();
				}
			}
		}
	}
}
