/*
 * Logs in through its own Java helper. OnLogin gets an access token, reads the player id from the
 * same Java class, and sends both in a "UucunLogin" request, storing a replay in LoginAction.
 * Logout goes to the SDK, and OnLogout returns the client to the loading page. A failed reply is
 * only logged.
 */
using System;
using UnityEngine;
using LitJson;

class UucunPlatformHelper : PlatformHelper
{
	/// <summary>
	/// Used as a log prefix with no separator, e.g. "UucunPlatformHelperlogin".
	/// </summary>
	string TAG = "UucunPlatformHelper";
	public UucunPlatformHelper()
    {
	}

	public override void Login() {
		MyDebug.Log (TAG + "login");
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.UucunHelper");
		jc.CallStatic("login");
	}

	public string getUid() {
		MyDebug.Log (TAG + "get token");
		string uid = "noid";
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.UucunHelper");
		uid = jc.CallStatic<string>("getUid");
		return uid;
	}

	public override void OnLogin(string token) {
		// The uid is read once here, so a replay through LoginAction reuses it with the same
		// token.
		string uid = getUid ();
		MyDebug.Log ("uid : " + uid);
		UpdateGameInfoPanel.LoginAction = delegate()
		{
			loginUucun(uid, token);
		};
        loginUucun(uid, token);
	}

	public override void Logout() {
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.UucunHelper");
		jc.CallStatic("logout");
	}

	public override void OnLogout() {
		// Returns to the login flow in this order: starLogin is set first, app state is reset
		// through SNSCardApp.instance, and only then is a new LoadingUIMeths page created at the
		// root.
		LoadingUIMeths.starLogin = true;
		SNSCardApp.instance.reset ();
		PagesRoot.CreatePageAtRoot<LoadingUIMeths> ();
	}

	public override void EnterUserCenter() {
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.UucunHelper");
		jc.CallStatic("accountSetting");
	}

	void loginUucun(string uid, string token) {
		// The player id goes under "PlayerId" and the SDK token under "AccessToken", in place of
		// the Uid and SessionId pairs used by other helpers.
		new WebRequest("logIn", "UucunLogin", this.onLoginCallback
		               , "userName", string.Empty
		               , "PassWord", string.Empty
		               , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
		               , "ClientVersion", string.Empty
		               , "PlayerId", uid
		               , "AccessToken", token
		               , "Platform", SerializeGameData.getPlatformName()
		               , "deviceNumber", SystemInfo.deviceUniqueIdentifier
		               , "systemType", SystemInfo.operatingSystem
                       , "deviceId2", LoadingUIMeths.GetDeviceId2());
	}
	
	void onLoginCallback (JsonData token)
	{
		MyDebug.Log(TAG + "OnLoginCallback");
		string result = string.Empty;
		try
		{
			MyDebug.Log(token.ToJson());
			result = (string)token["result"];
		}
		catch(Exception e)
		{
			MyDebug.LogError(e.ToString());
		}
		if(result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
	}
}
