/*
 * Logs in through the FH3g Android SDK, and both Login and QuickLogin start it with static Java
 * calls. The SDK passes a token to OnLogin, which also reads a session id from the SDK and posts
 * both as an fh3glogin request. That call is kept in UpdateGameInfoPanel.LoginAction, so it can be
 * rerun with the same token and sid. On a Succeed reply, the SDK gets isLogin and is asked to show
 * its float bar before LoadingUIMeths is notified.
 */
using UnityEngine;
using System;

using LitJson;

public class FH3gPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.LogError("Login111++++++++++");
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");
        jo.CallStatic("login");
    }
	
	public override void OnLogin(string token)
	{
        MyDebug.LogError("Login333++++++++++");
        // The sid is read once here and captured, so a replayed LoginAction does not fetch a new
        // one.
        string sid = this.getSid();

		UpdateGameInfoPanel.LoginAction = () => { loginFH3g(token, sid); };
		loginFH3g(token, sid);
    }

    public override void QuickLogin()
    {
        MyDebug.LogError("Login222++++++++++");
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");
        jo.CallStatic("quickLogin");
    }

    public override void Logout()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");
        jo.CallStatic("logout");
    }

    private void loginFH3g(string token, string sid)
    {
        // Uid carries the selected game server's part value, not a user id, so
        // ExtDataUp.curGameServer must be set before this runs. Token and SessionId identify the
        // player.
        new WebRequest("logIn", "fh3glogin", this.onLoginCallback,
                       "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                       "ClientVersion", "",
                       "Uid", ExtDataUp.curGameServer.part.ToString(),
                       "Token", token,
                       "SessionId", sid,
                       "Platform", SerializeGameData.getPlatformName(),
                       "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                       "systemType", SystemInfo.operatingSystem,
                       "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("FH3gPlatformHelper OnLoginCallback");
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

        if (result == "Succeed")
        {
            // Both SDK calls run only on Succeed, and before LoadingUIMeths.LogInSucceed.
            AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");
            jo.CallStatic("isLogin");
            jo.CallStatic("showFloatbar");
            LoadingUIMeths.LogInSucceed();
        }
    }

    private string getToken()
    {
        string pac;
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");
        pac = jo.CallStatic<string>("getUserToken");
        return pac;
    }

    private string getSid()
    {
        string pac;
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");
        pac = jo.CallStatic<string>("getSessionId");
        return pac;
    }
}
