using System;
using LitJson;
using UnityEngine;

/// <summary>
/// The loading and login page. With no vendor platform (PlatformType.None) the player signs in with
/// an account and password, registers one, or takes a quick account from the server; on a vendor
/// platform the login button opens the vendor's login, whose reply reaches the helper. The server's
/// login reply is the player (UserInfo's members) with its "result"; LogInSucceed reads it from
/// the last request.
/// </summary>
public class LoadingUIMeths : PageBase
{
	/// <summary>
	/// Set by a logout: the page then waits for the player instead of signing in by itself.
	/// </summary>
	public static bool starLogin = false;

	/// <summary>
	/// Set when the account was just made by a quick register; the activity page then skips its
	/// bind prompt once.
	/// </summary>
	public static bool BindAfterLogin = false;

	UITextField account;
	UITextField password;

	public override string BG_Name { get { return "CommonBg/LoadingUIBG"; } }
	public override bool BG_Black { get { return false; } }

	public override void Start()
	{
		base.Start();
		ComUICtrl.CreatText(gameObject, new Vector3(0, 60, -1), "server", ExtDataUp.curGameServer.Name, Color.white);
		LoginHistory.LoginInfo info = LoginHistory.Instance().GetInfo();
		if (GameConfig.PlatformType != PlatformType.None)
		{
			CreateButton("login", new Vector3(0, -30, -1), MLString.Deng_Lu, () => PlatformFactory.getPlatformHelper().Login());
			if (!starLogin)
			{
				PlatformFactory.getPlatformHelper().Login();
			}
			return;
		}
		ComUICtrl.CreatText(gameObject, new Vector3(0, 40, -1), "title", MLString.Account_Login, Color.white);
		account = TextAndField("account", new Vector3(-50, 20, -1), MLString.Account_Name);
		password = TextAndField("password", new Vector3(-50, 2, -1), MLString.MI_MA);
		password.password = true;
		account.Text = info.UserName ?? string.Empty;
		password.Text = info.PassWord ?? string.Empty;
		CreateButton("login", new Vector3(30, -20, -1), MLString.Deng_Lu, () =>
		{
			if (CheckInput())
			{
				Login(account.Text, password.Text);
			}
		});
		CreateButton("register", new Vector3(-30, -20, -1), MLString.ZHU_CE_ZHANG_HAO, () =>
		{
			if (CheckInput())
			{
				Register(account.Text, password.Text);
			}
		});
		CreateButton("quick", new Vector3(0, -40, -1), MLString.JIN_RU, QuickRegister);
		if (!starLogin && !string.IsNullOrEmpty(info.UserName))
		{
			Login(info.UserName, info.PassWord);
		}
	}

