/*
 * Pop-up that closes its screen manager once, about a second after Start, or sooner when Back is
 * selected.
 */
using UnityEngine;

public class SelectionPopUp : GUIItemsManager 
{
	private float mtime;
	private bool _one;


	void Start ()
	{
		Init ();
		mtime = Time.time;

	}

	void Update ()
	{
		// The _one guard stops the close from repeating on later frames.
		if(Time.time - mtime > 1 && !_one)
		{
			_screenManager.closeScreenManager ();
			_one = true;
		}

	}




	public override void OnSelectedEvent (GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if(item.name == "Back")
			{
				_screenManager.closeScreenManager ();
			}

		}
	}
	
}
