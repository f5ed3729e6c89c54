/*
 * Runs the inherited Init on Start and holds a public GUIText array.
 */
using UnityEngine;

public class TableHandler : GUIItemsManager {

	public GUIText[] _text;

	void Start ()
	{
		Init ();
	}
	
	void Update () 
	{
	
	}
}
