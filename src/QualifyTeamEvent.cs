/*
 * Shows the tournament bracket from the shared TournamentControll.instances and moves the player
 * on to the next match. Start fills flag textures for the eight quarter-final teams and, depending
 * on the stage flags, for the semi-finalists, the finalists and the winner. On "Next", or in
 * Update once _quat is true and _delay seconds have passed since Start, the code finds the
 * player's opponent. It saves that opponent as "OppCountry", loads "MainMenuScreen1" and calls
 * SetGameStatus. Both paths repeat the same lookup and run only in scene index 3.
 */
using UnityEngine;

public class QualifyTeamEvent : GUIItemsManager {
	
	public GUITexture[] _qTeam;
	public GUITexture[] _sTeam;
	public GUITexture[] _fiTeam;
	
	public GUIText[] _team;
	public GUIText[] _semiTeam;
	public GUIText[] _finalTeam;
	public GUIText _finalWinTeam;
	public GUITexture _finalWinTeamImage;
	/// <summary>
	/// Holds Time.time from when Start ran; Update measures _delay from it.
	/// </summary>
	private float mtime;

	public float _delay;
	public bool _quat;
	
	// Use this for initialization
	void Start () {
		
		Init();
		
		mtime = Time.time ;
		
		// Flags are looked up by team id in _teamFlag, so _qTeam needs eight entries, _sTeam four
		// and _fiTeam two.
		for(int i = 0 ; i < 8 ; i++)
		{
			_qTeam[i].texture = TournamentControll.instances._teamFlag[TournamentControll.instances._qualifyQTeamName[i]];
		}
		
		// Each stage flag fills its rows on its own, and later blocks write the same _sTeam
		// textures again.
		if(TournamentControll.instances._semifinalQualify)
		{
			for(int i= 0 ; i < 4 ; i++)
			{
				_sTeam[i].texture = TournamentControll.instances._teamFlag[TournamentControll.instances._quaSfTeamName[i]];
			}
		}
		// The final and win stages both fill the semi-final row, whether or not _semifinalQualify
		// is set.
		if(TournamentControll.instances._finalQualify)
		{
			for(int i= 0 ; i < 4 ; i++)
			{
				_sTeam[i].texture = TournamentControll.instances._teamFlag[TournamentControll.instances._quaSfTeamName[i]];
			}
			
			for(int i= 0 ; i < 2 ; i++)
			{
				_fiTeam[i].texture = TournamentControll.instances._teamFlag[TournamentControll.instances._finalTeam[i]];
			}
		}
		
		if(TournamentControll.instances._finalWin)
		{
			for(int i= 0 ; i < 4 ; i++)
			{
				_sTeam[i].texture = TournamentControll.instances._teamFlag[TournamentControll.instances._quaSfTeamName[i]];
			}
			
			for(int i= 0 ; i < 2 ; i++)
			{
				_fiTeam[i].texture = TournamentControll.instances._teamFlag[TournamentControll.instances._finalTeam[i]];
			}
			// The winner image shows the player's own team flag.
			_finalWinTeamImage.texture =TournamentControll.instances._teamFlag[TournamentControll.instances._playerTeam];
		}
		// Cleared here, so the automatic advance in Update happens only if _quat is set true after
		// Start.
		_quat = false;
	}
	
	void Update()
	{
		// For example, with _delay 3 and Start at 10 seconds, the first frame after 13 seconds
		// with _quat true advances. Clearing _quat first makes this fire once.
		if(_quat && Time.time -mtime >  _delay)
		{
			_quat = false;
			// Application.loadedLevel is the build index of the running scene. In any other scene
			// the timed advance does nothing but clear _quat.
			if(Application.loadedLevel == 3)
			{
				// Matches pair slots 0-1, 2-3, 4-5 and 6-7, and the opponent is the other slot of
				// the pair holding _playerTeam; for example, a player in slot 5 plays slot 4. If
				// slots 0 to 6 all fail to match, slot 6 is taken, as for a player in slot 7. The
				// stage flags are tested in order, so _myTeamqualify wins over the semi-final and
				// final flags.
				if(TournamentControll.instances._myTeamqualify)
				{
					if(TournamentControll.instances._qualifyQTeamName[0] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[1]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[1] ==  TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[0]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[2] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[3]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[3] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[2]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[4] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[5]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[5] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[4]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[6] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[7]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[6]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
				}
				else if(TournamentControll.instances._semifinalQualify)
				{
					
					if(TournamentControll.instances._quaSfTeamName[0] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._quaSfTeamName[1]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._quaSfTeamName[1] ==  TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._quaSfTeamName[0]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._quaSfTeamName[2] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._quaSfTeamName[3]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._quaSfTeamName[2]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
				}
				else if(TournamentControll.instances._finalQualify)
				{
					
					if(TournamentControll.instances._finalTeam[0] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._finalTeam[1]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else
					{				
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._finalTeam[0]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
				}
				// Runs inside the scene 3 check even when no stage flag is set and no screen was
				// loaded.
				TournamentControll.instances.SetGameStatus();
			}
		}
	}
	
	/// <summary>
	/// Button presses count only when the manager is settled and has a screen manager.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{			
			// Loads the whole MainMenu scene rather than a screen of this manager.
			if(item.name == "Back")
			{
				Application.LoadLevel("MainMenu");
			}
			// Same opponent lookup and SetGameStatus call as the timed path in Update, started
			// here by the button.
			if(item.name == "Next" && Application.loadedLevel == 3)
			{
				
				
				if(TournamentControll.instances._myTeamqualify)
				{
					if(TournamentControll.instances._qualifyQTeamName[0] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[1]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[1] ==  TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[0]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[2] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[3]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[3] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[2]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[4] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[5]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[5] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[4]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._qualifyQTeamName[6] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[7]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._qualifyQTeamName[6]);
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
				}
				else if(TournamentControll.instances._semifinalQualify)
				{
					
					if(TournamentControll.instances._quaSfTeamName[0] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._quaSfTeamName[1]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._quaSfTeamName[1] ==  TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._quaSfTeamName[0]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else if(TournamentControll.instances._quaSfTeamName[2] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._quaSfTeamName[3]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._quaSfTeamName[2]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
				}
				else if(TournamentControll.instances._finalQualify)
				{
					
					if(TournamentControll.instances._finalTeam[0] == TournamentControll.instances._playerTeam)
					{
						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._finalTeam[1]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
					else
					{				

						PlayerPrefs.SetInt("OppCountry",TournamentControll.instances._finalTeam[0]);
						
						_screenManager.LoadScreen ("MainMenuScreen1");
					}
				}
				TournamentControll.instances.SetGameStatus();
			}
		}
	}
}
