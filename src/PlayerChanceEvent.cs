/*
 * Pop-up that decides whose turn comes next by setting flags on shared singletons once its exit
 * animation finishes. When the entry animation completes, it closes the screen manager at once,
 * which leads to the exit. The main screen manager is looked up only before the first main-menu
 * call.
 */
using UnityEngine;

public class PlayerChanceEvent : GUIItemsManager {

	public bool _aichnace;
	GameObject mMainScreenManager;
	ScreenManager screen;
	
	// Use this for initialization
	void Start () 
	{
		Init ();
		// The lookup is skipped once the first-time flag is set, so mMainScreenManager stays null
		// then.
		if(!TournamentControll.instances._firstTimeMainmenucall)
			{
				mMainScreenManager = GameObject.Find ("GameScreenManager");
				screen = mMainScreenManager.GetComponent<ScreenManager>();
			}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public override void OnEntryAnimationCompleted ()
	{
		_screenManager.closeScreenManager ();
	}

	public override void OnExitAnimationCompleted ()
	{
		// True hands the turn to the AI; false gives it to the player.
		if(_aichnace)
		{
			GameManaging.instance._aichance = true;
			GameManaging.instance._throwAi = true;
			
		}
		else
		{
			GameManaging.instance._playerChance = true;
			FlickHandlerScript.instance.startflick = false;
			TournamentControll.instances._afterPopOver = false;
		}
		// This is non-null only if Start found it, so the flag is set just once.
		if(mMainScreenManager != null)
			TournamentControll.instances._firstTimeMainmenucall = true;

	

	}
}
