/*
 * Connects the game's login, logout, user centre and account switch to the static NdPlatform calls
 * and runs the server login. OnLogin and its stored retry action both run LogInNd, which reads the
 * player ID, session and nickname from NdPlatform and sends them to the server. On success,
 * OnLoginCallback saves the user and server part, makes sure the store exists, rechecks each order
 * saved under LeakOrder, and then completes the login. On any other result it switches account.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class NdPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        NdPlatform.login();
    }

    public override void Logout()
    {
        NdPlatform.logout();
    }

    public override void EnterUserCenter()
    {
        NdPlatform.enter91();
    }

    public override void OnLogin(string data)
    {
        UpdateGameInfoPanel.LoginAction = delegate()
        {
            LogInNd();
        };

        LogInNd();
    }

    void LogInNd()
    {
        string uid = NdPlatform.getPlayerID();
        string session = NdPlatform.getSession();
        string nickname = NdPlatform.getNickname();
        // SessionId joins session and nickname with a comma; for example, "s1" and "bob" give
        // "s1,bob".
        string sd = session + "," + nickname;

        MyDebug.Log(sd);

        // userName carries the current GameConfig value converted to text.
        new WebRequest(WebRequest.Method.logIn,
        "ndLogin",
        OnLoginCallback,
        new string[] {
                        "userName", GameConfig.curConfig.ToString(),
                        "PassWord", string.Empty,
                        "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                        "ClientVersion", string.Empty,
                        "Uid", uid,
                        "SessionId", sd,
                        "Platform", SerializeGameData.getPlatformName(),
                        "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                        "systemType", SystemInfo.operatingSystem,
                        "deviceId2", LoadingUIMeths.GetDeviceId2()});
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log(token.ToJson());
        string result = string.Empty;
        try
        {
            result = (string)token["result"];
        }
        catch (System.Exception e)
        {
            MyDebug.LogError(e.ToString());
        }

        if (result == "Succeed")
        {
            UserSetting.setUserID(GameDataMng.UserInfo.ID.ToString());
            UserSetting.setPartNo(ExtDataUp.curGameServer.part);
            
            // Store.Init runs only when no store helper exists yet, and always before any pending
            // order is checked.
            if (Store.storeHelper == null)
            {
                Store.Init();
            }
            string order_json = UserSetting.getCurUserSetting().getAttr("LeakOrder", string.Empty);
            Debug.Log("order_json:"+order_json);
			if (!string.IsNullOrEmpty(order_json)){
				// LeakOrder holds a JSON array of order IDs; for example, ["a","b"] leads to
				// checkPaySuccess("a") and then checkPaySuccess("b"), while an empty or missing
				// attribute skips the check.
				List<string> orders = LitJson.JsonMapper.ToObject<List<string>>(order_json);
                 Debug.Log("has leakOrder:"+order_json);
				orders.ForEach (delegate(string orderID) {
                    Debug.Log("checkPaySuccess");
					NdPlatform.checkPaySuccess(orderID);
				});
			}
            LoadingUIMeths.LogInSucceed(false);
        }
        else
        {
            SwitchAccount();
        }
    }

    public override void OnLogout()
    {
    }

    public override void SwitchAccount()
    {
        NdPlatform.switchAccount();
    }

    public override void CheckUpdate()
    {
        PagesRoot.CreatePageAtRoot<ExtDataUp>();
    }
}
