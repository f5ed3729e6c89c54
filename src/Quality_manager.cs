/*
 * A MonoBehaviour that exposes four float values for editing in the Unity Inspector.
 */
using UnityEngine;

public class quality_manager : MonoBehaviour
{
    public float _ipad1deltatimechange, _ipad1maxdeltatimechange, _otheripaddeltatimechange, _otheripadmaxdeltatimechange;
    bool tr, o;
	// Use this for initialization
	void Start ()
    {
		
	}
	
}
