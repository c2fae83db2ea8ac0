/*
 * Runs a server login whose Login, Logout, SwitchAccount and EnterUserCenter overrides only write
 * log lines. The login starts when OnLogin receives a player ID. loginXlive sends that ID to the
 * game server as PlayerId, and onLoginCallback completes the login when the server replies
 * Succeed.
 */
using System;
using LitJson;
using UnityEngine;

public class OpenXlivePlatformHelper : PlatformHelper
{
    public override void Logout()
    {
        MyDebug.Log("OpenXlivePlatformHelper.Logout");

    }

    public override void Login()
    {
        MyDebug.Log("OpenXlivePlatformHelper.Login");
    }

    public override void SwitchAccount()
    {
        MyDebug.Log("OpenXlivePlatformHelper.SwitchAccount");
    }

    public override void EnterUserCenter()
    {
        MyDebug.Log("OpenXlivePlatformHelper.EnterUserCenter");
    }

    public string getToken()
    {
        MyDebug.Log("OpenXlivePlatformHelper.getToken");
        string result = "no token";
        return result;
    }

    public override void OnLogin(string param)
    {
        MyDebug.Log("OpenXlivePlatformHelper.OnLogin with param: " + param);


        // A null or empty param ends OnLogin before any retry action is stored or any request is
        // sent.
        if (String.IsNullOrEmpty(param))
            return;

        // The stored LoginAction resends the same player ID for a retry.
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            loginXlive(param);
        };
        loginXlive(param);
    }

    private void loginXlive(string pid)
    {
        MyDebug.Log("OpenXlivePlatformHelper.loginXlive");
        // The player ID is the only credential; userName, PassWord and AccessToken go out empty.
        new WebRequest(WebRequest.Method.logIn,
                            "OpenXliveLogin",
                            onLoginCallback,
                            new string[] {  "userName" , string.Empty,
                        "PassWord" , string.Empty,
                        "GameDataVersion",GameDataMng.GameInfo.Version ?? "0",
                        "ClientVersion" , string.Empty ,
                        "PlayerId" , pid,
                        "AccessToken" , string.Empty ,
                        "Platform", SerializeGameData.getPlatformName(),
                        "deviceNumber", SystemInfo.deviceUniqueIdentifier ,
                        "systemType",  SystemInfo.operatingSystem,
                         "deviceId2", LoadingUIMeths.GetDeviceId2()});
    }

    public void onLoginCallback(JsonData token)
    {
        MyDebug.Log("OpenXlivePlatformHelper OnLoginCallback");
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
