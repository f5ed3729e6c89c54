using UnityEngine;

/// <summary>
/// Failure screen that returns to the MainMenu scene after two seconds.
/// </summary>
public class FailedEvent : GUIItemsManager {
	
	float mtime;
	// Use this for initialization
	void Start () {
		
		Init();
		mtime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Once the condition holds, LoadLevel is called again every frame until the scene changes.
		if((Time.time - mtime) > 2.0f)
		{
			Application.LoadLevel("MainMenu");
		}
	}
}
