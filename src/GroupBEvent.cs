/*
 * Runs a four-team group screen for country indices 4 to 7, and it is used from two scenes. In
 * scene 1 it highlights the player's team and picks the order in which the other three will be
 * met. In scene 3 it fills a standings grid from TournamentControll.instances._currentCountry[4]
 * to [7]. State moves between scenes through the PlayerPrefs keys SelectedCountry, OppCountry,
 * OppCountry1, OppCountry2, Mode and GameOver, and through fields on the TournamentControll
 * singleton. Start runs once after Init, Update watches the Escape key, and OnSelectedEvent
 * handles the Back and Next items.
 */
using UnityEngine;

public class GroupBEvent : GUIItemsManager
{
	
	/// <summary>
	/// Row texts for the four teams: C1 to C4 match _currentCountry[4] to [7]. All four Mp texts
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
	/// Indexed by SelectedCountry minus 4, so it needs at least four entries. Only the chosen
	/// team's entry receives _tex.
	/// </summary>
	public Transform[] _glowObject;
	public Texture2D _tex;
	
	
	// Use this for initialization
	void Start ()
	{
		Init();	
		// A missing key reads as 0, which matches no case here, so nothing is highlighted. The
		// same holds for any value outside 4 to 7.
		int selectedCountry = PlayerPrefs.GetInt("SelectedCountry");
		switch(selectedCountry)
		{
			case 4:
				_glowObject[0].transform.guiTexture.texture = _tex;	
			break;
			case 5:
				_glowObject[1].transform.guiTexture.texture = _tex;	
			break;
			case 6:
				_glowObject[2].transform.guiTexture.texture = _tex;	
			break;
			case 7:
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
			// The rows are wired to _currentCountry indices 4 to 7, so that array must hold at
			// least eight entries in scene 3.
			C1WpPoints.text =  TournamentControll.instances._currentCountry[4]._winCount.ToString();
			C2WpPoints.text =  TournamentControll.instances._currentCountry[5]._winCount.ToString();
			C3WpPoints.text =  TournamentControll.instances._currentCountry[6]._winCount.ToString();
			C4WpPoints.text =  TournamentControll.instances._currentCountry[7]._winCount.ToString();
        	C1LpPoints.text =  TournamentControll.instances._currentCountry[4]._loseCount.ToString();
			C2LpPoints.text =  TournamentControll.instances._currentCountry[5]._loseCount.ToString();
			C3LpPoints.text =  TournamentControll.instances._currentCountry[6]._loseCount.ToString();
			C4LpPoints.text =  TournamentControll.instances._currentCountry[7]._loseCount.ToString();
		    C1PtsPoints.text =  TournamentControll.instances._currentCountry[4]._ptsPoint.ToString();
			C2PtsPoints.text =  TournamentControll.instances._currentCountry[5]._ptsPoint.ToString();
			C3PtsPoints.text =  TournamentControll.instances._currentCountry[6]._ptsPoint.ToString();
			C4PtsPoints.text =  TournamentControll.instances._currentCountry[7]._ptsPoint.ToString();
			C1GDpPoints.text =  TournamentControll.instances._currentCountry[4]._goalDiff.ToString();
			C2GDPoints.text =  TournamentControll.instances._currentCountry[5]._goalDiff.ToString();
			C3GDPoints.text =  TournamentControll.instances._currentCountry[6]._goalDiff.ToString();
			C4GDPoints.text =  TournamentControll.instances._currentCountry[7]._goalDiff.ToString();
		}

        //Opponent Team Selection based on selected team
        if (Application.loadedLevel == 1)
        {
            // For a SelectedCountry in 4 to 7, every branch stores the first opponent in
            // OppCountry. It stores the two remaining group members in OppCountry1 and OppCountry2
            // in ascending order, so the four keys together cover 4 to 7 once each.
            if (PlayerPrefs.GetInt("SelectedCountry") == 4)
            {
                // Integer Random.Range excludes its upper bound, so this yields 5, 6 or 7 with
                // equal chance. For example, 6 gives OppCountry 6, OppCountry1 5 and OppCountry2
                // 7.
                int randVal = Random.Range(5, 8);
                PlayerPrefs.SetInt("OppCountry", randVal);
                switch (randVal)
                {
                    case 5:
                        PlayerPrefs.SetInt("OppCountry1", 6);
                        PlayerPrefs.SetInt("OppCountry2", 7);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("OppCountry1", 5);
                        PlayerPrefs.SetInt("OppCountry2", 7);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("OppCountry1", 5);
                        PlayerPrefs.SetInt("OppCountry2", 6);
                        break;
					
                }
            }
            else if (PlayerPrefs.GetInt("SelectedCountry") == 5)
            {
                // This is a two-step draw. A 0 picks team 4 directly, while a 1 then picks 6 or 7,
                // so team 4 comes first half the time and teams 6 and 7 a quarter each.
                int randVal = Random.Range(0, 2);

                if (randVal == 0)
                {
                    PlayerPrefs.SetInt("OppCountry", 4);
                    PlayerPrefs.SetInt("OppCountry1", 6);
                    PlayerPrefs.SetInt("OppCountry2", 7);
                }

                if (randVal == 1)
                {
                    int randVal1 = Random.Range(6, 8);
                    PlayerPrefs.SetInt("OppCountry", randVal1);
                    switch (randVal1)
                    {
                       
                        case 6:
                            PlayerPrefs.SetInt("OppCountry1", 4);
                            PlayerPrefs.SetInt("OppCountry2", 7);
                            break;
                        case 7:
                            PlayerPrefs.SetInt("OppCountry1", 4);
                            PlayerPrefs.SetInt("OppCountry2", 6);
                            break;

                    }
                }

            }
            else if (PlayerPrefs.GetInt("SelectedCountry") == 6)
            {
                // This mirrors the branch above. Teams 4 and 5 each come first a quarter of the
                // time, and team 7 half the time.
                int randVal = Random.Range(0, 2);

                if (randVal == 0)
                {
                    int randVal1 = Random.Range(4, 6);
                    PlayerPrefs.SetInt("OppCountry", randVal1);
                    switch (randVal1)
                    {
                        case 4:
                            PlayerPrefs.SetInt("OppCountry1", 5);
                            PlayerPrefs.SetInt("OppCountry2", 7);
                            break;
                        case 5:
                            PlayerPrefs.SetInt("OppCountry1", 4);
                            PlayerPrefs.SetInt("OppCountry2", 7);
                            break;

                    }
                }

                if (randVal == 1)
                {
                    PlayerPrefs.SetInt("OppCountry", 7);
                    PlayerPrefs.SetInt("OppCountry1", 4);
                    PlayerPrefs.SetInt("OppCountry2", 5);
                }

            }
            else
            {
                // Reached for SelectedCountry 7 and also for any value other than 4, 5 or 6,
                // including a missing key that reads as 0. It always draws 4, 5 or 6 with equal
                // chance.
                int randVal = Random.Range(4, 7);
                PlayerPrefs.SetInt("OppCountry", randVal);
                switch (randVal)
                {
                    case 4:
                        PlayerPrefs.SetInt("OppCountry1", 5);
                        PlayerPrefs.SetInt("OppCountry2", 6);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("OppCountry1", 4);
                        PlayerPrefs.SetInt("OppCountry2", 6);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("OppCountry1", 4);
                        PlayerPrefs.SetInt("OppCountry2", 5);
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
					
					// Select LoadingScreen1 if the LevelLoaded is Cup Event.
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
							// of OppCountry 6, OppCountry1 5 and OppCountry2 7. After the first
							// match, secondOtherTeam1 is 6, secondOtherTeam2 is 7, and the next
							// opponent becomes 5.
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
								// OppCountry now holds 5. So secondOtherTeam1 becomes 5,
								// secondOtherTeam2 takes _firstTimeOppTeam, and the next opponent
								// becomes 7 from OppCountry2.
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
