/*
 * Drives the _WaveSpeed shader value of four flag materials: Start and Resume apply the stored
 * speeds by index, and Pause sets all four to zero. Both arrays need at least four entries.
 */
using UnityEngine;

public class FlagStates : MonoBehaviour {
	
	public Material[] _flagmat;
	public float[] _waveSpeed;
	// Use this for initialization
	void Start () 
	{
		_flagmat[0].SetFloat("_WaveSpeed",_waveSpeed[0]);
		_flagmat[1].SetFloat("_WaveSpeed",_waveSpeed[1]);
		_flagmat[2].SetFloat("_WaveSpeed",_waveSpeed[2]);
		_flagmat[3].SetFloat("_WaveSpeed",_waveSpeed[3]);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void Pause()
	{
		// Zero stops the wave, while _waveSpeed keeps the values that Resume restores.
		_flagmat[0].SetFloat("_WaveSpeed",0);
		_flagmat[1].SetFloat("_WaveSpeed",0);
		_flagmat[2].SetFloat("_WaveSpeed",0);
		_flagmat[3].SetFloat("_WaveSpeed",0);
	}
	
	public void Resume()
	{
		_flagmat[0].SetFloat("_WaveSpeed",_waveSpeed[0]);
		_flagmat[1].SetFloat("_WaveSpeed",_waveSpeed[1]);
		_flagmat[2].SetFloat("_WaveSpeed",_waveSpeed[2]);
		_flagmat[3].SetFloat("_WaveSpeed",_waveSpeed[3]);
	}
}
