/*
 * Logs in without any platform SDK. Login calls OnLogin with an empty token, which is posted as
 * SessionId in an fhAsLogIn request and also kept in UpdateGameInfoPanel.LoginAction. Init,
 * EnterUserCenter, OnLogout and OnCheckUpdate only log, so nothing here follows the base check
 * that CheckUpdate runs.
 */
using UnityEngine;
using LitJson;

public class FHAsPlatformHelper : PlatformHelper
{
    public override void Init()
    {
        MyDebug.Log("FHAsPlatformHelper Init");
    }

    public override void CheckUpdate()
    {
        MyDebug.Log("FHAsPlatformHelper CheckUpdate");
        base.CheckUpdate();
    }

    public override void OnCheckUpdate(string receipt)
    {
        MyDebug.Log("FHAsPlatformHelper OnCheckUpdate");
    }

    public override void Login()
    {
        MyDebug.Log("FHAsPlatformHelper Login");
        // This path has no SDK round trip, so the token is always empty unless OnLogin is called
        // from elsewhere with one.
        this.OnLogin(string.Empty);
    }


    public override void EnterUserCenter()
    {
        MyDebug.Log("FHAsPlatformHelper EnterUserCenter");
    }

    public override void OnLogin(string token)
    {
        MyDebug.Log("FHAsPlatformHelper OnLogin");
        MyDebug.Log("token: " + token);

		UpdateGameInfoPanel.LoginAction = () => { LogInPP(token); };
		LogInPP(token);
    }

    public override void OnLogout()
    {
        MyDebug.Log("FHAsPlatformHelper OnLogout");
    }

    private void LogInPP(string token)
    {
        MyDebug.Log("FHAsPlatformHelper LogInPP");
        // This request adds an empty sid key and has no PassWord; only SessionId carries the
        // token, and Uid and userName are empty.
        new WebRequest("logIn", "fhAsLogIn", this.OnLoginCallback,
                       "userName", "",
                       "sid", "",
                       "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                       "ClientVersion", "",
                       "Uid", "",
                       "SessionId", token,
                       "Platform", SerializeGameData.getPlatformName(),
                       "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                       "systemType", SystemInfo.operatingSystem);
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("FHAsPlatformHelper OnLoginCallback");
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

        // An unreadable reply leaves result empty and ends here after the logged error.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }
}
