using UnityEngine;

/// <summary>
/// A part of the match that EventManaging pauses and resumes; pausing disables it, like
/// ChangeOffset.GamePaused.
/// </summary>
public class TargetMomScript : MonoBehaviour {
	
	public void OnGamePause()
	{
		this.enabled = false;
	}
	public void OnGameResume()
	{
		this.enabled = true;
	}
}
