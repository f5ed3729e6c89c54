using UnityEngine;

/// <summary>
/// Empty ad screen with no behaviour yet.
/// </summary>
public class ShowAdd : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
}
