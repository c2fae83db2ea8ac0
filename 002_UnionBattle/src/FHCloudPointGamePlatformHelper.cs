/*
 * Logs in through the CloudPoint Android SDK. Login starts it, the SDK passes a mobile number to
 * OnLogin, and loginCloudPoint posts that number as Uid in a cloudpointlogin request, kept in
 * UpdateGameInfoPanel.LoginAction for replay. GameNotify and ChangePassword are further
 * pass-throughs to the Java helper. A Succeed reply tells LoadingUIMeths that login is done.
 */
using UnityEngine;

using LitJson;

class FHCloudPointGamePlatformHelper : PlatformHelper
{
	public override void Login()
	{
		MyDebug.Log("FHCloudPointGamePlatformHelper Login");
		AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.CloudPointHelper");
		jo.CallStatic("login");
	}
	
	public override void OnLogin(string mobile)
	{
		MyDebug.Log(string.Format("FHCloudPointGamePlatformHelper OnLogin(mobile: {0})", mobile));

		UpdateGameInfoPanel.LoginAction = () => { loginCloudPoint(mobile); };
		loginCloudPoint(mobile);
	}

	public void GameNotify(string type)
	{
		// Returns without calling the SDK while UserInfo is null, because the level is read from
		// it. Otherwise type goes out with the level as a string, for example 15 as "15".
		if (GameDataMng.UserInfo == null) return;

		string level = GameDataMng.UserInfo.Level.ToString();

		AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.CloudPointHelper");
		jo.CallStatic("gameNotify", type, level);
	}

	public void ChangePassword()
	{
		AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.CloudPointHelper");
		jo.CallStatic("changPassword");
	}

	public override void Logout()
	{
		AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.CloudPointHelper");
		jo.CallStatic("logout");
	}

	private void loginCloudPoint(string mobile)
	{
		MyDebug.Log(string.Format("FHCloudPointGamePlatformHelper loginCloudPoint(mobile: {0})", mobile));

		// Token and SessionId are sent empty, so the mobile number alone identifies the player.
		new WebRequest("logIn", "cloudpointlogin", this.onLoginCallback,
		               "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
		               "ClientVersion", "",
		               "Uid", mobile,
		               "Token", "",
		               "SessionId", "",
		               "Platform", SerializeGameData.getPlatformName(),
		               "deviceNumber", SystemInfo.deviceUniqueIdentifier,
		               "systemType", SystemInfo.operatingSystem,
					   "deviceId2", LoadingUIMeths.GetDeviceId2());
	}
	
	private void onLoginCallback(JsonData token)
	{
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
		
		// A reply without a readable result leaves result empty, so nothing follows the logged
		// error.
		if (result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed();
		}
	}
}
