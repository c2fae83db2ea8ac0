/*
 * Logs in through the FGwan Android SDK. Login starts the SDK, which hands a token to OnLogin.
 * loginFGwan resets SNSCardApp, posts that token as an fgwanlogin request and saves the same call
 * in UpdateGameInfoPanel.LoginAction. The reply handler reports the player's role to the SDK
 * through SubmitRoleInfo, then tells LoadingUIMeths on Succeed.
 */
using System;

using LitJson;

using UnityEngine;


class FH5GwanPlatformHelper : PlatformHelper
{
	public override void Login()
	{
		MyDebug.Log("fgwanPlatformHelper Login");
		AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FGwanHelper");
		jo.CallStatic("login");
	}

	public override void OnLogin(string token)
	{
		MyDebug.Log(string.Format("fgwanPlatformHelper OnLogin(token: {0})", token));

		UpdateGameInfoPanel.LoginAction = () => { loginFGwan(token); };
		loginFGwan(token);
	}

	public override void SwitchAccount()
	{
		AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FGwanHelper");
		jo.CallStatic("changeAccount");
	}

	public override void Logout()
	{
		AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FGwanHelper");
		jo.CallStatic("logout");
	}

	private void SubmitRoleInfo(int userId, string userName, int userLevel, int userYuanBao, int userVip)
	{
		var gameServer = ExtDataUp.curGameServer;

		AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.FGwanHelper");
		// The argument order is server part as a string, server name, user id as a string, name,
		// level, YuanBao, an empty string, then VIP; level, YuanBao and VIP stay int.
		jo.CallStatic("submitRoleInfo", gameServer.part.ToString(), gameServer.Name
			, userId.ToString(), userName
			, userLevel
			, userYuanBao, ""
			, userVip);
	}

	private void ClearWebActions()
	{
		SNSCardApp.instance.reset();
	}

	private void loginFGwan(string token)
	{
		MyDebug.Log(string.Format("fgwanPlatformHelper loginFGwan(token: {0})", token));

		// The app is reset before every attempt, including replays through LoginAction.
		ClearWebActions();
		new WebRequest("logIn", "fgwanlogin", this.onLoginCallback,
					   "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
					   "ClientVersion", "",
					   "Uid", "",
					   "Token", token,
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

			// Role info is submitted inside the try whatever result holds. If reading UserInfo
			// throws, the error is caught and logged, and a Succeed already stored in result still
			// leads to LogInSucceed.
			var userInfo = GameDataMng.UserInfo;
			this.SubmitRoleInfo(userInfo.ID, userInfo.NickName, userInfo.Level, userInfo.YuanBao, userInfo.Vip);
		}
		catch (Exception e)
		{
			MyDebug.LogError(e.ToString());
		}
		
		if (result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed();
		}
	}
}
