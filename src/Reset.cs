/*
 * Sets itself as the static instance in Awake, then resets the stored match count to zero on
 * Start.
 */
using UnityEngine;

public class Reset : MonoBehaviour 
{

	public AudioSource _audio;
	public static Reset instances ; 
	public ScreenManager _screenManager;
	void Awake ()
	{
		instances = this;	
	}
	// Use this for initialization
	void Start () 
	{
		PlayerPrefs.SetInt ("_playerMatchCount",0);
	}
	

}
