using UnityEngine;

/// <summary>
/// A part of the match that EventManaging pauses and resumes; pausing disables it, like
/// ChangeOffset.GamePaused.
/// </summary>
public class GoalkeeperScript : MonoBehaviour {
	
	public void Pause()
	{
		this.enabled = false;
	}
	public void Resume()
	{
		this.enabled = true;
	}
}
