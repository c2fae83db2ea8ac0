/*
 * Handles account login and binding, using the shared Waitting object to mark a request as in
 * progress. Each starting call (Bind, Register and both Login methods) registers this instance
 * with Waitting once and sets wait to 1. The replies OnLogin and OnBind reset wait to 0, and
 * getWaitTime reports the current value. A "success" login reply splits the session string into
 * user and sid and sends both to the game server, whose reply either completes the login or calls
 * impLogin(true). The other reply codes each show a matching message box.
 */
using System;
using LitJson;
using UnityEngine;

public class OPPlatformHelper : PlatformHelper, IWaitting
{
    #region IWaitting
    /// <summary>
    /// wait is 1 while a request is pending and 0 after a reply; getWaitTime returns it as the
    /// nullable wait time.
    /// </summary>
    private float wait = 0;
    /// <summary>
    /// addWaitting ensures this instance is added to Waitting at most once, however many requests
    /// start.
    /// </summary>
    private bool addWaitting = false;
    #endregion

    public bool OPisUsrBinded()
    {
        return false;
    }

    public void Bind(string username, string password)
    {
        if (!addWaitting)
        {
            Waitting.instance.AddWaittingObject(this);
            addWaitting = true;
        }

        wait = 1;
    }

    public void Register(string username, string password)
    {
        if (!addWaitting)
        {
            Waitting.instance.AddWaittingObject(this);
            addWaitting = true;
        }

        wait = 1;
    }

    public void Login(string username, string password)
    {
        if (!addWaitting)
        {
            Waitting.instance.AddWaittingObject(this);
            addWaitting = true;
        }

        wait = 1;
    }

    public float? getWaitTime()
    {
        return wait;
    }

    public override void Login()
    {
        // base.Login runs first, then the waiting registration and the wait flag are set as in the
        // other starting calls.
        base.Login ();
        if (!addWaitting)
        {
            Waitting.instance.AddWaittingObject(this);
            addWaitting = true;
        }
        
        wait = 1;
    }

    public override void OnLogin(string data)
    {
        // wait is cleared before the reply is inspected, so every reply code, including
        // unrecognised ones, ends the waiting state.
        wait = 0;
        
        MyDebug.Log(data);
        if (data == "success")
        {
            string sid = impGetSID();
            
            // impGetSID must give exactly "user,sid"; for example, "u1,s9" passes, while a value
            // with no comma or with a second comma splits into a length other than 2 and shows the
            // login-fail box.
            string[] sidInfo = sid.Split(',');

            if (sidInfo.Length != 2)
            {
                PopWindowRoot.instance.MsgBox(MLString.OP_LoginFail);
                return;
            }

            // The stored LoginAction resends the same user and sid to the server.
            UpdateGameInfoPanel.LoginAction = delegate()
            {
                LogInOP(sidInfo);
            };
            
            LogInOP(sidInfo);
        }
        else if (data == "fail")
        {
            // The same login-fail box is shown for a fail reply and for a malformed session
            // string.
            PopWindowRoot.instance.MsgBox(MLString.OP_LoginFail);
        }
        else if (data == "username_exist")
        {
            PopWindowRoot.instance.MsgBox(MLString.OP_UsernameExist);
        }
        else if (data == "username_illegal")
        {
            PopWindowRoot.instance.MsgBox(MLString.OP_UsernameIllegal);
        }
        else if (data == "password_illegal")
        {
            PopWindowRoot.instance.MsgBox(MLString.OP_PasswordIllegal);
        }
        else if (data == "register_fail")
        {
            PopWindowRoot.instance.MsgBox(MLString.OP_RegisterFail);
        }
    }

    private void LogInOP(string[] sidInfo)
    {
        // Uid rejoins the two parts, for example "u1,s9"; Type is "OP" only when the current
        // config is kIPhoneOP, and "OPHHLBB" otherwise.
        new WebRequest(
            WebRequest.Method.logIn,
            "opLogIn",
            OnLoginCallback,
                        new string[] {  "userName" , sidInfo[0],
                        "sid",sidInfo[1] ,
                        "GameDataVersion",GameDataMng.GameInfo.Version ?? "0",
                        "ClientVersion" , string.Empty ,
                        "Uid" , sidInfo[0] + "," + sidInfo[1],
                        "SessionId" , string.Empty ,
                        "Platform", SerializeGameData.getPlatformName(),
                        "deviceNumber", SystemInfo.deviceUniqueIdentifier ,
                        "systemType",  SystemInfo.operatingSystem,
                        "Type", GameConfig.curConfig == GameConfig.kIPhoneOP ? "OP" : "OPHHLBB"});
    }

    private void OnLoginCallback(JsonData token)
    {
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
            LoadingUIMeths.LogInSucceed(false);
        }
        else
        {
            // Any reply other than Succeed, including an unreadable one, passes true to impLogin
            // instead of showing an error.
            impLogin(true);
        }
    }

    public override void OnLogout()
    {
    }

    public override void OnBind(string data)
    {
        // As in OnLogin, wait is cleared first, so the waiting state ends whatever the bind reply
        // is.
        wait = 0;
        
        MyDebug.Log(data);
        if (data == "success" && OPisUsrBinded())
        {
            
            Transform transformPageRoot = SNSCardApp.instance.transform.FindChild("PagesRoot"); 
            //绑定账户时代码
            Transform transformLoadingUI = transformPageRoot.FindChild("LoadingUIMeths");
            if(transformLoadingUI != null)
            {
                Transform transformSwitchUsrBtn = transformLoadingUI.FindChild("SwitchUsrBtn").FindChild("BtnText");
                if (transformSwitchUsrBtn != null)
                {
                    SpriteText spriteTextBtnText = transformSwitchUsrBtn.gameObject.GetComponent<SpriteText>();
                    SpriteText spriteTextBtnText2 = transformSwitchUsrBtn.FindChild("BtnText").gameObject.GetComponent<SpriteText>();
                    spriteTextBtnText.Text = spriteTextBtnText2.Text = MLString.QIE_HUAN_ZHANG_HAO;
                }
                return;
            }

            Transform transformSettingPage = transformPageRoot.FindChild("SettingPage");  //设置页面
            if (transformSettingPage != null)
            {
                Transform transformDengchuBtn = transformSettingPage.FindChild("Kuang_BG").FindChild("DengchuBtn").FindChild("BtnText");
                if (transformDengchuBtn != null)
                {
                    SpriteText spriteTextBtnText = transformDengchuBtn.gameObject.GetComponent<SpriteText>();
                    SpriteText spriteTextBtnText2 = transformDengchuBtn.FindChild("BtnText").gameObject.GetComponent<SpriteText>();
                    spriteTextBtnText.Text = spriteTextBtnText2.Text = MLString.DENG_CHU;
                }
            }

            PopWindowRoot.instance.MsgBox(MLString.OP_BindSuccess);
        }
        else if (data == "username_exist")
        {
            PopWindowRoot.instance.MsgBox(MLString.OP_UsernameExist);
        }
        else if (data == "username_illegal")
        {
            PopWindowRoot.instance.MsgBox(MLString.OP_UsernameIllegal);
        }
        else if (data == "password_illegal")
        {
            PopWindowRoot.instance.MsgBox(MLString.OP_PasswordIllegal);
        }
        else if (data == "fail")
        {
            PopWindowRoot.instance.MsgBox(MLString.OP_BindFail);
        }
    }

    public override bool IsBind()
    {
        return OPisUsrBinded();
    }
}
