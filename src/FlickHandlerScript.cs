using UnityEngine;

/// <summary>
/// The player's flick input. PlayerChanceEvent clears startflick when the player's turn is armed;
/// EventManaging pauses and resumes it, pausing disables it.
/// </summary>
public class FlickHandlerScript : MonoBehaviour {
	
	public static FlickHandlerScript instance;
	public bool startflick;
	
	void Awake()
	{
		instance = this;
	}
	
	public void Pause()
	{
		this.enabled = false;
	}
	public void Resume()
	{
		this.enabled = true;
	}
}
