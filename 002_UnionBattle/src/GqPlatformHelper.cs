/*
 * Login for the GQ platform, driven by a session string from impGetSID. OnLogin splits that string
 * on '|' into exactly three parts and sends them to the server, keeping a retry closure in
 * UpdateGameInfoPanel.LoginAction; a failed reply calls impLogin(true).
 */
using System;
using UnityEngine;
using LitJson;

public class GQPlatformHelper : PlatformHelper
{
    public override void OnLogin(string data)
    {
        string sid = impGetSID();
        // Example: "name|nick|tok" gives three parts, sent as userName, nickName and usrtoken. Any
        // other count is logged and login stops with no request and no retry closure.
        string[] sidInfo = sid.Split('|');
        if (sidInfo.Length != 3)
        {
            MyDebug.LogError("Fail get user Session Id" + sid + " len:" + sidInfo.Length);
            return;
        }
        UpdateGameInfoPanel.LoginAction = () =>
        {
            LogInGQ(sidInfo);
        };
        LogInGQ(sidInfo);
    }
    private void LogInGQ(string[] sidInfo)
    {
        // Unlike the other helpers, this request carries isDebug from impGetDebugMode and no
        // deviceId2.
        new WebRequest("logIn", "GaoQLogIn", OnLoginCallback,
            "userName", sidInfo[0],
            "nickName", sidInfo[1],
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "usrtoken", sidInfo[2],
            "SessionId", string.Empty,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "isDebug", impGetDebugMode() ? "1" : "0");
    }
    private void OnLoginCallback(JsonData token)
    {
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

        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
        else
        {
            // Every non-success reply, including one whose result could not be read, leads to
            // impLogin with true.
            impLogin(true);
        }
    }

    public override void OnLogout()
    {
    }
}
