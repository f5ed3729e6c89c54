using UnityEngine;
using System.Collections;

/// <summary>
/// Base of every screen. Init plays the MenuItemEntryAnim of its items and settles the screen once
/// all have ended; the ScreenManager's Exit plays the MenuItemExitAnim ones. Both end in a later
/// frame than the one that started them. An item hidden meanwhile holds up neither; a second Exit
/// while one plays is ignored, and an entry cut short by Exit does not settle the screen. No
/// Awake, Start or Update here: the screens declare their own.
/// </summary>
public class GUIItemsManager : MonoBehaviour
{
	[HideInInspector]
	public eGUI_ITEMS_MANAGER_STATE meState;
	
	/// <summary>
	/// The ScreenManager that shows this screen; null when none does.
	/// </summary>
	[HideInInspector]
	public ScreenManager _screenManager;
	
	private GameObject mDestroyAfterExit;
	
	public void Init()
	{
		meState = eGUI_ITEMS_MANAGER_STATE.Entry;
		StartCoroutine("PlayItemAnims");
	}
	
	/// <summary>
	/// Plays the exit, then calls OnExitAnimationCompleted and destroys pDestroyAfter.
	/// </summary>
	public void Exit(GameObject pDestroyAfter)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Exit)
			return;
		meState = eGUI_ITEMS_MANAGER_STATE.Exit;
		mDestroyAfterExit = pDestroyAfter;
		StartCoroutine("PlayItemAnims");
	}
	
	IEnumerator PlayItemAnims()
	{
		bool entry = meState == eGUI_ITEMS_MANAGER_STATE.Entry;
		MenuItemAnim[] anims = entry ? (MenuItemAnim[])GetComponentsInChildren<MenuItemEntryAnim>() : GetComponentsInChildren<MenuItemExitAnim>();
		foreach(MenuItemAnim anim in anims)
			anim.Play();
		
		do
		{
			yield return null;
		}
		while(System.Array.Exists(anims, anim => anim.IsPlaying()));
		
		if(entry && meState != eGUI_ITEMS_MANAGER_STATE.Entry)
			yield break;
		
		if(entry)
		{
			meState = eGUI_ITEMS_MANAGER_STATE.Settled;
			OnEntryAnimationCompleted();
		}
		else
		{
			OnExitAnimationCompleted();
			Destroy(mDestroyAfterExit);
		}
	}
	
	public virtual void OnSelectedEvent(GUIItem item)
	{
	}
	
	public virtual void OnEntryAnimationCompleted()
	{
	}
	
	public virtual void OnExitAnimationCompleted()
	{
	}
}
