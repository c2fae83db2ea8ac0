/*
 * Login asks the Java class to sign in. OnLogin, given the token, stores a repeatable sign-in as
 * UpdateGameInfoPanel.LoginAction and sends the request at once. OnLoginCallback moves on to
 * LoadingUIMeths.LogInSucceed only on a "Succeed" result.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// Amigo sign-in: the Java helper signs the player in and answers with its token, which is sent
/// to the server's logIn.
/// </summary>
public class AmigoPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.Log("AmigoPlatformHelper.Login");
        AndroidJavaClass android = new AndroidJavaClass("com.lorberen.platform.AmigoHelper");
        android.CallStatic("login");
    }

    public override void OnLogin(string token)
    {
        MyDebug.Log("AmigoPlatformHelper.OnLogin");
        // Set before sending, so LoginAction repeats this same token.
        UpdateGameInfoPanel.LoginAction = () => LoginAmigo(token);
        LoginAmigo(token);
    }

    private void LoginAmigo(string token)
    {
        // The token carries the sign-in, with userName and PassWord empty. GameDataVersion is "0"
        // while no game data version is loaded.
        new WebRequest("logIn", "AmigoLogin", OnLoginCallback,
            "userName", string.Empty,
            "PassWord", string.Empty,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Token", token,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("AmigoPlatformHelper OnLoginCallback");
        string result = string.Empty;
        // A reply whose result can't be read is logged and leaves result empty, which leads to the
        // failure tip.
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
        else
        {
            ComUICtrl.CreatePopTip(MLString.FH_LogIn_Failure_Tip);
        }
    }
}
