/*
 * Initialises the external SDK, deactivates full background ads and hides banners. After three
 * seconds it initialises and signs in, and the sign-in callback loads scene 1 whatever status it
 * receives.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InitExternalSDK,string.Empty,null);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty,null);
		// Invoke finds the method by name, so renaming LoadGamePlay stops this call.
		Invoke("LoadGamePlay",3.0f);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void LoadGamePlay()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize,string.Empty,null);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn,string.Empty,new ExternalInterfaceHandler.ReceivedCallBack(SignInCallBack));
	}
	
	void SignInCallBack(eEXTERNAL_REQ_TYPE reqType,string requestedId,string receivedStatus)
	{
		Application.LoadLevel(1);
	}
}
