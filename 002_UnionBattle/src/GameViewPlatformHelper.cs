/*
 * Login through the GameViewHelper Java class. gvLogin starts the SDK, and OnLogin receives a
 * token, stores a retry closure in UpdateGameInfoPanel.LoginAction and sends the token to the
 * server under "GameViewLogin". The reply callback completes login only when result equals
 * "Succeed"; other replies are only logged.
 */
using System;
using UnityEngine;
using LitJson;
using System.Security.Cryptography;

public class GameViewPlatformHelper : PlatformHelper
{

    public override void Login()
    {
        MyDebug.Log("GameViewPlatformHelper login");
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.GameViewHelper");
        ajc.CallStatic("gvLogin");
    }

    public override void OnLogin(string token)
    {
        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginGameView(token);
        };
        loginGameView(token);
    }
    private void loginGameView(string token)
    {
        // This request uses different keys from the other helpers: nickName, AppId, Token and Ext,
        // with no userName, PassWord or SessionId.
        new WebRequest("logIn", "GameViewLogin", onLoginCallback,
            "nickName", string.Empty,
            "AppId", string.Empty,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Token", token,
            "Ext", string.Empty,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2());
    }
    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("GameViewPlatformHelper OnLoginCallback");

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
    }
}