	UITextField TextAndField(string name, Vector3 pos, string label)
	{
		SpriteText text = ComUICtrl.CreatText(gameObject, pos, name + "Text", label, Color.white, FontSize.SML,
			SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		UITextField field = ComUICtrl.CreatUITextField(text.gameObject, new Vector3(55, 0, 0), "TextFieldObj");
		field.gameObject.name = name;
		field.maxLength = 20;
		return field;
	}

	void CreateButton(string name, Vector3 pos, string text, Action action)
	{
		ComUICtrl.CreateTexButton(gameObject, pos, action, text, "CommonBtnUI/button_H").gameObject.name = name;
	}

	// The same length checks as the game's account dialogs.
	bool CheckInput()
	{
		if (account.Text.Length < 6)
		{
			ComUICtrl.CreatePopTip(MLString.Account_Input);
			return false;
		}
		if (password.Text.Length < 6)
		{
			ComUICtrl.CreatePopTip(MLString.Password_Input);
			return false;
		}
		return true;
	}

	static void Login(string username, string pass)
	{
		UpdateGameInfoPanel.LoginAction = () => Login(username, pass);
		WebRequestHelper.GetPlayerLoginInfo(ExtDataUp.curGameServer.part.ToString(), username, pass, string.Empty,
			token => OnLoginCallback(token, username, pass));
	}

	static void OnLoginCallback(JsonData token, string username, string pass)
	{
		string result = token.ContainsKey("result") ? (string)token["result"] : string.Empty;
		LoginHistory history = LoginHistory.Instance();
		if (result == "Succeed")
		{
			LoginHistory.LoginInfo info = history.GetInfo();
			bool quick = info.IsQuickRegister && info.UserName == username;
			info.UserName = username;
			info.PassWord = pass;
			LogInSucceed(quick);
		}
		else if (result == "NameErr")
		{
			ComUICtrl.CreatePopTip(MLString.ERRORTIPS_LOGIN_NAMEERR);
			history.Clear();
		}
		else if (result == "PassWordErr")
		{
			ComUICtrl.CreatePopTip(MLString.ERRORTIPS_LOGIN_PASSWORDERR);
			history.Clear();
		}
		else
		{
			ComUICtrl.CreatePopTip(MLString.FH_LogIn_Failure_Tip);
		}
	}

	static void Register(string username, string pass)
	{
		WebRequestHelper.RegisterAccount(username, string.Empty, pass, string.Empty, token =>
		{
			string result = token.ContainsKey("result") ? (string)token["result"] : string.Empty;
			if (result == "Succeed")
			{
				Remember(username, pass, false);
				Login(username, pass);
			}
			else
			{
				ComUICtrl.CreatePopTip(result == "NameErr" ? MLString.ERRORTIPS_SIGNIN_USERNAME_EXIST : MLString.OP_RegisterFail);
			}
		});
	}

	// The server makes the account and answers with its UserName and PassWord.
	static void QuickRegister()
	{
		WebRequestHelper.QucikRegisterGame(token =>
		{
			string result = token.ContainsKey("result") ? (string)token["result"] : string.Empty;
			if (result == "Succeed")
			{
				string username = (string)token["UserName"];
				string pass = (string)token["PassWord"];
				Remember(username, pass, true);
				BindAfterLogin = true;
				Login(username, pass);
			}
			else
			{
				ComUICtrl.CreatePopTip(MLString.OP_RegisterFail);
			}
		});
	}

	static void Remember(string username, string pass, bool quick)
	{
		LoginHistory history = LoginHistory.Instance();
		LoginHistory.LoginInfo info = history.GetInfo();
		info.UserName = username;
		info.PassWord = pass;
		info.IsQuickRegister = quick;
		history.Save();
	}

	/// <summary>
	/// The server took the login: the player comes from the login reply (the last request's answer),
	/// the game data is laid onto it, the novice guide starts at the player's step, and the main page opens.
	/// </summary>
	public static void LogInSucceed(bool isQuickRegister = false)
	{
		JsonData reply = JsonMapper.ToObject(SNSCardApp.instance.LastWebReqest.mWWW.text);
		GameDataMng.UserInfo = GameDataMng.JsonToObject<UserInfo>(reply);
		GameDataMng.updateUserInfo();
		GuidePage.StartAt(GameDataMng.UserInfo.CurGuideType);
		UserSetting.setUserID(GameDataMng.UserInfo.ID.ToString());
		UserSetting.setPartNo(ExtDataUp.curGameServer.part);
		LoginHistory.Instance().GetInfo().IsQuickRegister = isQuickRegister;
		LoginHistory.Instance().Save();
		HuoDongPage.IsJustLogin = true;
		PagesRoot.CreatePageAtRoot<cMainPageList>();
	}

	/// <summary>
	/// Which way the player signed in last ("platform", a vendor's name), kept in the login history.
	/// </summary>
	public static void setLastLogin(string platform)
	{
		LoginHistory.Instance().GetInfo().LastLogin = platform;
		LoginHistory.Instance().Save();
	}

	/// <summary>
	/// The phone's own device id from the Java side; off the phone, Unity's device id.
	/// </summary>
	public static string GetDeviceId2()
	{
		try
		{
			return new AndroidJavaClass("com.lorberen.platform.platHelper").CallStatic<string>("GetDeviceId");
		}
		catch
		{
			return SystemInfo.deviceUniqueIdentifier;
		}
	}
}
