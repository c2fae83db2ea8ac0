/*
 * Logs in on the Band platform from a pipe-separated session string read through impGetSID. The
 * data passed to OnLogin is not used. The string is posted to the game server as a BandLogin
 * request, and a Succeed reply is passed on to LoadingUIMeths.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// 宝蓝登陆
/// </summary>
class BandPlatformHelper : PlatformHelper
{
    public override void OnLogin(string uid)
    {
        string sid = this.impGetSID();
        // Expects exactly three fields, uid|userName|sessionId. For "7|bob|abc" the request sends
        // Uid 7, userName bob and SessionId abc. Any other count is logged and returns with no
        // request sent.
        string[] infos = sid.Split('|');
        if (infos.Length != 3)
        {
            MyDebug.LogError("Fail get user Session Id" + sid + " len:" + infos.Length);
            return ;
        }

        new WebRequest("logIn", "BandLogin", this.OnLoginCallback,
                       "userName", infos[1],
                       "PassWord", "",
                       "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                       "ClientVersion", "",
                       "Uid", infos[0],
                       "SessionId", infos[2],
                       "Platform", SerializeGameData.getPlatformName(),
                       "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                       "systemType", SystemInfo.operatingSystem,
                       "isDebug", (impGetDebugMode() ? "1" : "0"));
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("Band PlatformHelper OnLoginCallback");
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

        // An unreadable reply leaves result empty and is treated like a failure.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }    
}
