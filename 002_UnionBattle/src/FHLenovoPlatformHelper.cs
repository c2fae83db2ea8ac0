using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Login helper for an Android SDK. Each login gets an index number, and a logout causes the reply
/// to a login started before it to be dropped.
/// </summary>
public class FHLenovoPlatformHelper : PlatformHelper
{
    private bool _logout;
    private List<int> disableList = new List<int>();
    private static int _index = 0;
    public override void Login()
    {
        MyDebug.Log("FHLenovoPlatformHelper.login");
        AndroidJavaClass android = new AndroidJavaClass("com.lorberen.lenovo.LenovoHelper");
        android.CallStatic("login");
    }

    public override void OnLogin(string ticket)
    {
        // The index counts logins. Each request keeps the index it was started with.
        _index++;
        MyDebug.Log("FHLenovoPlatformHelper.onlogin");
        // The retry action reuses the same ticket and index, so a repeated attempt counts as the
        // same login.
        UpdateGameInfoPanel.LoginAction = () => { LoginLenovo(ticket,_index); };
        LoginLenovo(ticket,_index);
    }

    public override void OnLogout()
    {
        MyDebug.Log("FHLenovoPlatformHelper.OnLogout");
        disableList.Add(_index);
        // The list makes the callback of a login started before this logout return early instead of
        // entering the game.
        _logout = true;
        // Outside a game session there is nothing to reset, so only the flag is set.
        if (MainMenuMeths.Inst != null && MainMenuMeths.IsInGame)
        {
            LoadingUIMeths.starLogin = true;
            SNSCardApp.instance.reset();
            PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
        }
    }

    private void LoginLenovo(string ticket, int index)
    {
        MyDebug.Log("FHLenovoPlatformHelper.LoginLenovo");

        new WebRequest("logIn", "lenovoLogin", msg => OnLoginCallback(msg, index),
            "userName", "",
            "PassWord", "",
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "Uid", "",
            "SessionId", ticket,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2()
            );
    }

    private void OnLoginCallback(JsonData token, int index)
    {
        // Replies to any login started before a logout are dropped.
        if (disableList.Contains(index))
        {
            _logout = false;
            MyDebug.Log("Account logout");
            return;
        }
        MyDebug.Log("FHLenovoPlatformHelper OnLoginCallback");
        string result = string.Empty;
        // A malformed or missing result is logged and treated as a failed login, so nothing
        // proceeds.
        try
        {
            MyDebug.Log(token.ToJson());
            result = (string) token["result"];
        }
        catch (Exception ex)
        {
            MyDebug.LogError(ex.ToString());
        }
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }
}
