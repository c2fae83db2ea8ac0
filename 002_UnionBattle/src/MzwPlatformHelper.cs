/*
 * Logs in through an Android-side helper class and the game server. Login starts the native login,
 * which reports back through OnLogin with a token. loginMzw sends that token to the server, and
 * OnLoginCallback completes the login only on a Succeed reply. Logout just forwards to the native
 * logout.
 */
using LitJson;
using UnityEngine;

public class MzwPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MzwHelper");
        helper.CallStatic("login", new object[] { });
    }

    public override void Logout()
    {
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.MzwHelper");
        helper.CallStatic("logout", new object[] { });
    }

    public override void OnLogin(string token)
    {
        // The stored LoginAction resends the same token, so the server login can be retried
        // without another native login.
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            loginMzw(token);
        };
        loginMzw(token);
    }

    private void loginMzw(string token)
    {

        // Uid, userName and PassWord go out empty, so the token is the only credential the server
        // gets.
        new WebRequest(WebRequest.Method.logIn,
                    "MzwLogin",
                    onLoginCallback,
                    new string[] {  "userName" , string.Empty,
                                    "PassWord" , string.Empty,
                                    "GameDataVersion",GameDataMng.GameInfo.Version ?? "0",
                                    "ClientVersion" , string.Empty ,
                                    "Uid" , string.Empty,  
                                    "Token", token,
                                    "Platform", SerializeGameData.getPlatformName(),
                                    "deviceNumber", SystemInfo.deviceUniqueIdentifier ,
                                    "systemType",  SystemInfo.operatingSystem,
                                    "deviceId2", LoadingUIMeths.GetDeviceId2()});
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("MzwPlatformHelper OnLoginCallback");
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

        // Other results, including the empty value left by an unreadable reply, are ignored.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }
}
