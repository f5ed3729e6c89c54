using UnityEngine;

/// <summary>
/// A button: shows _texSelectedState while pressed and _texNormalState when released. A disabled
/// button hands no tap on.
/// </summary>
public class GUIItemButton : GUIItem
{
	public Texture2D _texNormalState;
	public Texture2D _texSelectedState;
	
	private bool mDisabled;
	
	public void setDisabled(bool pDisabled)
	{
		mDisabled = pDisabled;
	}
	
	void OnMouseDown()
	{
		if(!mDisabled)
			guiTexture.texture = _texSelectedState;
	}
	
	void OnMouseUp()
	{
		if(!mDisabled)
			guiTexture.texture = _texNormalState;
	}
	
	protected override void OnMouseUpAsButton()
	{
		if(!mDisabled)
			base.OnMouseUpAsButton();
	}
}
