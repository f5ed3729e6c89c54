/// <summary>
/// One team's standing in its group, as the group screens show it.
/// </summary>
[System.Serializable]
public class CountryStatus
{
	public int _winCount;
	public int _loseCount;
	public int _goalDiff;
	public int _ptsPoint;
}
