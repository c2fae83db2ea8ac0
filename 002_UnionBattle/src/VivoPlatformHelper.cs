/*
 * Logs in through a static Android helper and completes the login on the game server. Login asks
 * the native side to log in. OnLogin then receives a JSON string with openid and token, stores a
 * retry action in UpdateGameInfoPanel.LoginAction and sends the login request at once. The server
 * reply goes to onLoginCallback, which finishes loading only when result is exactly "Succeed".
 */
using System;
using UnityEngine;

internal class VivoPlatformHelper : PlatformHelper
{
    // 构造方法
    public VivoPlatformHelper()
    {

    }

    public override void Login()
    {

        MyDebug.Log("VivoPlatformHelper.Login");

        AndroidJavaClass cls = new AndroidJavaClass("com.lorberen.platform.VivoHelper");
        cls.CallStatic("login");
    }

    public override void SwitchAccount()
    {
        MyDebug.Log("VivoPlatformHelper.SwitchAccount");
        AndroidJavaClass cls = new AndroidJavaClass("com.lorberen.platform.VivoHelper");
        cls.CallStatic("switchAccount");
    }
    public string getToken()
    {
        MyDebug.Log("VivoPlatformHelper.getToken");
        string token = "no token";
        AndroidJavaClass cls = new AndroidJavaClass("com.lorberen.platform.VivoHelper");
        token = cls.CallStatic<string>("getToken");
        return token;
    }

    public override void OnLogin(string param)
    {
        MyDebug.Log("VivoPlatformHelper.OnLogin");

        // Both keys must be present and hold strings. Otherwise the cast throws here, before any
        // request is sent or any retry action is stored.
        LitJson.JsonData jd = LitJson.JsonMapper.ToObject(param);
        string openid = (string)jd["openid"];
        string token = (string)jd["token"];
        MyDebug.Log("openid : " + openid);

        UpdateGameInfoPanel.LoginAction = () => loginVivo(openid, token);
        loginVivo(openid, token);

    }

    void loginVivo(string pid, string token)
    {
        MyDebug.Log("VivoPlatformHelper.loginVivo");
        // GameDataVersion falls back to "0" when no version is loaded. The openid and token are
        // sent as PlayerId and AccessToken.
        new WebRequest("logIn", "VivoLogin", onLoginCallback,
                   "userName", string.Empty,
                   "PassWord", string.Empty,
                   "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                   "ClientVersion", string.Empty,
                   "PlayerId", pid,
                   "AccessToken", token,
                   "Platform", SerializeGameData.getPlatformName(),
                   "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                   "systemType", SystemInfo.operatingSystem,
                   "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    void onLoginCallback(LitJson.JsonData token)
    {
        MyDebug.Log("VivoPlatformHelper OnLoginCallback");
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

        // If the reply has no string result, the error is logged, result stays empty and nothing
        // further happens.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }
}
