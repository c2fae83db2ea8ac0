/*
 * Bridges the AnZhi Android SDK to the game's login flow. Login, Logout and EnterUserCenter call
 * static methods on a Java helper class, and the SDK reports back through OnLogin with a JSON
 * string holding uid and sid. OnLogin sends those to the game server as an anZhiLogIn request and
 * stores the same call in UpdateGameInfoPanel.LoginAction so it can be replayed. When the server
 * answers Succeed, the callback asks the SDK for its floating icon and then tells LoadingUIMeths
 * that login is done. OnLogout resets the app and rebuilds the loading page with starLogin set.
 */
using UnityEngine;
using System;
using LitJson;

public class AnZhiPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.Log("AnZhiPlatformHelper.Login");
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
        // Only starts the SDK login; the outcome arrives later as a separate OnLogin call, not as
        // a return value here.
        jo.CallStatic("azLogin");
    }

    public override void OnLogin(string data)
    {
        // ToObject runs outside the try, so the catch below only handles a JsonException raised
        // while reading uid and sid.
        JsonData j = JsonMapper.ToObject(data);
        try
        {
            string uid = (string)j["uid"];
            string sid = (string)j["sid"];

            // The closure keeps this exact uid and sid, so a replay reuses them without another
            // SDK round trip. It is set before the first attempt, so it exists even if that
            // attempt fails.
            UpdateGameInfoPanel.LoginAction = () => { loginAnZhi(uid, sid); };
            loginAnZhi(uid, sid);
        }
        catch (JsonException e)
        {
            MyDebug.LogError(e.Message);
        }
    }

	private void loginAnZhi(string uid, string sessionId)
	{
		// GameDataVersion falls back to "0" when no version is stored; userName, PassWord and
		// ClientVersion go out empty, and Uid and SessionId identify the player.
		new WebRequest("logIn", "anZhiLogIn", OnLoginCallback,
		               "userName", "",
		               "PassWord", "",
		               "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
		               "ClientVersion", "",
		               "Uid", uid,
		               "SessionId", sessionId,
		               "Platform", SerializeGameData.getPlatformName(),
		               "deviceNumber", SystemInfo.deviceUniqueIdentifier,
		               "systemType", SystemInfo.operatingSystem,
		               "deviceId2", LoadingUIMeths.GetDeviceId2());
	}

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("AnZhiPlatformHelper.OnLoginCallback");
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

        // This is an exact match only. A missing or unreadable result stays empty, so a failed
        // reply simply ends here with only a log line.
        if (result == "Succeed")
        {
            // The float icon is created only after the server accepts the login, and before the
            // game is told that login succeeded.
            AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
            jo.CallStatic("azCreateFloaticon");
            LoadingUIMeths.LogInSucceed();
        }
    }

    public override void Logout()
    {
        MyDebug.Log("AnZhiPlatformHelper.Logout");
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
        jo.CallStatic("azLogout");
    }

    public override void OnLogout()
    {
        MyDebug.Log("AnZhiPlatformHelper.OnLogout");
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
        // Sets starLogin, then resets SNSCardApp before the loading page is recreated at the root.
        LoadingUIMeths.starLogin = true;
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
    }

    public override void EnterUserCenter()
    {
        MyDebug.Log("AnZhiPlatformHelper.EnterUserCenter");
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
        jo.CallStatic("azEnterUserCenter");
    }
}
