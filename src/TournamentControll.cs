using UnityEngine;

/// <summary>
/// The tournament's state: the player's team and match count, the group standings and the knockout
/// bracket. Team values are indices 0 to 31, as SelectedCountry.
/// </summary>
public class TournamentControll : MonoBehaviour {
	
	public static TournamentControll instances;
	
	public int _playerMatchCount;
	public int _playerTeam;
	public int _firstTimeOppTeam;
	public int secondOtherTeam1;
	public int secondOtherTeam2;
	
	public Texture2D[] _teamFlag = new Texture2D[32];
	public CountryStatus[] _currentCountry = new CountryStatus[32];
	
	public int[] _qualifyQTeamName = new int[8];
	public int[] _quaSfTeamName = new int[4];
	public int[] _finalTeam = new int[2];
	
	public bool _myTeamqualify;
	public bool _semifinalQualify;
	public bool _finalQualify;
	public bool _finalWin;
	public bool _firstTimeMainmenucall;
	public bool _afterPopOver;
	
	void Awake()
	{
		instances = this;
		for(int i = 0; i < _currentCountry.Length; i++)
			_currentCountry[i] = new CountryStatus();
	}
	
	void Start()
	{
		// Reset clears the match count at startup; OppCountry is the first opponent the group screen
		// drew in scene 1.
		_playerMatchCount = PlayerPrefs.GetInt("_playerMatchCount");
		_playerTeam = PlayerPrefs.GetInt("SelectedCountry");
		_firstTimeOppTeam = PlayerPrefs.GetInt("OppCountry");
	}
	
	public void SetGameStatus()
	{
		PlayerPrefs.SetInt("_playerMatchCount", _playerMatchCount);
	}
}
