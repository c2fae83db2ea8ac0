/*
 * Logs in through an Android-side helper class and the game server. After the native login,
 * OnLogin ignores its argument and reads the user name, ID and token from the helper, then
 * loginMmy sends the ID and token to the server. A Succeed reply sets the helper's in-game state
 * to true before completing the login. OnLogout sets that state back to false, so the two calls
 * bracket a logged-in session.
 */
using System;
using UnityEngine;
using LitJson;

public class MumayiPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.Log("MumayiPlatformHelper.Login");
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        helper.CallStatic("login", new object[] { });
    }


    public override void OnLogin(string data)
    {
        MyDebug.Log("MumayiPlatformHelper.Login");

        // The three values are read once here and captured by the LoginAction closure, so a retry
        // resends the same token rather than fetching a new one.
        string uname = getUname();
        string uid = getUid();
        string token = getToken();

        UpdateGameInfoPanel.LoginAction = delegate()
        {
            loginMmy(uname, uid, token);
        };
        loginMmy(uname, uid, token);
    }

    /// <summary>
    /// OnLogout makes no server request; it only clears the native in-game state.
    /// </summary>
    public override void OnLogout()
    {
        MyDebug.Log("MumayiPlatformHelper.OnLogout");
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        helper.CallStatic("setInGameState", new object[] { false });
    }

    public override void EnterUserCenter()
    {
        MyDebug.Log("MumayiPlatformHelper.EnterUserCenter");
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        helper.CallStatic("enterUserCenter", new object[] { });
    }

    private void loginMmy(string uname, string userID, string token)
    {
        MyDebug.Log("MumayiPlatformHelper.loginMmy");
        // userName and PassWord go out empty, so the server identifies the user by Uid and Token.
        new WebRequest(WebRequest.Method.logIn,
                "MumayiLogin",
                onLoginCallback,
                new string[] {  "userName" , string.Empty,
                                "PassWord" , string.Empty,
                                "GameDataVersion",GameDataMng.GameInfo.Version ?? "0",
                                "ClientVersion" , string.Empty ,
                                "Uid" , userID,
                                "Token" , token ,
                                "Platform", SerializeGameData.getPlatformName(),
                                "deviceNumber", SystemInfo.deviceUniqueIdentifier ,
                                "systemType",  SystemInfo.operatingSystem,
                                 "deviceId2", LoadingUIMeths.GetDeviceId2()});
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("MumayiPlatformHelper.OnLoginCallback");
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

        // setInGameState(true) is called before LogInSucceed; any other result leaves the in-game
        // state unchanged.
        if (result == "Succeed")
        {
            AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
            helper.CallStatic("setInGameState", new object[] { true });
            LoadingUIMeths.LogInSucceed(false);
        }
    }

    /// <summary>
    /// The three getters return the native value unchanged, with no fallback for null or empty,
    /// unlike He10086PlatformHelper's getUid.
    /// </summary>
    private string getUname()
    {
        string ret;
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        ret = helper.CallStatic<string>("getUserName");
        return ret;
    }

    private string getUid()
    {
        string ret;
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        ret = helper.CallStatic<string>("getUserID");
        return ret;
    }

    private string getToken()
    {
        string ret;
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        ret = helper.CallStatic<string>("getUserToken");
        return ret;
    }
}
