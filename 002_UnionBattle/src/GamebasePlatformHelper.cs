/*
 * Login through the GamebaseHelper Java class. gbLogin starts the SDK, and OnLogin gets a token,
 * keeps a retry closure in UpdateGameInfoPanel.LoginAction and calls LoginGamebase. LoginGamebase
 * fetches the user id from Java and sends both values to the server. Any reply other than
 * "Succeed" runs impLogout.
 */
using System;
using UnityEngine;
using LitJson;
using System.Security.Cryptography;

public class GamebasePlatformHelper : PlatformHelper
{

    public override void Login()
    {
        MyDebug.Log("GamebasePlatformHelper login");
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.GamebaseHelper");
        ajc.CallStatic("gbLogin");
    }

    public override void OnLogin(string data)
    {
        MyDebug.Log("GamebasePlatformHelper OnLogin data : " + data);
        UpdateGameInfoPanel.LoginAction = () =>
        {
            LoginGamebase(data);
        };
        LoginGamebase(data);
    }

    private void LoginGamebase(string token)
    {
        // The user id is read from Java on every attempt, including repeats through LoginAction,
        // so each attempt sends whatever id Java holds at that moment.
        string userId = string.Empty;
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.GamebaseHelper");
        userId = ajc.CallStatic<string>("gbGetId");
        new WebRequest("logIn", "gameBaseLogin", OnLoginCallback,
                "userName", string.Empty,
                "PassWord", string.Empty,
                "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                "ClientVersion", string.Empty,
                "Uid", userId,
                "SessionId", token,
                "Platform", SerializeGameData.getPlatformName(),
                "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                "systemType", SystemInfo.operatingSystem,
                "deviceId2", LoadingUIMeths.GetDeviceId2());
    }
    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("GamebasePlatformHelper OnLoginCallback");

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
            // Any non-success reply, including one whose result could not be read, ends the
            // platform session through impLogout.
            impLogout();
        }
    }
}
