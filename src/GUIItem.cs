using UnityEngine;

/// <summary>
/// An item of a screen: a tap hands it to the nearest GUIItemsManager up its hierarchy. Screens tell
/// items apart by name.
/// </summary>
public class GUIItem : MonoBehaviour
{
	protected virtual void OnMouseUpAsButton()
	{
		for(Transform t = transform; t != null; t = t.parent)
		{
			GUIItemsManager manager = t.gameObject.GetComponent<GUIItemsManager>();
			if(manager != null)
			{
				manager.OnSelectedEvent(this);
				return;
			}
		}
	}
}
