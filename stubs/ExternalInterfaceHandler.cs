// Stand-in for the native bridge to the ad, billing, sign-in, achievement and leaderboard SDKs.
// No ad, store or account is shown or reached: each request is logged and kept in order, and one
// that carries a callback is answered "false" (no account, no purchase). Only a test's own call may
// set PurchasesPaid to make purchases answer "true".
using System.Collections.Generic;
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE
{
	InitExternalSDK,
	Initialize,
	SignIn,
	Show_Banner_Bottom_Ads,
	Hide_Banner_Ads,
	Show_FullScreen_Ads,
	InAppConsumable,
	InAppNonConsumable,
	Show_Achievement,
	Show_Score,
	ApplicationQuit
}

public enum eEXTERNAL_BackGround_FullAds { Activate, Deactivate }

public enum eEXTERNAL_Build_Type { DEFAULT, AMAZON }

public class ExternalInterfaceHandler
{
	public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

	public static ExternalInterfaceHandler Instance { get; internal set; } = new ExternalInterfaceHandler();

	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds;
	public eEXTERNAL_Build_Type BuildType;
	public bool PurchasesPaid;
	// "Type" or "Type id", one a request.
	public readonly List<string> Requests = new List<string>();

	public void SendRequest(eEXTERNAL_REQ_TYPE reqType, string id, ReceivedCallBack callBack)
	{
		string request = string.IsNullOrEmpty(id) ? reqType.ToString() : reqType + " " + id;
		Requests.Add(request);
		Debug.Log("SDK request: " + request);
		if(reqType == eEXTERNAL_REQ_TYPE.ApplicationQuit)
			Application.Quit();
		bool purchase = reqType == eEXTERNAL_REQ_TYPE.InAppConsumable || reqType == eEXTERNAL_REQ_TYPE.InAppNonConsumable;
		if(callBack != null)
			callBack(reqType, id, purchase && PurchasesPaid ? "true" : "false");
	}
}
