/*
 * Builds small account dialogs for a platform helper. BindKuangBase draws the frame, close button,
 * dimmed background and title, and offers labelled text fields. BindKuang, LoginKuang and
 * RegisterKuang each set their title, then call base.Start so the frame exists, then lay out
 * fields and a confirm button. The button validates the input, shows a tip and returns on the
 * first failure, and otherwise passes the account and password to OPPlatformHelper and closes the
 * dialog.
 */
using System;
using UnityEngine;

public class BindKuangBase : MyPanelBase {
    /// <summary>
    /// Defaults to an empty string, not null, so the title text is created even when a subclass
    /// sets none.
    /// </summary>
    protected string title = string.Empty;
    protected string accountText = MLString.Account_Name;
    protected string passwordText = MLString.MI_MA;
    protected string passwordAgainText = MLString.PassWord_Again;
    /// <summary>
    /// Callback taking two strings, stored by Init.
    /// </summary>
    protected Action<string, string> querenAction;

    public virtual void Init(Action<string, string> querenAction) {
        this.querenAction = querenAction;
    }

    protected Goblin kuang;

    /// <summary>
    /// Creates kuang, which the subclasses use as the parent of their fields, so they must call
    /// base.Start before touching it. The close button destroys the dialog.
    /// </summary>
    public override void Start() {
        base.Start();
        kuang = Goblin.Create(transform, "kuang", Vector3.zero, gbd_CommonBg.gonggongkuang_3);
        ImageButton closeButton = ComUICtrl.CreateCloseButton(kuang.gameObject, new Vector3(59 , 37 , -1),
                                                              DestroySelf);
        closeButton.transform.localScale = new Vector3(1.150298f, 1.150298f, 1);
        ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, 10), 20, 30, 0.7f, true);
        if (title != null) {
            ComUICtrl.CreatText(kuang.gameObject, new Vector3(0, 37, -0.5f), "title", title, Color.white);
        }
    }

    /// <summary>
    /// Puts a left-aligned label at pos and a text field 55 units to its right, parented to the
    /// label. Input is capped at 20 characters.
    /// </summary>
    protected UITextField TextAndField(GameObject info, Vector3 pos, string textTip) {
        SpriteText account = ComUICtrl.CreatText(info.gameObject,
                                                 pos, "account", textTip, Color.white, FontSize.SML,
                                                 SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        var field = ComUICtrl.CreatUITextField(account.gameObject, new Vector3(55, 0, 0), "TextFieldObj");
        field.maxLength = 20;
        return field;
    }
}

public class BindKuang : BindKuangBase {
    /// <summary>
    /// The title must be set before base.Start, which reads it when creating the title text.
    /// </summary>
    public override void Start() {
        title = MLString.Bind_Account;
        base.Start();
        var info = new GameObject("info");
        info.transform.parent = kuang.transform;
        info.transform.localPosition = new Vector3(0, -3, -15);

        // Rows sit at y 24, 9 and -6, 15 units apart.
        var account = TextAndField(info, new Vector3(-50, 24, -0.5f), accountText);

        var password = TextAndField(info, new Vector3(-50, 9, -0.5f), passwordText);
        password.password = true;

        var passwordAgain = TextAndField(info, new Vector3(-50, -6, -0.5f), passwordAgainText);
        passwordAgain.password = true;
        // Checks run in order: account at least 6 characters, password at least 6, confirmation
        // not empty, confirmation equal to password. The first failure shows a 2.5-second tip and
        // returns with the dialog still open. For example, account "abc" shows Account_Input
        // whatever the passwords are. On success the helper binds the account and the dialog
        // closes.
        var button = ComUICtrl.CreateTexButton(info.gameObject, new Vector3(0, -25, -1), () => {
                                                                                              if (account.Text.Length < 6) {
                                                                                                  CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Account_Input, 2.5f);
                                                                                                  return;
                                                                                              }
                                                                                              if (password.Text.Length < 6) {
                                                                                                  CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Password_Input, 2.5f);
                                                                                                  return;
                                                                                              }
                                                                                              // An empty confirmation gets its own message before
                                                                                              // the mismatch check runs.
                                                                                              if (passwordAgain.Text.Length == 0) {
                                                                                                  CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PasswordAgaing_Input, 2.5f);
                                                                                                  return;
                                                                                              }
                                                                                              if (password.Text != passwordAgain.Text) {
                                                                                                  CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PassWord_Diff, 2.5f);
                                                                                                  return;
                                                                                              }
                                                                                              var opPlatformHelper = PlatformFactory.getPlatformHelper() as OPPlatformHelper;
                                                                                              opPlatformHelper.Bind(account.Text, password.Text);
                                                                                              DestroySelf();
                                                                                          }, MLString.QUE_DING,
                                                             "CommonBtnUI/button_H");
    }
}

