/*
 * Start lays out a dimming cover, the box, four labelled text fields, and the confirm and cancel
 * buttons. Register reads the fields and sends them to WebRequestHelper.RegisterAccount. The
 * reply's result string decides the outcome: Succeed saves the login and closes the panel, and
 * anything else leaves the panel open with a tip.
 */
using UnityEngine;

/// <summary>
/// Registers an account (user name, nickname, password, mail) for the one played now; the new
/// name and password become the remembered login.
/// </summary>
public class RegisterPanel : MyPanelBase
{
    UITextField userName, nickName, passWord, email;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.5f);
        Goblin bg = Goblin.CreateSimple(transform, Vector3.zero, "CommonBg/MsgBoxBg_Big");
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 60, -1), "Title", MLString.ZHU_CE_ZHANG_HAO, Color.white, FontSize.SML);
        userName = AddField(bg, 40, "UserName", MLString.ZHU_CE_ZHANG_HAO);
        nickName = AddField(bg, 20, "NickName", MLString.NI_CHENG);
        passWord = AddField(bg, 0, "PassWord", MLString.MI_MA);
        email = AddField(bg, -20, "Email", MLString.YOU_XIANG);
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-25, -50, -1), Register, MLString.QUE_DING, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(25, -50, -1), DestroySelf, MLString.QU_XIAO, "CommonBtnUI/button_H");
    }

    UITextField AddField(Goblin bg, float y, string name, string label)
    {
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-45, y, -1), name + "Label", label, Color.white, FontSize.SML);
        UITextField field = ComUICtrl.CreatUITextField(bg.gameObject, new Vector3(10, y, -1), 300, 47);
        field.name = name;
        return field;
    }

    void Register()
    {
        // User name and password are read before the request, so the callback saves the values
        // that were sent, not whatever the fields hold when the reply arrives.
        string user = userName.Text, pass = passWord.Text;
        WebRequestHelper.RegisterAccount(user, nickName.Text, pass, email.Text, token =>
        {
            // A reply without a result key counts as an empty result and so takes the failure
            // branch.
            string result = token.ContainsKey("result") ? (string)token["result"] : string.Empty;
            if (result == "Succeed")
            {
                LoginHistory history = LoginHistory.Instance();
                LoginHistory.LoginInfo info = history.GetInfo();
                info.UserName = user;
                info.PassWord = pass;
                info.IsQuickRegister = false;
                history.Save();
                DestroySelf();
            }
            else
            {
                // NameErr shows the name-taken tip; any other result shows the general failure
                // tip.
                ComUICtrl.CreatePopTip(result == "NameErr" ? MLString.ERRORTIPS_SIGNIN_USERNAME_EXIST : MLString.OP_RegisterFail);
            }
        });
    }
}
