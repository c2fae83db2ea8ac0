/*
 * Logs in through the DuoKu Android SDK. Login triggers the SDK, and its "uid|sessionId" answer
 * reaches OnLogin, which posts it as a DuoKuLogIn request and saves the call in
 * UpdateGameInfoPanel.LoginAction for replay. Logout calls the SDK and then OnLogout directly.
 */
using UnityEngine;
using System;
using LitJson;

public class DuoKuPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DuoKuHelper");
        jo.CallStatic("dkLogin");
    }

    public override void OnLogin(string data)
    {
        // Exactly two fields are required, so "9|s" gives uid 9 and sessionId s. Any other count
        // returns without a request or a stored LoginAction.
        string[] infos = data.Split('|');
        if (infos.Length != 2)
        {
            return;
        }

        string uid = infos[0];
        string sessionId = infos[1];

		UpdateGameInfoPanel.LoginAction = () => { loginDK(uid, sessionId); };
        loginDK(uid, sessionId);
    }

	private void loginDK(string uid, string sessionId)
	{
		new WebRequest("logIn", "DuoKuLogIn", OnLoginCallback,
                       "userName", "",
                       "PassWord", "",
                       "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                       "ClientVersion", "",
                       "Uid", uid,
                       "SessionId", sessionId,
                       "Platform", SerializeGameData.getPlatformName(),
                       "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                       "systemType", SystemInfo.operatingSystem,
                       "deviceId2", LoadingUIMeths.GetDeviceId2());
	}
	
	private void OnLoginCallback(JsonData token)
	{
		MyDebug.Log("GfanPlatformHelper OnLoginCallback");
		string result = string.Empty;
		try
		{
			MyDebug.Log(token.ToJson());
			result = (string)token["result"];
		}
		catch (Exception e)
		{
			MyDebug.LogError(e.ToString());
		}
		
		// A reply without a readable string result is handled like a failure: nothing follows.
		if (result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed();
		}
	}
    
    public override void Logout()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DuoKuHelper");
        jo.CallStatic("dkLogout");

        // OnLogout is not overridden here, so the base PlatformHelper version runs right after the
        // SDK call, without waiting for any SDK notice.
        this.OnLogout();
    }
}