public class LoginKuang : BindKuangBase {
    /// <summary>
    /// Only account and password are asked for, with no confirmation; confirm sits at x 30 and
    /// register at x -30.
    /// </summary>
    public override void Start() {
        title = MLString.OP_ACCOUNT_LOGIN;
        base.Start();
        var info = new GameObject("info");
        info.transform.parent = kuang.transform;
        info.transform.localPosition = new Vector3(0, -3, -15);

        var account = TextAndField(info, new Vector3(-50, 18, -0.5f), accountText);
        var password = TextAndField(info, new Vector3(-50, 0, -0.5f), passwordText);
        password.password = true;
        var button = ComUICtrl.CreateTexButton(info.gameObject, new Vector3(30, -25, -1),
                                               () => {
                                                   // The same length rules as binding apply: 6 or more
                                                   // characters for both fields.
                                                   if (account.Text.Length < 6) {
                                                       CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Account_Input, 2.5f);
                                                       return;
                                                   }
                                                   if (password.Text.Length < 6) {
                                                       CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Password_Input, 2.5f);
                                                       return;
                                                   }
                                                   var opPlatformHelper = PlatformFactory.getPlatformHelper() as OPPlatformHelper;
                                                   opPlatformHelper.Login(account.Text, password.Text);
                                                   DestroySelf();
                                               }, MLString.QUE_DING, "CommonBtnUI/button_H");
        // Closes this dialog and opens a RegisterKuang on the current page at z -400.
        ComUICtrl.CreateTexButton(info.gameObject, new Vector3(-30, -25, -1), () => {
                                                                                  DestroySelf();
                                                                                  CreatePanel<RegisterKuang>(PagesRoot.instance.CurPage.transform, new Vector3(0, 0, -400));
                                                                              }, MLString.ZHU_CE_ZHANG_HAO, "CommonBtnUI/button_H");
    }
}

public class RegisterKuang : BindKuangBase {
    /// <summary>
    /// Validation matches BindKuang's; the differences are the call made at the end and the order
    /// of the last two steps.
    /// </summary>
    public override void Start() {
        title = MLString.ZHU_CE_ZHANG_HAO;
        base.Start();
        var info = new GameObject("info");
        info.transform.parent = kuang.transform;
        info.transform.localPosition = new Vector3(0, -3, -15);

        var account = TextAndField(info, new Vector3(-50, 24, -0.5f), accountText);
        var password = TextAndField(info, new Vector3(-50, 9, -0.5f), passwordText);
        password.password = true;
        var passwordAgain = TextAndField(info, new Vector3(-50, -6, -0.5f), passwordAgainText);
        passwordAgain.password = true;
        var button = ComUICtrl.CreateTexButton(info.gameObject, new Vector3(0, -25, -1), () => {
                                                                                              if (account.Text.Length < 6) {
                                                                                                  CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Account_Input, 2.5f);
                                                                                                  return;
                                                                                              }
                                                                                              if (password.Text.Length < 6) {
                                                                                                  CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Password_Input, 2.5f);
                                                                                                  return;
                                                                                              }
                                                                                              if (passwordAgain.Text.Length == 0) {
                                                                                                  CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PasswordAgaing_Input, 2.5f);
                                                                                                  return;
                                                                                              }
                                                                                              if (password.Text != passwordAgain.Text) {
                                                                                                  CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PassWord_Diff, 2.5f);
                                                                                                  return;
                                                                                              }
                                                                                              // Here the dialog is destroyed before Register is
                                                                                              // called, the reverse of the order used for Bind and
                                                                                              // Login.
                                                                                              DestroySelf();
                                                                                              var opPlatformHelper = PlatformFactory.getPlatformHelper() as OPPlatformHelper;
                                                                                              opPlatformHelper.Register(account.Text, password.Text);
                                                                                          }, MLString.QUE_DING, "CommonBtnUI/button_H");
    }
}
