/*
 * Login helpers for several platform SDKs, each a PlatformHelper subclass. Most start login by
 * calling a static method on an Android Java helper class through AndroidJavaClass. The SDK's
 * result then enters OnLogin, which stores a closure that repeats the server login in
 * UpdateGameInfoPanel.LoginAction and also sends a "logIn" WebRequest at once, carrying device,
 * version and platform fields. The JSON reply reaches a private callback that reads the "result"
 * key and calls LoadingUIMeths.LogInSucceed only when it equals "Succeed". FHPlatformHelper also
 * keeps a username and password set by FromGuestAccount, which its callback clears on every reply.
 */
using System;
using UnityEngine;
using LitJson;

#region FengHua
class FHPlatformHelper : PlatformHelper
{
    /// <summary>
    /// Together with password: set only by FromGuestAccount, sent by loginFH as the userName and
    /// PassWord values, and reset to null in OnLoginCallback as soon as any reply arrives.
    /// </summary>
    private string username;
    private string password;

    /// <summary>
    /// Passed to LoadingUIMeths.setLastLogin only after this helper's server login succeeds.
    /// </summary>
    public static readonly string kPlatform = "ifeng";

    #region 版本更新
    public override void CheckUpdate()
    {
        MyDebug.Log("FHPlatformHelper.CheckUpdate");
        // Adds only a log line; all update checking is left to the base implementation.
        base.CheckUpdate();
        return;
    }
    #endregion

    #region 用户登录注销
    /// <summary>
    /// 拉起登录界面
    /// </summary>
    public override void Login()
    {
        MyDebug.Log("FHPlatformHelper.Login");
        // Turns on the main menu's temporary input blocker with 2f before the Java login call;
        // QuickLogin does the same before IfengEnterGame.
        MainMenuMeths.Inst.CreateTempDisableInputBtn(2f);
        // A new AndroidJavaClass is made on each call. CallStatic returns nothing here, so any
        // login result has to arrive by another path.
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        ajc.CallStatic("IfengLogin");
    }

    /// <summary>
    /// 检查用户登录状态
    /// </summary>
    /// <returns></returns>
    public override bool IsLogin()
    {
        MyDebug.Log("FHPlatformHelper.IsLogin");
        bool ret = false;
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        // Synchronous query; the false initialiser is always replaced by the Java method's return
        // value.
        ret = ajc.CallStatic<bool>("IfengIsLogin");
        return ret;
    }

    /// <summary>
    /// Asks the Java helper for the user name on every call; the local variable shadows the
    /// username field, so the field is left unchanged.
    /// </summary>
    public string GetUserName()
    {
        MyDebug.Log("FHPlatformHelper.GetUserName");
        string username = "A";
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        username = ajc.CallStatic<string>("IfengGetUserName");
        return username;
    }

    /// <summary>
    /// Logs only; no SDK setup is done here.
    /// </summary>
    public override void Init()
    {
        MyDebug.Log("FHPlatformHelper.Init");
    }

    /// <summary>
    /// Same steps as Login, except that the Java method called is IfengEnterGame.
    /// </summary>
    public override void QuickLogin()
    {
        MyDebug.Log("FHPlatformHelper.QuickLogin");
        MainMenuMeths.Inst.CreateTempDisableInputBtn(2f);
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        ajc.CallStatic("IfengEnterGame");
    }

    public override void EnterUserCenter()
    {
        MyDebug.Log("FHPlatformHelper.EnterUserCenter");
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        ajc.CallStatic("IfengCenter");
    }

    public override void Bind()
    {
        MyDebug.Log("FHPlatformHelper.Bind");
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        ajc.CallStatic("IfengBind");
    }
    public override bool IsBind()
    {
        MyDebug.Log("FHPlatformHelper.IsBind");
        // The true initialiser is always replaced by the Java result.
        bool ret = true;
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        ret = ajc.CallStatic<bool>("IfengIsBind");
        return ret;
    }
    /// <summary>
    /// The data argument is not read: every bind callback shows the bind-success tip and refreshes
    /// the account button.
    /// </summary>
    public override void OnBind(string data)
    {
        MyDebug.Log("FHPlatformHelper.OnBind");
        ComUICtrl.CreatePopTip(MLString.WEI_BO_BANG_DING_CHENG_GONG);
        refleshAccountButton();
    }

    /// <summary>
    /// 注销
    /// </summary>
    public override void Logout()
    {
        MyDebug.Log("FHPlatformHelper.Logout");
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        ajc.CallStatic("IfengLogout");
    }

