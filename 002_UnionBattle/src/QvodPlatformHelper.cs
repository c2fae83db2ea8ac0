/*
 * Starts login through its own Java helper. When OnLogin receives a session id, it sends the id to
 * the server as a "KuaiWanLogin" request and keeps that request in LoginAction for replay. Only a
 * "Succeed" result moves on; other results are logged without logging out.
 */
using System;
using UnityEngine;
using LitJson;

class QvodPlatformHelper : PlatformHelper
{
	public QvodPlatformHelper()
    {
	}
	
	public override void Login() {
		MyDebug.Log("QvodPlatformHelper login");
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.QvodHelper");
		jc.CallStatic("login");
	}
	
    public override void OnLogin(string sid)
    {
		MyDebug.Log("QvodPlatformHelper OnLogin");
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            loginQvod(sid);
        };
        loginQvod(sid);
    }
    
	void loginQvod(string sid)
	{
		// The session id is sent under the key "Sessionid", and the "SlotNotUse" value is always
		// empty.
		new WebRequest("logIn", "KuaiWanLogin", this.onLoginCallback
		               , "userName", string.Empty
		               , "PassWord", string.Empty
		               , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
		               , "ClientVersion", string.Empty
		               , "Sessionid", sid
		               , "SlotNotUse", string.Empty
		               , "Platform", SerializeGameData.getPlatformName()
		               , "deviceNumber", SystemInfo.deviceUniqueIdentifier
		               , "systemType", SystemInfo.operatingSystem
                       , "deviceId2", LoadingUIMeths.GetDeviceId2());
	}
	
	void onLoginCallback (JsonData token)
	{
		MyDebug.Log("QvodPlatformHelper OnLoginCallback");
		string result = string.Empty;
		try
		{
			MyDebug.Log(token.ToJson());
			result = (string)token["result"];
		}
		catch(Exception e)
		{
			MyDebug.LogError(e.ToString());
		}
		// Exceptions while reading "result" leave it empty, so such replies are treated the same
		// as a server failure.
		if(result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
	}
}
