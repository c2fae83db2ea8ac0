/*
 * Runs a login flow driven by an Android-side helper class. Login asks the helper to start its
 * login, the helper reports back through OnLogin with a JSON string holding uid and token, and
 * loginHuawei forwards those to the game server. The server reply reaches onLoginCallback, which
 * on success asks the helper to show its window and completes the game login. Logout and OnLogout
 * both hide that window.
 */
using System;
using LitJson;
using UnityEngine;

class HuaweiPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.Log("HuaweiPlatformHelper.login");
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
        helper.CallStatic("login", new object[] { });

    }

    public override void Logout()
    {
        MyDebug.Log("HuaweiPlatformHelper.logout");
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
        helper.CallStatic("logout", new object[] { });
        // Logout also hides the window, while OnLogout does only the hiding.
        helper.CallStatic("hideWindow", new object[] { });
    }

    public override void OnLogout()
    {
        MyDebug.Log("HuaweiPlatformHelper.OnLogout");
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
        helper.CallStatic("hideWindow", new object[] { });
    }

    public override void OnLogin(string param)
    {
        MyDebug.Log("HuaweiPlatformHelper.OnLogin.param = " + param);

        try
        {
            // Only a JsonException is caught; it is logged and the server request is skipped
            // entirely.
            var data = LitJson.JsonMapper.ToObject(param);
            string uid = (string)data["uid"];
            string token = (string)data["token"];

            // The stored LoginAction lets UpdateGameInfoPanel repeat the server login with the
            // same uid and token without calling the native login again.
            UpdateGameInfoPanel.LoginAction = delegate()
            {
                loginHuawei(uid, token);
            };

            loginHuawei(uid, token);

        }
        catch (JsonException e)
        {
            MyDebug.LogError(e.Message);
        }


    }

    private void loginHuawei(string uid, string token)
    {
        // userName and PassWord go out empty, and the server receives the identity as UserId and
        // AccessToken.
        new WebRequest(WebRequest.Method.logIn,
                            "HuaweiLogin",
                            onLoginCallback,
                            new string[] {  "userName" , string.Empty,
                                            "PassWord" , string.Empty,
                                            "GameDataVersion",GameDataMng.GameInfo.Version ?? "0",
                                            "ClientVersion" , string.Empty ,
                                            "UserId" , uid ,
                                            "AccessToken" , token ,
                                            "Platform", SerializeGameData.getPlatformName(),
                                            "deviceNumber", SystemInfo.deviceUniqueIdentifier ,
                                            "systemType",  SystemInfo.operatingSystem,
                                            "deviceId2", LoadingUIMeths.GetDeviceId2()});
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("HuaweiPlatformHelper.OnLoginCallback");
        string result = string.Empty;
        try
        {
            MyDebug.Log(token.ToJson());
            result = (string)token["result"];
        }
        catch (System.Exception e)
        {
            MyDebug.LogError(e.ToString());
        }

        // Any result other than Succeed, including the empty value left by an unreadable reply,
        // does nothing.
        if (result == "Succeed")
        {
            AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
            helper.CallStatic("showWindow", new object[] { });
            LoadingUIMeths.LogInSucceed(false);
        }
    }
}