    /// <summary>
    /// 回调逻辑：注销
    /// </summary>
    public override void OnLogout()
    {
        // Logs only; no local state is reset on logout.
        MyDebug.Log("FHPlatformHelper.OnLogout");
        return;
    }

    /// <summary>
    /// Logs only; no SDK call is made.
    /// </summary>
    public override void SwitchAccount()
    {
        MyDebug.Log("FHPlatformHelper.SwitchAccount");
        return;
    }

    /// <summary>
    /// 回调逻辑：登录
    /// </summary>
    public override void OnLogin(string ticket)
    {
        MyDebug.Log("FHPlatformHelper.OnLogin");
        // The closure captures ticket, so running LoginAction later repeats loginFH with this same
        // ticket; the direct call below makes the first attempt.
        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginFH(ticket);
        };
        loginFH(ticket);
    }
    #endregion

    /// <summary>
    /// Must run before OnLogin for loginFH to send these values; they last only until the next
    /// login reply clears them.
    /// </summary>
    public void FromGuestAccount(string username, string password)
    {
        MyDebug.Log("FHPlatformHelper.FromGuestAccount");
        this.username = username;
        this.password = password;
    }
    #region private
    private void loginFH(string ticket)
    {
        MyDebug.Log("FHPlatformHelper.loginFH");
        // The arguments after the callback are alternating key/value pairs. Uid carries the
        // current game server's part number rather than an account id, and GameDataVersion falls
        // back to "0" when Version is null.
        new WebRequest("logIn", "ifengLogIn", OnLoginCallback,
            "userName", username,
            "PassWord", password,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Uid", ExtDataUp.curGameServer.part.ToString(),
            "SessionId", ticket,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("IFengPlatformHelper OnLoginCallback");

        string result = string.Empty;
        // Credentials are dropped before the reply is examined, so they are cleared whether login
        // succeeded or failed.
        username = null;
        password = null;
        // If reading the reply throws, the exception is logged and result stays empty, which leads
        // to the failure tip below.
        try
        {
            MyDebug.Log(token.ToJson());
            result = (string)token["result"];
        }
        catch (Exception e)
        {
            MyDebug.LogError(e.ToString());
        }

        if (result == "Succeed")
        {
            // The platform name is recorded before LogInSucceed runs, and only on success.
            LoadingUIMeths.setLastLogin(kPlatform);
            LoadingUIMeths.LogInSucceed();
        }
        else
        {
            ComUICtrl.CreatePopTip(MLString.FH_LogIn_Failure_Tip);
        }
    }
    #endregion
}
#endregion
#region FengHuaXM
/// <summary>
/// Login through the FHXMHelper Java class: the SDK supplies a user id to OnLogin, and the session
/// id is fetched from Java separately.
/// </summary>
internal class FHXMPlatformHelper : PlatformHelper
{
    #region public
    public override void Login()
    {
        MyDebug.Log("FHXMPlatformHelper Login");
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.FHXMHelper");
        ajc.CallStatic("login");
    }
    public override void OnLogin(string userId)
    {
        // The session id is read once, before the closure is built, so a repeat through
        // LoginAction reuses it instead of asking Java again.
        string sessionId = getSessionId();
        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginXiaomi(userId, sessionId);
        };
        loginXiaomi(userId, sessionId);
    }
    public override void EnterUserCenter()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.FHXMHelper");
        ajc.CallStatic("gotoEnterance");
    }
    #endregion
    #region private
    private void loginXiaomi(string userId, string sessionId)
    {
        // userName and PassWord are sent empty; the account is identified by UserId together with
        // SessionId.
        new WebRequest("logIn", "FHXMLogIn", onLoginCallback,
            "userName", string.Empty,
            "PassWord", string.Empty,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "UserId", userId,
            "SessionId", sessionId,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2());
    }
    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("FHXMPlatformHelper OnLoginCallback");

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
        // Other outcomes only leave the log line; no tip is shown here, unlike FHPlatformHelper.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }

    private string getSessionId()
    {
        string sessionId;
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.FHXMHelper");
        // Synchronous call; the returned string is passed on without any check.
        sessionId = ajc.CallStatic<string>("getSessionId");

        return sessionId;
    }
    #endregion
}
#endregion
#region FengHuaYXGame
/// <summary>
/// Login through the YXGameHelper Java class, keyed by the openId that OnLogin receives;
/// SwitchAccount and Logout are also forwarded to Java.
/// </summary>
internal class FHYXGamePlatformHelper : PlatformHelper
{
    #region public
    public override void Login()
    {
        MyDebug.Log("yxgamePlatformHelper Login");
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.YXGameHelper");
        ajc.CallStatic("login");
    }
    public override void OnLogin(string openId)
    {
        MyDebug.Log(string.Format("yxgamePlatformHelper OnLogin(openId: {0})", openId));
        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginFXGame(openId);
        };
        loginFXGame(openId);
    }
    public override void SwitchAccount()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.YXGameHelper");
        ajc.CallStatic("userChange");
    }
    public override void Logout()
    {
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.YXGameHelper");
        ajc.CallStatic("logout");
    }
    #endregion
    #region private
    private void loginFXGame(string openId)
    {
        MyDebug.Log(string.Format("yxgamePlatformHelper loginFXGame(openId: {0})", openId));
        // openId travels in Uid; Token and SessionId are empty, and unlike the other helpers here
        // no userName or PassWord keys are sent.
        new WebRequest("logIn", "yxgamelogin", onLoginCallback,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Uid", openId,
            "Token", string.Empty,
            "SessionId", string.Empty,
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
        catch (Exception e)
        {
            MyDebug.LogError(e.ToString());
        }
        // A reply other than "Succeed" produces nothing beyond the log.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }
    #endregion
}
#endregion
#region FengHuaYd
/// <summary>
/// Login without an SDK screen: Login reads the user id from YdHelper straight away and calls
/// OnLogin itself.
/// </summary>
public class FHYdPlatformHelper : PlatformHelper
{
    #region public
    public override void Login()
    {
        MyDebug.Log("FHYdPlatformHelper.Login");
        string userId = string.Empty;
        AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.platform.YdHelper");
        userId = ajc.CallStatic<string>("getUserId");
        // A null or empty id shows a pop tip and sends no request; any other id goes to OnLogin
        // within this same call.
        if (string.IsNullOrEmpty(userId))
        {
            ComUICtrl.CreatePopTip("请先使用手机登录移动游戏账号");
        }
        else
        {
            OnLogin(userId);
        }
    }
    public override void OnLogin(string userId)
    {
        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginFHYd(userId);
        };
        loginFHYd(userId);
    }
    #endregion
    #region private
    private void loginFHYd(string userId)
    {
        MyDebug.Log("FHYdPlatformHelper.loginFHYd");
        // The user id is sent as userName, while Uid carries the server part number, as in
        // loginFH.
        new WebRequest("logIn", "ydLogin", OnLoginCallback,
            "userName", userId,
            "PassWord", string.Empty,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Uid", ExtDataUp.curGameServer.part.ToString(),
            "SessionId", string.Empty,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("IFengPlatformHelper OnLoginCallback");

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

        // Every other outcome, including a reply whose result could not be read, shows the generic
        // failure tip.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
        else
        {
            ComUICtrl.CreatePopTip(MLString.FH_LogIn_Failure_Tip);
        }
    }
    #endregion
}
#endregion
#region FengHuaIPhone
/// <summary>
/// Login with no Java call: Login hands a fixed session string straight to OnLogin, and OnLogout
/// resets the app and rebuilds the loading page.
/// </summary>
public class FHiToolsPlatformHelper : PlatformHelper
{
    public static readonly string kPlatform = "iTools";
    #region public
    public override void Login()
    {
        // No SDK round trip; this literal is what gets sent as SessionId.
        OnLogin("ITOOLS_SESSION_ID_PLACEHOLDER");
    }

    public override void OnLogin(string sid)
    {
        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginItools(sid);
        };
        loginItools(sid);
    }
    #endregion
    #region private
    private void loginItools(string sid)
    {
        new WebRequest("logIn", "FHiToolsLogIn", onLoginCallback,
            "userName", string.Empty,
            "PassWord", string.Empty,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", string.Empty,
            "Uid", ExtDataUp.curGameServer.part.ToString(),
            "SessionId", sid,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2());
    }
    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("FHiToolsPlatformHelper OnLoginCallback");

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

        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }
    #endregion
    /// <summary>
    /// Overridden with empty bodies, so calling EnterUserCenter or Init does nothing for this
    /// platform.
    /// </summary>
    public override void EnterUserCenter()
    {
    }
    public override void Init()
    {
    }
    public override void OnLogout()
    {
        // starLogin is set first, so it is already true when SNSCardApp resets and when the new
        // LoadingUIMeths page is created at the root.
        LoadingUIMeths.starLogin = true;
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
    }
}
#endregion
