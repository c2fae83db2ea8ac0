/*
 * Logs in through a static Android helper and completes the login on the game server. OnLogin
 * receives the native result as text, stores a retry action in UpdateGameInfoPanel.LoginAction and
 * sends the login request. Logout only calls the native logout. Only a reply whose result is
 * exactly "Succeed" finishes loading through LoadingUIMeths.
 */
using System;
using UnityEngine;

// 豌豆荚平台
public class WdjPlatformHelper : PlatformHelper
{
    // 构造方法
    public WdjPlatformHelper()
    {

    }

    public override void Login()
    {
        MyDebug.Log("WdjPlatformHelper.Login");

        AndroidJavaClass cls = new AndroidJavaClass("com.lorberen.platform.WdjHelper");
        cls.CallStatic("login");
    }

    public override void OnLogin(string data)
    {
        // {0}|{1}  uid|token
        MyDebug.Log("WdjPlatformHelper.OnLogin");

        // The text must split into exactly two parts. "123|abc" gives uid "123" and token "abc".
        // "123|abc|x", or text with no '|', returns without sending anything.
        string[] tokens = data.Split(new char[] { '|' });
        if (tokens.Length != 2)
        {
            return;
        }

        string uid = tokens[0];
        string token = tokens[1];

        UpdateGameInfoPanel.LoginAction = () => loginWdj(uid, token);
        loginWdj(uid, token);
    }

    public override void Logout()
    {
        MyDebug.Log("WdjPlatformHelper.Logout");

        AndroidJavaClass cls = new AndroidJavaClass("com.lorberen.platform.WdjHelper");
        cls.CallStatic("logout");
    }

    void loginWdj(string uid, string token)
    {
        MyDebug.Log("WdjPlatformHelper.");
        // The uid is sent as Uid and the token as SessionId. A missing game data version is sent
        // as "0".
        new WebRequest("logIn", "wdjLogin", OnLoginCallback,
                   "userName", string.Empty,
                   "PassWord", string.Empty,
                   "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                   "ClientVersion", string.Empty,
                   "Uid", uid,
                   "SessionId", token,
                   "Platform", SerializeGameData.getPlatformName(),
                   "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                   "systemType", SystemInfo.operatingSystem,
                   "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    void OnLoginCallback(LitJson.JsonData token)
    {
        MyDebug.Log("WdjPlatformHelper OnLoginCallback");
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
            LoadingUIMeths.LogInSucceed(false);
        }
    }
}
