/*
 * Starts the inherited scrolling and opens one fixed web address whenever any item is selected.
 */
using UnityEngine;

public class ScrollMenuItemManager : ScrollAndPaging {

	// Use this for initialization
	private void Start () {
		InitScroll();
	}
	
	public override void OnSelectedEvent(GUIItem item) 
	{
		Application.OpenURL("http://www.google.com");
	}
	
}
