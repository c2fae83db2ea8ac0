/*
 * Talks to the SDK through small static wrappers, each creating a new AndroidJavaClass per call.
 * Init only logs and does not call the base, so the shared Java object of PlatformHelper is never
 * created here and no imp method is used. OnLogin ignores its argument, reads the session id from
 * the SDK, and sends it as Uid in a "ucLogIn" request with the debug flag. No LoginAction replay
 * is stored. A failed reply forces the SDK login again.
 */
using System;
using UnityEngine;
using LitJson;

public class UCPlatformHelper : PlatformHelper
{
    public UCPlatformHelper()
    {
    }

    private static void ucLogin(Boolean bForce)
    {
        AndroidJavaClass UcHelper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
        UcHelper.CallStatic("ucLogin", bForce);
    }

    
    private static string ucGetSid()
    {
        AndroidJavaClass UcHelper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
        return UcHelper.CallStatic<string>("ucGetSid");
    }

    private static Boolean ucGetDebugMode()
    {
        AndroidJavaClass UcHelper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
        return UcHelper.CallStatic<Boolean>("ucGetDebugMode");
    }
    /// <summary>
    /// The logout and switch-account wrappers do nothing. SwitchAccount below calls ucLogin(true)
    /// instead.
    /// </summary>
    private static void ucLogout() { }
    private static void ucEnterUC()
    {
        AndroidJavaClass UcHelper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
        UcHelper.CallStatic("ucEnterUserCenter");
    }

    private static void ucSwitchAccount() { }

    /// <summary>
    /// Not calling base.Init is what keeps the shared Java object unset. This works only because
    /// nothing here uses the imp methods.
    /// </summary>
    public override void Init() {
        MyDebug.Log("UC Init");
    }

    public override void Login()
    {
        ucLogin(false);
    }

    public override void Logout()
    {
        ucLogout();
    }

    public override void EnterUserCenter()
    {
        ucEnterUC();
    }

    public override void OnLogin(string data)
    {
        string sid = ucGetSid();
        new WebRequest("logIn", "ucLogIn", this.OnLoginCallback
                       , "userName", string.Empty
                       , "PassWord", string.Empty
                       , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
                       , "ClientVersion", string.Empty
                       , "Uid", sid
                       , "SessionId", string.Empty
                       , "Platform", SerializeGameData.getPlatformName()
                       , "deviceNumber", SystemInfo.deviceUniqueIdentifier
                       , "systemType", SystemInfo.operatingSystem
                       , "isDebug", ucGetDebugMode() ? "1" : "0");
    }
    
	void OnLoginCallback (JsonData token)
	{
        MyDebug.Log(token.ToJson());
        string result = string.Empty;
        try
        {
            result = (string)token["result"];
        }
        catch(Exception e)
        {
            MyDebug.LogError(e.ToString());
        }
        if(result == "Succeed") {
            LoadingUIMeths.LogInSucceed(false);
        } else {
            // Forces the SDK login again, the same call SwitchAccount makes, rather than logging
            // out.
            ucLogin(true);
        }
	}

    public override void OnLogout()
    {
	}


	public override void SwitchAccount()
    {
        ucLogin(true);
    }

}
