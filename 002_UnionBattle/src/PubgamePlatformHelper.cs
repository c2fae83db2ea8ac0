/*
 * Init adds a widget setup call after the base SDK init. Login starts with a version check in the
 * Java helper rather than the base login. OnLogin sends the SDK player id as Uid in a
 * "PubgameLogin" request and keeps it in LoginAction for replay. The reply may trigger a
 * completion report to the SDK before the result decides between finishing login and logging out.
 */
using UnityEngine;
using System;
using LitJson;

class PubgamePlatformHelper : PlatformHelper {

	public PubgamePlatformHelper()
    {
	}

	public override void Init() {
		// base.Init must come first because it creates the shared Java object that impLogout uses
		// on a failed login.
		base.Init ();
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.PubgameHelper");
		jc.CallStatic("PubgameInitWidget");
	}
	
	public override void Login() {
		MyDebug.Log("PubgamePlatformHelper login");
		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.PubgameHelper");
		jc.CallStatic("PubgameCheckVersion");
	}
	
	public override void OnLogin(string data) {
		MyDebug.Log("PubgamePlatformHelper OnLogin data : "+data);
		UpdateGameInfoPanel.LoginAction = delegate()
		{
			LoginPubgame(data);
		};
		LoginPubgame(data);
	}

	void LoginPubgame(string playId)
	{
		new WebRequest("logIn", "PubgameLogin", this.OnLoginCallback
		               , "userName", string.Empty
		               , "PassWord", string.Empty
		               , "GameDataVersion", (GameDataMng.GameInfo.Version ?? "0")
		               , "ClientVersion", string.Empty
		               , "Uid", playId
		               , "SessionId", string.Empty
		               , "Platform", SerializeGameData.getPlatformName()
		               , "deviceNumber", SystemInfo.deviceUniqueIdentifier
		               , "systemType", SystemInfo.operatingSystem
                       , "deviceId2", LoadingUIMeths.GetDeviceId2());
	}
	
	void OnLoginCallback (JsonData token)
	{
		MyDebug.Log("PubgamePlatformHelper OnLoginCallback");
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
		// Runs whenever the reply lacks an "old" key, before the result check and regardless of
		// its outcome. The server part is sent as a string.
		if (!token.ContainsKey("old")) {
			AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.PubgameHelper");
			jc.CallStatic("PubgameCPAComplete", "" + ExtDataUp.curGameServer.part);
		}
		if(result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
		else
		{
			// Any result other than "Succeed", including a reply the try block could not read,
			// ends in the base logout.
			impLogout();
		}
	}
}
