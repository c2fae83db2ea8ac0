/*
 * Connects the platform-helper interface to the static FbPlatform wrapper. Login tracks a
 * registration event for some configurations and starts the SDK login. OnLogin then reads the
 * access token, keeps a retry closure in UpdateGameInfoPanel.LoginAction and sends the token to
 * the server with a newAccount flag. The login reply either completes login, possibly logging the
 * player's level, or logs out and shows a dialog chosen by the result string. Binding follows the
 * same route: OnBind posts the token and OnBindCallback maps a numeric result to tips.
 */
using System;
using UnityEngine;
using LitJson;

public class FbPlatformHelper : PlatformHelper
{
    #region Analysis
    public enum analysisEvent
    {
        tapjoyAnalysisReachLv5,
    }
    #endregion
    #region public
    public override void Init()
    {
    }

    /// <summary>
    /// Sent as newAccount "1" or "0" by LogInFb; the retry closure in OnLogin sets it to false
    /// before resending.
    /// </summary>
    public bool NewAccount = false;
    public override void Login()
    {
        MyDebug.Log("FbPlatformHelper Login");

        // The registration event is tracked before the SDK login, and only for the TW Fenvevia and EN
        // configurations.
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia && GameConfig.Language == LanguageType.TW)
        {
            AppsFlyerHelper.TrackEvent("registration", "facebook");
        }
        else if (GameConfig.Language == LanguageType.EN)
        {
            AppsFlyerHelper.TrackEvent("registration", string.Empty);
        }

        FbPlatform.login();
    }
    public override void Logout()
    {
        FbPlatform.logOut();
    }
    public override void SwitchAccount()
    {
    }
    public override void EnterUserCenter()
    {
    }
    public override void OnLogin(string data)
    {
        MyDebug.Log("FbPlatformHelper OnLogin");
        // The data argument is ignored; the token is read once here, and the retry closure reuses
        // this token instead of fetching a new one.
        string accessToken = FbPlatform.getAccessToken();
        MyDebug.Log("token = " + accessToken);
        UpdateGameInfoPanel.LoginAction = () =>
        {
            NewAccount = false;
            LogInFb(accessToken);
        };
        LogInFb(accessToken);
    }
    private void LogInFb(string accessToken)
    {
        // The access token travels in Uid; userName, PassWord and SessionId are empty for this
        // platform.
        new WebRequest("logIn", "fbLogIn", OnLoginCallback,
         "userName", string.Empty,
         "PassWord", string.Empty,
         "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
         "ClientVersion", string.Empty,
         "Uid", accessToken,
         "SessionId", string.Empty,
         "Platform", SerializeGameData.getPlatformName(),
         "deviceNumber", SystemInfo.deviceUniqueIdentifier,
         "systemType", SystemInfo.operatingSystem,
         "deviceId2", LoadingUIMeths.GetDeviceId2(),
         "newAccount", NewAccount ? "1" : "0"
        );
    }
    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("FbPlatformHelper OnLoginCallback");

        string result = string.Empty;

        // When the key is missing, result stays empty and falls through to the generic error
        // branch.
        if (token.ContainsKey("result"))
        {
            result = (string)token["result"];
        }

        if (result == "Succeed")
        {
            LoadingUIMeths.setLastLogin("platform");
            LoadingUIMeths.LogInSucceed();
            // Level logging happens only for curConfig 100, 101 or 10, and only after LogInSucceed
            // has run.
            if (GameConfig.curConfig == 100
                || GameConfig.curConfig == 101
                || GameConfig.curConfig == 10)
            {
                FbPlatform.logLevel(GameDataMng.UserInfo.ID, GameDataMng.UserInfo.Level);
            }
        }
        else if (result == "NoAccount")
        {
            // Each failure branch first logs out through whatever helper PlatformFactory returns,
            // then shows a dialog on the current page; only the message differs between NoAccount,
            // AlreayRegister and any other result.
            PlatformFactory.getPlatformHelper().Logout();
            var curPage = PagesRoot.instance.CurPage;
            ComUICtrl.CreateDialogTip(curPage.gameObject, MLString.FB_NoAccount, null, null, string.Empty);
        }
        else if (result == "AlreayRegister")
        {
            PlatformFactory.getPlatformHelper().Logout();
            var curPage = PagesRoot.instance.CurPage;
            ComUICtrl.CreateDialogTip(curPage.gameObject, MLString.FB_AlreadyRegister, null, null, string.Empty);
        }
        else
        {
            PlatformFactory.getPlatformHelper().Logout();
            var curPage = PagesRoot.instance.CurPage;
            ComUICtrl.CreateDialogTip(curPage.gameObject, MLString.FB_Error, null, null, string.Empty);
        }
    }
    public override void OnLogout()
    {
    }
    public override void Bind()
    {
        FbPlatform.bind();
    }
    public override void OnBind(string data)
    {
        MyDebug.Log("FbPlatformHelper OnBind");
        string accessToken = FbPlatform.getAccessToken();
        MyDebug.Log(accessToken);
        new WebRequest("bind", "facebook", OnBindCallback,
            "accessToken", accessToken
            );
    }
    private void OnBindCallback(JsonData data)
    {
        MyDebug.Log("OnBindCallback");
        // 2 is the fallback: a non-numeric result or a thrown lookup both land in the default
        // branch. When the lookup throws, Logout runs in the catch and again in the default case.
        // Example: "1" shows the already-bound tip and logs out.
        int result = 2;
        try
        {
            if (!int.TryParse((string)data["result"], out result)) result = 2;
        }
        catch (Exception e)
        {
            MyDebug.LogError(e + data.ToJson());
            Logout();
        }
        switch (result)
        {
            // 0 means the bind was accepted: "platform" is stored as the last login and the
            // account button is refreshed.
            case 0:
                {
                    ComUICtrl.CreatePopTip(MLString.WEI_BO_BANG_DING_CHENG_GONG);
                    LoadingUIMeths.setLastLogin("platform");
                    refleshAccountButton();
                    break;
                }
            case 1:
                {
                    ComUICtrl.CreatePopTip(MLString.WEI_BO_YI_BANG_DING);
                    Logout();
                    break;
                }
            default:
                {
                    ComUICtrl.CreatePopTip(MLString.WEI_BO_BANG_DING_CHU_CUO);
                    Logout();
                    break;
                }
        }
    }
    public override bool IsBind()
    {
        // Answers from cached user info rather than asking the SDK; only the value 1 counts as
        // bound.
        return GameDataMng.UserInfo.IsBindFacebook == 1;
    }

    #region Analysis
    public override void Analysis(int eventId)
    {

    }
    #endregion
    #endregion
}
