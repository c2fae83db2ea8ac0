/*
 * Connects the DownJoy Android SDK to game login. Login, Logout and EnterUserCenter call static
 * methods on the Java helper, and the SDK returns a "mid|token" string to OnLogin. That pair is
 * sent to the server as a djLogIn request and stored in UpdateGameInfoPanel.LoginAction for reuse.
 * A Succeed reply tells LoadingUIMeths that login is done.
 */
using UnityEngine;
using System;
using LitJson;

public class DjPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        jo.CallStatic("djLogin");
    }

    public override void OnLogin(string data)
    {
        MyDebug.Log("DjPlatformHelper OnLogin");
        // Anything other than exactly two fields, such as "42" or "42|t|x", returns silently with
        // no request and no LoginAction set. "42|t" gives mid 42 and token t.
        string[] infos = data.Split('|');
        if (infos.Length != 2)
        {
            return;
        }

        string mid = infos[0];
        string token = infos[1];

		UpdateGameInfoPanel.LoginAction = () => { loginDj(mid, token); };
        loginDj(mid, token);
    }

    private void loginDj(string mid, string token)
    {
        // mid is sent as Uid and token as SessionId; this request carries no deviceId2.
        new WebRequest("logIn", "djLogIn", OnLoginCallback,
                      "userName", "FH",//iOS的原因传递FH
                      "PassWord", "",
                      "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                      "ClientVersion", "",
                      "Uid", mid,
                      "SessionId", token,
                       "Platform", SerializeGameData.getPlatformName(),
                       "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                       "systemType", SystemInfo.operatingSystem);
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("DjPlatformHelper OnLoginCallback");
        string result = string.Empty;
        try
        {
            result = (string)token["result"];
        }
        catch (System.Exception e)
        {
            // The reply JSON is logged only when reading result fails, not before every read.
            MyDebug.LogError(e.ToString() + token.ToJson());
        }

        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }

    public override void Logout()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        jo.CallStatic("djLogout");
    }

    //玩家点击“个人中心"按钮，显示其中心。 
    public override void EnterUserCenter()
    {
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        jo.CallStatic("djEnterUserCenter");
    }
}
