/*
 * Logs in through an Android-side helper class and the game server. Login passes the current game
 * server's part number to the native mzLogin call, and the native side answers through OnLogin
 * with a session ID. loginMz then sends that session ID to the server, and only a Succeed reply
 * completes the login in OnLoginCallback.
 */
using LitJson;
using UnityEngine;

public class MoZhangPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        int channel = ExtDataUp.curGameServer.part;
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MoZhangHelper");
        helper.CallStatic("mzLogin", new object[] { channel });
    }

    public override void OnLogin(string sessionId)
    {
        // The stored LoginAction replays the server request with the same session ID, so a retry
        // does not repeat the native login.
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            loginMz(sessionId);
        };
        loginMz(sessionId);
    }

    private void loginMz(string sessionId)
    {
        // The Uid field carries the server part number as text; for example, part 3 is sent as
        // "3".
        new WebRequest(WebRequest.Method.logIn,
                        "MoZhangLogIn",
                        OnLoginCallback,
                        new string[] { "userName", string.Empty,
                                        "PassWord", string.Empty,
                                        "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                        "ClientVersion", string.Empty,
                                        "Uid", ExtDataUp.curGameServer.part.ToString(),
                                        "SessionId", sessionId ,
                                        "Platform", SerializeGameData.getPlatformName(),
                                        "deviceNumber", SystemInfo.deviceUniqueIdentifier ,
                                        "systemType",  SystemInfo.operatingSystem,
                                         "deviceId2", LoadingUIMeths.GetDeviceId2()});

    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("MoZhangPlatformHelper OnLoginCallback");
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
            LoadingUIMeths.LogInSucceed(false);
        }
    }

    public override void Logout()
    {
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MoZhangHelper");
        // mzLogout only notifies the native side; no server request is made.
        helper.CallStatic("mzLogout", new object[] { });
    }
}
