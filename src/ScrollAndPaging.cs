using UnityEngine;

/// <summary>
/// A screen that a horizontal drag scrolls: the object moves by the drag as a fraction of the screen
/// width and, on release, settles on the nearest whole page. While it moves it is not Settled, so a
/// drag is not a pick.
/// </summary>
public class ScrollAndPaging : GUIItemsManager
{
	private float mFirstPageX;
	private float mDownMouseX;
	private float mDownPositionX;
	
	public void InitScroll()
	{
		Init();
		mFirstPageX = transform.position.x;
	}
	
	void OnMouseDown()
	{
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		
		meState = eGUI_ITEMS_MANAGER_STATE.Moving;
		mDownMouseX = Input.mousePosition.x;
		mDownPositionX = transform.position.x;
	}
	
	void OnMouseDrag()
	{
		if(meState != eGUI_ITEMS_MANAGER_STATE.Moving)
			return;
		
		Vector3 position = transform.position;
		position.x = mDownPositionX + (Input.mousePosition.x - mDownMouseX) / Screen.width;
		transform.position = position;
	}
	
	void OnMouseUp()
	{
		if(meState != eGUI_ITEMS_MANAGER_STATE.Moving)
			return;
		
		Vector3 position = transform.position;
		position.x = mFirstPageX + Mathf.Round(position.x - mFirstPageX);
		transform.position = position;
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
	}
}
