/*
 * Logs in with the session id from the shared Java helper, which must hold a name and a password
 * separated by '|'. The two parts are posted as a "PritadexLogIn" request together with the SDK
 * debug flag, and the request is kept in LoginAction for replay. A failed reply logs out through
 * impLogout.
 */
using System;
using UnityEngine;
using LitJson;

public class PritadexPlatformHelper : PlatformHelper
{
    public PritadexPlatformHelper()
    {
    }

    public override void OnLogin(string data)
    {
        string sid = impGetSID();
        string[] sidInfo = sid.Split('|');
        // Exactly two parts are required. "abc|xyz" gives userName "abc" and PassWord "xyz", while
        // "abc" or "a|b|c" logs the error and returns without sending anything or setting
        // LoginAction.
        if (sidInfo.Length != 2)
        {
            MyDebug.LogError("Fail get user Session Id" + sid + " len:" + sidInfo.Length);
            return;
        }
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            LogInPritadex(sidInfo);
        };
        LogInPritadex(sidInfo);
    }

    void LogInPritadex(string[] sidInfo)
    {
        // isDebug is "1" when the shared Java helper reports debug mode, otherwise "0".
        new WebRequest("logIn", "PritadexLogIn", this.OnLoginCallback
                       , "userName", sidInfo[0]
                       , "PassWord", sidInfo[1]
                       , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
                       , "ClientVersion", string.Empty
                       , "Uid", string.Empty
                       , "SessionId", string.Empty
                       , "Platform", SerializeGameData.getPlatformName()
                       , "deviceNumber", SystemInfo.deviceUniqueIdentifier
                       , "systemType", SystemInfo.operatingSystem
                       , "isDebug", impGetDebugMode() ? "1" : "0");
    }

    void OnLoginCallback (JsonData token)
    {
        string result = string.Empty;
        try
        {
            MyDebug.Log(token.ToJson());
            // A missing or non-string "result" throws here. The catch logs it, and the empty
            // result leads to impLogout below.
            result = (string)token["result"];
        }
        catch (Exception e)
        {
            MyDebug.LogError(e.ToString());
        }
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
        else
        {
            impLogout();
        }

    }

    public override void OnLogout()
    {
    }

    public void CollectGameData(int dataType, string rolename)
    {
        // chang is always "1"; dataType and rolename pass through unchanged.
        string chang = "1";

        // This calls CWHelper, not an Pritadex-specific class, so that Java class must be present in
        // this build.
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.CWHelper");
        helper.CallStatic("CollectGameData", dataType, chang, rolename);
    }
}
