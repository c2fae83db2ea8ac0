/*
 * Mirrors the other Fenvevia helper but posts a "VDKILogin" request. Login and Logout call the
 * Java helper directly. OnLogin pairs the SDK token with the serial number from that helper, sends
 * them to the server, and keeps a replay in UpdateGameInfoPanel.LoginAction. Only a "Succeed"
 * reply completes login; any other reply calls the base impLogout.
 */
using System;
using LitJson;
using UnityEngine;

class FenveviaVDKIPlatformHelper : PlatformHelper {
	
	public FenveviaVDKIPlatformHelper() {
	}
	public override void Login() {
		MyDebug.Log("FenveviaVDKIPlatformHelper login");
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.fenvevia.FenveviaHelper");
		jc.CallStatic("FenveviaLogin");
	}
	
	public override void Logout() {
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.fenvevia.FenveviaHelper");
		jc.CallStatic("FenveviaLogout");
	}

    public override void OnLogin(string data)
    {
        // Captures data so that a replay through LoginAction resends the exact same token and
        // re-reads the serial number.
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            LoginVDKI(data);
        };
        LoginVDKI(data);
    }
	
	void LoginVDKI(string tokenId)
	{
		string userName = string.Empty;
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.fenvevia.FenveviaHelper");
		// The serial number comes from the same FenveviaHelper Java class that the TDK helper uses.
		userName = jc.CallStatic<string>("FenveviaGetMsmSN");
		
		// After the callback, WebRequest takes alternating key and value arguments. Uid carries
		// the serial number and SessionId carries the SDK token.
		new WebRequest("logIn", "VDKILogin", this.OnLoginCallback
		               , "userName", string.Empty
		               , "PassWord", string.Empty
		               , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
		               , "ClientVersion", string.Empty
		               , "Uid", userName
		               , "SessionId", tokenId
		               , "Platform", SerializeGameData.getPlatformName()
		               , "deviceNumber", SystemInfo.deviceUniqueIdentifier
		               , "systemType", SystemInfo.operatingSystem
                       , "deviceId2", LoadingUIMeths.GetDeviceId2());
	}
	
	void OnLoginCallback (JsonData token)
	{
		MyDebug.Log("FenveviaVDKIPlatformHelper OnLoginCallback");
		string result = string.Empty;
		try
		{
			MyDebug.Log(token.ToJson());
			// Any exception while reading the reply is logged and leaves result empty, so the
			// reply counts as a failure.
			result = (string)token["result"];
		}
		catch(Exception e)
		{
			MyDebug.LogError(e.ToString());
		}
		if(result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
		else
		{
			// This logout uses the shared Java object from the base Init, not the Logout override
			// above.
			impLogout();
		}
	}
}
