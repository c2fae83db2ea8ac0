/*
 * Wraps SDK login, logout and account switching through its own Java helper. OnLogin takes an
 * access token, stores a replay in LoginAction, and sends the token as Uid in a "qhLogIn" request
 * with userName fixed to "FH". A "Succeed" result completes login; any other result is only
 * logged.
 */
using System;
using UnityEngine;
using LitJson;

public class QihooPlatformHelper : PlatformHelper
{
    public QihooPlatformHelper()
    {
    }
    public override void Login()
    {
        MyDebug.Log("QihooPlatformHelper Login");
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
        jc.CallStatic("qhLogin");
    }

    public override void OnLogin(string accessToken)
    {
        MyDebug.Log("QihooPlatformHelper OnLogin");
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            loginQihoo(accessToken);
        };
        loginQihoo(accessToken);
    }
    
	void loginQihoo(string accessToken)
	{
		MyDebug.Log("QihooPlatformHelper loginQihoo");
        new WebRequest("logIn", "qhLogIn", this.OnLoginCallback
		               , "userName", "FH"
		               , "PassWord", string.Empty
		               , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
		               , "ClientVersion", string.Empty
                       , "Uid", accessToken
		               , "SessionId", string.Empty
		               , "Platform", SerializeGameData.getPlatformName()
		               , "deviceNumber", SystemInfo.deviceUniqueIdentifier
		               , "systemType", SystemInfo.operatingSystem);
	}
	
	void OnLoginCallback (JsonData token)
	{
		MyDebug.Log("QihooPlatformHelper OnLoginCallback");
		string result = string.Empty;
		try
		{
			// This helper does not log the reply beforehand, so the catch below appends the whole
			// reply to the exception text.
			result = (string)token["result"];
		}
		catch(Exception e)
		{
			MyDebug.LogError(e + token.ToJson());
		}
		if (result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
	}

    public override void Logout()
    {
        MyDebug.Log("QihooPlatformHelper Logout");
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
        // Logout passes the ApiID held in GameDataMng.UserInfo to the Java helper.
        jc.CallStatic("qhLogout", GameDataMng.UserInfo.ApiID);
    }

    public override void SwitchAccount()
    {
        MyDebug.Log("QihooPlatformHelper SwitchAccount");
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
        // Overrides the base impLogin(true) path, so switching accounts goes through this helper's
        // Java class instead of the shared one.
        jc.CallStatic("qhSwitchAccount");
    }
}
