/*
 * Forwards login, bind, register and logout to the GfanHelper Java class and sends the SDK token
 * to the server. OnLogin keeps a retry closure in UpdateGameInfoPanel.LoginAction, and the reply
 * completes login only when result equals "Succeed". A bind callback only refreshes the account
 * button, while IsBind asks Java on every call.
 */
using System;
using UnityEngine;
using LitJson;
using System.Security.Cryptography;

public class GfanPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        ajc.CallStatic("gfanLogin");
    }
    public override void Bind()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        ajc.CallStatic("gfanBind");
    }
    /// <summary>
    /// data is not inspected; the account button is refreshed on every bind callback.
    /// </summary>
    public override void OnBind(string data)
    {
        refleshAccountButton();
    }
    public override bool IsBind()
    {
        // The true initialiser is always replaced by the Java result.
        bool ret = true;
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        ret = ajc.CallStatic<bool>("gfanIsBind");
        return ret;
    }
    public override void OnLogin(string token)
    {
        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginGfan(token);
        };
        loginGfan(token);
    }
    private void loginGfan(string token)
    {
        // The token is sent as SessionId; Uid, userName and PassWord are empty.
        new WebRequest("logIn", "GfanLogIn", OnLoginCallback,
            "userName", string.Empty,
            "PassWord", string.Empty,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Uid", string.Empty,
            "SessionId", token,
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

        // Other replies produce only the log line; no tip and no logout follow.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }

    /// <summary>
    /// Public but not an override, so only callers holding a GfanPlatformHelper can reach it.
    /// </summary>
    public void Register()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        ajc.CallStatic("gfanRegister");
    }
    public override void Logout()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        ajc.CallStatic("gfanLogout");
    }
}
