using UnityEngine;

/// <summary>
/// Empty loading screen with no behaviour yet.
/// </summary>
public class RLoadingGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
