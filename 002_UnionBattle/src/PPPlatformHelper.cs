/*
 * Sends the SDK login data to the server as a "ppLogIn" request, carried in the userName field
 * with sid, Uid and SessionId left empty. The request is also kept in LoginAction for replay. No
 * deviceId2 is sent, and a failed result is only logged.
 */
using System;
using UnityEngine;
using LitJson;

public class PPPlatformHelper : PlatformHelper
{
    public PPPlatformHelper()
    {
    }

    public override void OnLogin(string data)
    {
        MyDebug.Log("PPPlatformHelper OnLogin");
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            LogInPP(data);
        };
        LogInPP(data);
    }

    /// <summary>
    /// An OnLogout call does nothing for this platform.
    /// </summary>
    public override void OnLogout()
	{
	}
	
	void LogInPP(string token)
	{
		new WebRequest("logIn", "ppLogIn", this.OnLoginCallback
		               , "userName", token
                       , "sid", string.Empty
		               , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
		               , "ClientVersion", string.Empty
		               , "Uid", string.Empty
		               , "SessionId", string.Empty
		               , "Platform", SerializeGameData.getPlatformName()
		               , "deviceNumber", SystemInfo.deviceUniqueIdentifier
		               , "systemType", SystemInfo.operatingSystem);
	}
	
	void OnLoginCallback (JsonData token)
	{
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
		if(result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
	}

	public override void CheckUpdate()
	{
		// Skips the base OnCheckUpdate, so neither the isCheckUpdate guard nor the UpdateVersion
		// panel applies, and each call creates a new ExtDataUp page.
		PagesRoot.CreatePageAtRoot<ExtDataUp>();
	}
}
