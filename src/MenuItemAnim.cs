using UnityEngine;

/// <summary>
/// Scales its item from _StartScale to _EndScale over a short fixed time when its screen plays it,
/// which the screen polls.
/// </summary>
public class MenuItemAnim : MonoBehaviour
{
	public Vector2 _StartScale = new Vector2(1, 1);
	public Vector2 _EndScale = new Vector2(1, 1);
	
	private const float Duration = 0.25f;
	private bool mPlaying;
	private float mTime;
	
	public void Play()
	{
		mPlaying = true;
		mTime = 0;
		transform.localScale = new Vector3(_StartScale.x, _StartScale.y, transform.localScale.z);
	}
	
	/// <summary>
	/// True while started and not ended, unless its item is hidden.
	/// </summary>
	public bool IsPlaying()
	{
		return mPlaying && gameObject.activeInHierarchy;
	}
	
	void Update()
	{
		if(!mPlaying)
			return;
		
		mTime += Time.deltaTime;
		float t = mTime / Duration;
		transform.localScale = new Vector3(Mathf.Lerp(_StartScale.x, _EndScale.x, t), Mathf.Lerp(_StartScale.y, _EndScale.y, t), transform.localScale.z);
		
		if(mTime >= Duration)
			mPlaying = false;
	}
}
