/*
 * Drives the DPay Android SDK through static calls on its Java helper, each inside a using block
 * so the AndroidJavaClass is disposed right after the call. OnLogin ignores its data argument.
 * Each time loginDPay runs, it asks the SDK for the user id and session id and posts an mdongLogin
 * request. The same call is saved as UpdateGameInfoPanel.LoginAction for replays. A Succeed reply
 * is passed on to LoadingUIMeths, and other replies are only logged.
 */
using UnityEngine;
using LitJson;

public class DPayPlatformHelper : PlatformHelper
{
    public override void Init()
    {
        MyDebug.Log("DPayPlatformHelper.Init");
        using (AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.dpay.DPayHelper"))
        {
            jo.CallStatic("dpInitSDK");
        }
    }

    public override void Login()
    {
        using (AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.dpay.DPayHelper"))
        {
            jo.CallStatic("dpLogin");
        }
    }

    public override void OnLogin(string data)
    {
        
		// The stored action calls loginDPay instead of capturing values, so a replay fetches fresh
		// ids from the SDK.
		UpdateGameInfoPanel.LoginAction = () => { loginDPay(); };
        loginDPay();
    }

    private int getUserId(){
        int  uid=0;
        using (AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.dpay.DPayHelper"))
        {
            // The SDK returns the user id as an int, and loginDPay sends it as its decimal string,
            // for example 12345 as "12345".
            uid = jo.CallStatic<int>("dpGetUserId");
        }
        return uid;
    }
    private string getSessionId(){
        string sessionId = string.Empty;
        using (AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.dpay.DPayHelper"))
        {
            sessionId = jo.CallStatic<string>("dpGetSessionId");
        }
        return sessionId;
    }
    private void loginDPay(){
        int uid = getUserId();
        string sid = getSessionId();

        // The identity travels only in Uid and SessionId; userName, PassWord and ClientVersion are
        // empty, and deviceId2 is added alongside the device fields.
        new WebRequest("logIn", "mdongLogin", OnLoginCallback,
                       "userName", "",
                       "PassWord", "",
                       "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                       "ClientVersion", "",
                       "Uid", uid.ToString(),
                       "SessionId", sid,
                       "Platform", SerializeGameData.getPlatformName(),
                       "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                       "systemType", SystemInfo.operatingSystem,
					   "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("DPayPlatformHelper OnLoginCallback");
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
        // A reply whose result cannot be read leaves result empty, so nothing happens beyond the
        // logged error.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }  

    public override void SwitchAccount()
    {
        using (AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.dpay.DPayHelper"))
        {
            jo.CallStatic("dpSwitchAccount");
        }
    }

    public override void EnterUserCenter()
    {
        using (AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.dpay.DPayHelper"))
        {
            jo.CallStatic("dpEnterUserCenter");
        }
    }
}
