/*
 * Handles account login and registration against the game server using username and password, with
 * an Android-side helper class supplying the device user ID, the music setting, and the more-games
 * and exit actions. The base Login and OnLogin overrides are empty, so a login only starts when a
 * caller invokes login10086 directly. Its response comes back to OnLoginCallback, which either
 * finishes the login or shows an error tip. Registration responses are not handled here but go
 * straight to the caller's callback. Every native call builds a fresh AndroidJavaClass for the
 * same helper class.
 */
using LitJson;
using UnityEngine;

public class He10086PlatformHelper : PlatformHelper
{
    public override void Login()
    {
    }

    public override void OnLogin(string data)
    {
    }

    public void login10086(string username, string password)
    {
        // getUid falls back to "0" when the native side returns null or empty, so Uid is never
        // blank.
        string uid = getUid();       
        string plateform = "Cmcc";

        // A null GameDataVersion is sent as "0", and SessionId and ClientVersion go out empty.
        new WebRequest(WebRequest.Method.logIn,
                            string.Empty,
                            OnLoginCallback,
                            new string[] { "userName", username,
                                            "PassWord", password,
                                            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                            "ClientVersion", string.Empty,
                                            "Uid", uid,
                                            "SessionId", string.Empty,
                                            "Platform", SerializeGameData.getPlatformName(),
                                            "deviceNumber", SystemInfo.deviceUniqueIdentifier ,
                                            "systemType",  SystemInfo.operatingSystem,
                                            "deviceId2", LoadingUIMeths.GetDeviceId2(),
                                            "platformType",plateform
                        });
    }    

    public void regist10086(string Username, string Password, System.Action<JsonData> callback)
    {
        string platform = "android";       
        string plateform = "Cmcc";

        // The caller's callback receives the raw server JSON, so success and error handling for
        // registration belong to the caller.
        new WebRequest(WebRequest.Method.newUserRegister,string.Empty, callback,
                        new string[] { "platform", platform,
                                        "UserName",Username,
                                        "NickName",string.Empty,
                                        "PassWord",Password,
                                        "Email","nomail@10086.com",
                                        "platformType",plateform});
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("He10086PlatformHelper OnLoginCallback");
        string result = string.Empty;
        try
        {
            MyDebug.Log(token.ToJson());
            // Because result is read inside try, a malformed reply leaves result empty, and it
            // then fails both the Succeed and the Quick checks.
            result = (string)token["result"];
        }
        catch (System.Exception e)
        {
            MyDebug.LogError(e.ToString());
        }

        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
        else if (result == "Quick")
        {
            LoadingUIMeths.LogInSucceed(true);
        }
        else if ((string)token["result"] == "NameErr")
        {
            // Both error branches show a tip for 2.5 seconds at offset (0, 50, 0) and clear
            // LoginHistory; results not listed here do nothing.
            string str = MLString.ERRORTIPS_LOGIN_NAMEERR;
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(str, 2.5f);
            LoginHistory.Instance().Clear();

        }
        else if ((string)token["result"] == "PassWordErr")
        {        
            string str = MLString.ERRORTIPS_LOGIN_PASSWORDERR;
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(str, 2.5f);
            LoginHistory.Instance().Clear();
        }
       
    }

    public override void Logout()
    {
    }

    private string getUid()
    {
        string ret = null;
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        ret = helper.CallStatic<string>("GetUserID");
        if (string.IsNullOrEmpty(ret))
            ret = "0";
        return ret;
    }

    public override void Init()
    {
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        // The chained assignment stores the native music flag in UserPrefsSetting.EnableSE and
        // passes the same value to BgmManager.SetEnable.
        BgmManager.SetEnable(UserPrefsSetting.EnableSE = helper.CallStatic<bool>("CheckMusicEnabled", new object[] { }));
    }

    public void ViewMoreGames()
    {
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        helper.CallStatic("ViewMoreGames", new object[] { });
    }

    public bool IsLogin10086()
    {
        bool ret = false;
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        ret = helper.CallStatic<bool>("IsLogin10086");
        return ret;
    }

    public void ExitGame()
    {
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        helper.CallStatic("ExitGame", new object[] { });
    }
}
