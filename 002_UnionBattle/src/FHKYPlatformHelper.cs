/*
 * Logs in without a platform SDK, using a fixed placeholder token. Login and SwitchAccount both
 * call OnLogin with it. loginKY then posts an FHKYLogIn request whose Uid is the current server's
 * part value, and saves the call in UpdateGameInfoPanel.LoginAction. After the update check,
 * OnCheckUpdate opens the ExtDataUp page, and OnLogout resets the app and rebuilds the loading
 * page.
 */
using UnityEngine;
using LitJson;

class FHKYPlatformHelper : PlatformHelper
{
    public override void CheckUpdate()
    {
        base.CheckUpdate();
    }

    public override void OnCheckUpdate(string receipt)
    {
        // The receipt is ignored; the page opens whatever the update check returned.
        PagesRoot.CreatePageAtRoot<ExtDataUp>();
    }

    public override void SwitchAccount()
    {
        MyDebug.Log("FHKYPlatformHelper SwitchAccount");
        // This does not log out first; it logs straight back in with the same placeholder token.
        this.OnLogin("MOCK_ACCOUNT_TOKEN"); //模拟账号
    }

    public override void Login()
    {
        MyDebug.Log("FHKYPlatformHelper Login");
        this.OnLogin("MOCK_ACCOUNT_TOKEN"); //模拟账号
    }

    public override void EnterUserCenter() 
    { 
        MyDebug.Log("FHKYPlatformHelper Login"); 
    }

    public override void Logout()
    {
        // Only logs here; OnLogout is not called from this method.
        MyDebug.Log("FHKYPlatformHelper Logout");
    }

    public override void OnLogout()
    {
        LoadingUIMeths.starLogin = true;
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
    }


    public override void OnLogin(string token)
    {
		UpdateGameInfoPanel.LoginAction = () => {loginKY(token); };
        loginKY(token);
    }

    private void loginKY(string token)
    {
        // Uid reads ExtDataUp.curGameServer.part, so a server must already be selected when this
        // runs. No SessionId key is sent, and the token goes in Token.
        new WebRequest("logIn", "FHKYLogIn", this.onLoginCallback,
               "userName", string.Empty,
               "PassWord", string.Empty,
               "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
               "ClientVersion", string.Empty,
               "Uid", ExtDataUp.curGameServer.part.ToString(),
               "Token", token,
               "Platform", SerializeGameData.getPlatformName(),
               "deviceNumber", SystemInfo.deviceUniqueIdentifier,
               "systemType", SystemInfo.operatingSystem,
               "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("FHKYPlatformHelper OnLoginCallback");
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

        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }
}
