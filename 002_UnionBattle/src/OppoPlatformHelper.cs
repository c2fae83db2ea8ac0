/*
 * Login opens the SDK through its own Java helper. OnLogin receives the user id, fetches a token
 * key and secret from the same Java class, and posts all three to the server as an "OppoLogIn"
 * request, also stored in LoginAction for replay. A successful reply finishes login and then
 * reports the server part, nickname and level back to the SDK. A failed reply is only logged, and
 * no logout follows.
 */
using System;
using UnityEngine;
using LitJson;


class OppoPlatformHelper : PlatformHelper {
	static string TAG = "OppoPlatformHelper";
	
	public OppoPlatformHelper() {
	}
	
	public override void Login() {
		MyDebug.Log(TAG + "login...");
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
		jc.CallStatic("login");
	}

	private string getTokenKey() {
		string token = "YOUR_OPPO_TOKEN_KEY";
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
		token = jc.CallStatic<string>("getTokenKey");
		return token;
	}

	private string getTokenSecret() {
		string token = "YOUR_OPPO_TOKEN_SECRET";
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
		token = jc.CallStatic<string>("getTokenSecret");
		return token;
	}

	public override void OnLogin(string uid) {
		string tokenKey = getTokenKey();
		string tokenSecret = getTokenSecret();
		// The key and secret are read once here, so a replay through LoginAction reuses them
		// unchanged.
		UpdateGameInfoPanel.LoginAction = delegate()
        {
            loginOppo(uid, tokenKey, tokenSecret);
        };
        loginOppo(uid, tokenKey, tokenSecret);
	}

	private void loginOppo(string uid, string tokenKey, string tokenSecret)
	{
		new WebRequest("logIn", "OppoLogIn", this.onLoginCallback
            , "userId", uid
            , "PassWord", string.Empty
		    , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
            , "ClientVersion", string.Empty
            , "TokenKey", tokenKey
            , "TokenSecret", tokenSecret
		    , "Platform", SerializeGameData.getPlatformName()
		    , "deviceNumber", SystemInfo.deviceUniqueIdentifier
		    , "systemType", SystemInfo.operatingSystem
            , "deviceId2", LoadingUIMeths.GetDeviceId2());
	}
	
	void onLoginCallback (JsonData token)
	{
		MyDebug.Log("OppoPlatformHelper OnLoginCallback");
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
		// Unlike most helpers here, a result other than "Succeed" triggers nothing beyond the log
		// entry above.
		if(result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
			AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
			// The server part becomes a string through concatenation with "". The nickname and
			// level are read from GameDataMng.UserInfo after LogInSucceed has returned.
			jc.CallStatic("doSubmit", "" + ExtDataUp.curGameServer.part, GameDataMng.UserInfo.NickName, GameDataMng.UserInfo.Level.ToString());
		}
	}

	public override void EnterUserCenter() {
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
		// The user center here opens the forum view of the Java helper instead of calling the base
		// impEnterUserCenter.
		jc.CallStatic("showForum");
	}
}
