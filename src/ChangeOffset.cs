/*
 * Scrolls this object's main texture offset at a set speed on each axis. When an axis's offset
 * passes its limit, that axis's start time is reset so the scroll repeats. Pausing and resuming
 * turn the component off and on.
 */
using UnityEngine;

public class ChangeOffset : MonoBehaviour {
	
	public float scrollSpeedX ;
	public float scrollSpeedY ;
	private float offsetX;
	private float offsetY;
	
	private float currentTimeX;
	private float currentTimeY;
	
	public float _timeLimitX;
	public float _timeLimitY;
	
	public bool _cloud;
	public float mdelaytime;
	// Use this for initialization
	void Start () {
		currentTimeX = 0.0f;
		currentTimeY = 0.0f;
		renderer.material.mainTextureOffset = new Vector2 ( 0 , 0 );
		currentTimeX = Time.time;
		currentTimeY = Time.time;
		mdelaytime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The offset grows linearly with time: with scrollSpeedX 0.2 and 3 s since currentTimeX,
		// offsetX is 0.6.
		offsetX = (Time.time-currentTimeX) * scrollSpeedX;
		offsetY = (Time.time-currentTimeY) * scrollSpeedY;
		renderer.material.mainTextureOffset = new Vector2 (offsetX , offsetY );
		// A negative X limit is tested from below, so a leftward X scroll also restarts.
		if(_timeLimitX >= 0)
		{
			if(offsetX > _timeLimitX)
			{
				currentTimeX = Time.time;
			}
		}
		else
		{
			if(offsetX < _timeLimitX)
			{
				currentTimeX = Time.time;
			}
		}
		
		if(offsetY > _timeLimitY)
		{
			currentTimeY = Time.time;
		}
	}
	public void GamePaused()
	{
		this.enabled = false;
	}
	public void GameResume()
	{
		this.enabled = true;
	}
}
