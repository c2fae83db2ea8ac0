/*
 * Runs login through an Android Java helper. When OnLogin receives the SDK session token, it reads
 * a serial number from the same Java class and posts both to the game server as a "TDKLogin"
 * request. The same request is stored in UpdateGameInfoPanel.LoginAction so it can be sent again.
 * A "Succeed" reply moves the client on through LoadingUIMeths; any other reply logs out through
 * the base class's shared Java helper.
 */
using System;
using UnityEngine;
using LitJson;

class FenveviaTDKPlatformHelper : PlatformHelper {
	public FenveviaTDKPlatformHelper() {
        
		
	}
	
	public override void Login() {
		MyDebug.Log("FenveviaTDKPlatformHelper login");
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.fenvevia.FenveviaHelper");
		jc.CallStatic("FenveviaLogin");
	}
	
	public override void Logout() {
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.fenvevia.FenveviaHelper");
		jc.CallStatic("FenveviaLogout");
	}

    public override void OnLogin(string data)
    {
        // The delegate captures data, so a later replay sends the same session token instead of
        // asking the SDK again.
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            LoginTDK(data);
        };
        LoginTDK(data);
    }
	
	void LoginTDK(string tokenId)
	{
		string userName = string.Empty;
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.fenvevia.FenveviaHelper");
		userName = jc.CallStatic<string>("FenveviaGetMsmSN");
		
		new WebRequest("logIn", "TDKLogin", this.OnLoginCallback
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
		MyDebug.Log("FenveviaTDKPlatformHelper OnLoginCallback");
		string result = string.Empty;
		try
		{
			MyDebug.Log(token.ToJson());
			// A missing "result" key or a non-string value throws here. The catch logs it and
			// leaves result empty, which the check below treats as failure.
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
			// This is the base impLogout on the shared Java object created by Init, not this
			// class's Logout override, so Init must have run.
			impLogout();
		}
	}
}
