using UnityEngine;

/// <summary>
/// Shows one screen at a time, made from the prefab of that name among _screens; the first is shown
/// on Start.
/// </summary>
public class ScreenManager : MonoBehaviour
{
	public GameObject[] _screens;
	
	private GUIItemsManager mCurrentScreen;
	
	void Start()
	{
		LoadScreen(_screens[0].name);
	}
	
	/// <summary>
	/// The current screen exits and is destroyed; the new one is created as this object's child,
	/// named exactly pName. An unknown name is logged and changes nothing.
	/// </summary>
	public void LoadScreen(string pName)
	{
		GameObject prefab = null;
		foreach(GameObject screen in _screens)
		{
			if(screen.name == pName)
				prefab = screen;
		}
		
		if(prefab == null)
		{
			Debug.Log("ScreenManager: no screen named " + pName);
			return;
		}
		
		if(mCurrentScreen != null)
			mCurrentScreen.Exit(mCurrentScreen.gameObject);
		
		GameObject screenObj = Instantiate(prefab) as GameObject;
		screenObj.name = pName;
		screenObj.transform.parent = transform;
		mCurrentScreen = screenObj.GetComponent<GUIItemsManager>();
		mCurrentScreen._screenManager = this;
	}
	
	/// <summary>
	/// The current screen exits, then this manager's object is destroyed.
	/// </summary>
	public void closeScreenManager()
	{
		if(mCurrentScreen != null)
			mCurrentScreen.Exit(gameObject);
		else
			Destroy(gameObject);
	}
}
