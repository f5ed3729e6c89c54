/*
 * Runs a four-team group screen for country indices 0 to 3, and it is used from two scenes. In
 * scene 1 it highlights the player's team and picks the order in which the other three will be
 * met. In scene 3 it fills a standings grid from TournamentControll.instances._currentCountry.
 * Data passes between scenes through the PlayerPrefs keys SelectedCountry, OppCountry,
 * OppCountry1, OppCountry2, Mode and GameOver, and through fields on the TournamentControll
 * singleton. Start runs once after Init, Update watches the Escape key, and OnSelectedEvent
 * handles the Back and Next items.
 */
using UnityEngine;

public class GroupAEvent : GUIItemsManager
{
	
	/// <summary>
	/// Row texts for the four teams: C1 to C4 match _currentCountry[0] to [3]. All four Mp texts
	/// receive the same _playerMatchCount, while the other columns show each team's own counters.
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
	/// Indexed by SelectedCountry, so it needs at least four entries. Only the chosen team's entry
	/// receives _tex; the others keep the texture they were given in the scene.
	/// </summary>
	public Transform[] _glowObject;
	public Texture2D _tex;
	
	
	// Use this for initialization
	void Start ()
	{
		Init();	
		// Set on every Start of this screen, in both scenes. The GroupB and GroupC screens do not
		// set it.
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds =  eEXTERNAL_BackGround_FullAds.Activate;	
		// A missing key reads as 0, so the first glow lights up. A value outside 0 to 3 matches no
		// case and nothing is highlighted.
		int selectedCountry = PlayerPrefs.GetInt("SelectedCountry");
		switch(selectedCountry)
		{
			case 0:
				_glowObject[0].transform.guiTexture.texture = _tex;	
			break;
			case 1:
				_glowObject[1].transform.guiTexture.texture = _tex;	
			break;
			case 2:
				_glowObject[2].transform.guiTexture.texture = _tex;	
			break;
			case 3:
				_glowObject[3].transform.guiTexture.texture = _tex;	
			break;
			
		}
		//Showing the point table of SELECTED LEAGUE 
		if(Application.loadedLevel == 3)
        {
			// Read once at Start. The table is a snapshot and is not refreshed while the screen
			// stays open.
			int playMatch = TournamentControll.instances._playerMatchCount;
			C1MpPoints.text = playMatch.ToString();
			C2MpPoints.text = playMatch.ToString();
			C3MpPoints.text = playMatch.ToString();
			C4MpPoints.text = playMatch.ToString();
			// The rows are wired to _currentCountry indices 0 to 3, so that array must hold at
			// least four entries in scene 3.
			C1WpPoints.text =  TournamentControll.instances._currentCountry[0]._winCount.ToString();
			C2WpPoints.text =  TournamentControll.instances._currentCountry[1]._winCount.ToString();
			C3WpPoints.text =  TournamentControll.instances._currentCountry[2]._winCount.ToString();
			C4WpPoints.text =  TournamentControll.instances._currentCountry[3]._winCount.ToString();
        	C1LpPoints.text =  TournamentControll.instances._currentCountry[0]._loseCount.ToString();
			C2LpPoints.text =  TournamentControll.instances._currentCountry[1]._loseCount.ToString();
			C3LpPoints.text =  TournamentControll.instances._currentCountry[2]._loseCount.ToString();
			C4LpPoints.text =  TournamentControll.instances._currentCountry[3]._loseCount.ToString();
		    C1PtsPoints.text =  TournamentControll.instances._currentCountry[0]._ptsPoint.ToString();
			C2PtsPoints.text =  TournamentControll.instances._currentCountry[1]._ptsPoint.ToString();
			C3PtsPoints.text =  TournamentControll.instances._currentCountry[2]._ptsPoint.ToString();
			C4PtsPoints.text =  TournamentControll.instances._currentCountry[3]._ptsPoint.ToString();
			C1GDpPoints.text =  TournamentControll.instances._currentCountry[0]._goalDiff.ToString();
			C2GDPoints.text =  TournamentControll.instances._currentCountry[1]._goalDiff.ToString();
			C3GDPoints.text =  TournamentControll.instances._currentCountry[2]._goalDiff.ToString();
			C4GDPoints.text =  TournamentControll.instances._currentCountry[3]._goalDiff.ToString();
		}
		
		
        //Opponent Team Selection based on selected team
        if (Application.loadedLevel == 1)
        {
            // For a SelectedCountry in 0 to 3, every branch stores the first opponent in
            // OppCountry. It stores the two remaining group members in OppCountry1 and OppCountry2
            // in ascending order, so the four keys together cover 0 to 3 once each.
            if (PlayerPrefs.GetInt("SelectedCountry") == 0)
            {
                // Integer Random.Range excludes its upper bound, so this yields 1, 2 or 3 with
                // equal chance. For example, 2 gives OppCountry 2, OppCountry1 1 and OppCountry2
                // 3.
                int randVal = Random.Range(1, 4);
                PlayerPrefs.SetInt("OppCountry", randVal);
                switch (randVal)
                {
                    case 1:
                        PlayerPrefs.SetInt("OppCountry1", 2);
                        PlayerPrefs.SetInt("OppCountry2", 3);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("OppCountry1", 1);
                        PlayerPrefs.SetInt("OppCountry2", 3);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("OppCountry1", 1);
                        PlayerPrefs.SetInt("OppCountry2", 2);
                        break;
					
                }
            }
            else if (PlayerPrefs.GetInt("SelectedCountry") == 1)
            {
                // This is a two-step draw. A 0 picks team 0 directly, while a 1 then picks 2 or 3,
                // so team 0 comes first half the time and teams 2 and 3 a quarter each.
                int randVal = Random.Range(0, 2);

                if (randVal == 0)
                {
                    PlayerPrefs.SetInt("OppCountry", 0);
                    PlayerPrefs.SetInt("OppCountry1", 2);
                    PlayerPrefs.SetInt("OppCountry2", 3);
                }

                if (randVal == 1)
                {
                    int randVal1 = Random.Range(2, 4);
                    PlayerPrefs.SetInt("OppCountry", randVal1);
                    switch (randVal1)
                    {
                       
                        case 2:
                            PlayerPrefs.SetInt("OppCountry1", 0);
                            PlayerPrefs.SetInt("OppCountry2", 3);
                            break;
                        case 3:
                            PlayerPrefs.SetInt("OppCountry1", 0);
                            PlayerPrefs.SetInt("OppCountry2", 2);
                            break;

                    }
                }

            }
            else if (PlayerPrefs.GetInt("SelectedCountry") == 2)
            {
                // This mirrors the branch above. Teams 0 and 1 each come first a quarter of the
                // time, and team 3 half the time.
                int randVal = Random.Range(0, 2);

                if (randVal == 0)
                {
                    int randVal1 = Random.Range(0, 2);
                    PlayerPrefs.SetInt("OppCountry", randVal1);
                    switch (randVal1)
                    {
                        case 0:
                            PlayerPrefs.SetInt("OppCountry1", 1);
                            PlayerPrefs.SetInt("OppCountry2", 3);
                            break;
                        case 1:
                            PlayerPrefs.SetInt("OppCountry1", 0);
                            PlayerPrefs.SetInt("OppCountry2", 3);
                            break;

                    }
                }

                if (randVal == 1)
                {
                    PlayerPrefs.SetInt("OppCountry", 3);
                    PlayerPrefs.SetInt("OppCountry1", 0);
                    PlayerPrefs.SetInt("OppCountry2", 1);
                }

            }
            else
            {
                // Reached for SelectedCountry 3 and also for any value other than 0, 1 or 2. It
                // always draws 0, 1 or 2 with equal chance.
                int randVal = Random.Range(0, 3);
                PlayerPrefs.SetInt("OppCountry", randVal);
                switch (randVal)
                {
                    case 0:
                        PlayerPrefs.SetInt("OppCountry1", 1);
                        PlayerPrefs.SetInt("OppCountry2", 2);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("OppCountry1", 0);
                        PlayerPrefs.SetInt("OppCountry2", 2);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("OppCountry1", 0);
                        PlayerPrefs.SetInt("OppCountry2", 1);
                        break;

                }
            }
        }
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Unlike OnSelectedEvent, this does not check meState, so Escape acts before the manager
		// is Settled. When _screenManager is null the key is ignored.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(_screenManager != null)
			{
				//Loading Different Levels when user press the double_back button
				if(Application.loadedLevel == 1)
					_screenManager.LoadScreen("NewMainMenuScreen11");
				else
					Application.LoadLevel("MainMenu");
				
				// GameOver is set to 2 after the load request on both paths, exactly as the Back
				// item does.
				PlayerPrefs.SetInt("GameOver", 2);
			}
		}
		
	}

	
	
	public override void OnSelectedEvent(GUIItem item)
	{
		// Selections are ignored until the manager state is Settled, and also whenever
		// _screenManager is null.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(_screenManager != null)
			{
				switch(item.name)
				{	
					//Loading Different Levels when user press the Back button
					case "Back":
						if(Application.loadedLevel == 1)
							_screenManager.LoadScreen("NewMainMenuScreen11");
						else
							Application.LoadLevel("MainMenu");
						PlayerPrefs.SetInt("GameOver",2);
						break;
					
					//Select LoadingScreen1 if the LevelLoaded is Cup Event.
					case "Next":
					 	// The two scene checks are separate ifs, but only one can match the
					 	// current scene. In any other scene, Next does nothing.
					 	if(Application.loadedLevel == 1)
						{
							PlayerPrefs.SetInt("Mode",1);			
							_screenManager.LoadScreen("LoadingScreen1");
						}
					    if (Application.loadedLevel == 3)
						{	
							PlayerPrefs.SetInt("Mode", 1);
							// Order matters here: OppCountry is copied into secondOtherTeam1
							// before it is overwritten with OppCountry1. Take the scene-1 example
							// of OppCountry 2, OppCountry1 1 and OppCountry2 3. After the first
							// match, secondOtherTeam1 is 2, secondOtherTeam2 is 3, and the next
							// opponent becomes 1.
							if (TournamentControll.instances._playerMatchCount == 1)
							{
								TournamentControll.instances.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
								TournamentControll.instances.secondOtherTeam2 = PlayerPrefs.GetInt("OppCountry2");
								PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry1"));
								_screenManager.LoadScreen("MainMenuScreen1");
							}
							else if(TournamentControll.instances._playerMatchCount == 2)
							{
								// Continuing the example, if the keys are otherwise unchanged,
								// OppCountry now holds 1. So secondOtherTeam1 becomes 1,
								// secondOtherTeam2 takes _firstTimeOppTeam, and the next opponent
								// becomes 3 from OppCountry2.
								TournamentControll.instances.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
								TournamentControll.instances.secondOtherTeam2 = TournamentControll.instances._firstTimeOppTeam;
								PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry2"));
								_screenManager.LoadScreen("MainMenuScreen1");
							}
							// Called for every Next in scene 3, including match counts other than
							// 1 or 2, for which no screen is loaded here.
							TournamentControll.instances.SetGameStatus();
						}
						break;
				}
			}	
		}
	}
	
}
