/*
 * Requests hidden banner ads every frame and, once _delay seconds pass after Start, loads
 * BeatTheClock_Main_Scene or MainMenu according to restart, recording Restart as 1 or 0.
 */
using UnityEngine;

public class Loading1 : GUIItemsManager {
	
	public float _delay;
	private float mtime;
	public bool restart;
	// Use this for initialization
	void Start () {
		Init();
		mtime=Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		
		ExternalInterfaceHandler.Instance.SendRequest(
			eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,
			string.Empty, 
			null
			);
		
		if((Time.time-mtime)>_delay){
			
			if(restart){
				Application.LoadLevel("BeatTheClock_Main_Scene");
				PlayerPrefs.SetInt("Restart",1);
			}
			
			
			if(!restart){
				Application.LoadLevel("MainMenu");
				PlayerPrefs.SetInt("Restart",0);
			}
			
			
			
		}
	}
}
