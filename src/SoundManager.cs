/*
 * Lazy singleton: the first Instance read creates a GameObject holding the implementation, and its
 * destroy callback clears the cached reference so the next read builds a new one.
 */
using UnityEngine;

public class SoundManager
{
	private static SoundManagerImplementation mInstance = null;
	
	public static SoundManagerImplementation Instance
	{
		get
		{
			if(mInstance == null)
			{
				GameObject go = new GameObject();
				
				go.name = "SoundManagerImplementation";
				
				mInstance = go.AddComponent<SoundManagerImplementation>();
				
				mInstance._DestroyCallBack += OnDestroyCallBack;
			}
			
			return mInstance;
		}
	}
	
	private static void OnDestroyCallBack()
	{
		mInstance = null;
	}
}
