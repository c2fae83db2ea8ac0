/*
 * Builds a rename dialog with a single-line text field, strips forbidden characters from input,
 * checks the length and sends the new name to the server through WebRequestHelper.ChangeName.
 * Start creates the panel through CreateBG, whose title and buttons depend on isSingle, so
 * IsSingle and EndAction must be set before Start runs. The confirm button calls SendWebRequest,
 * and the server reply arrives in CheckRequest. On success that method reports the name to the
 * platform, runs endAction and destroys the page; otherwise it shows a tip and puts orgStr back
 * into the field.
 */
using System;
using System.Text;
using UnityEngine;

internal class ChangeUnionNamePage : PageBase
{
    /// <summary>
    /// Upper bound on name length. SendWebRequest checks it, and the input hint shows it as the
    /// range 1 to 10.
    /// </summary>
    private const int LEN_MAX = 10;

    private const int LEN_MIN = 1;

    /// <summary>
    /// Result codes CheckRequest compares with msg["result"]. Any other value gets no specific tip.
    /// </summary>
    private const string Error_NickName_Already_Exist = "Exist";

    private const string Rename_Success = "Succeed";

    private const string NickName_Masking = "Mask";

    private SingleLineField theTextField;

    private SpriteText txtTitle;

    private Action endAction;

    private bool isSingle;

    /// <summary>
    /// Text the field falls back to when a focus change leaves it empty and after a failed rename.
    /// ClearTips clears the field only when it still holds exactly this text.
    /// </summary>
    private string orgStr = string.Empty;

    public override int BG_Top_Y
    {
        get
        {
            return PageBase.MAIN_TOP;
        }
    }

    public override int BG_Botton_Y
    {
        get
        {
            return PageBase.MAIN_BOTTON;
        }
    }

    public Action EndAction
    {
        set
        {
            this.endAction = value;
        }
    }

    public bool IsSingle
    {
        set
        {
            this.isSingle = value;
        }
    }

    public override void Start()
    {
        base.Start();
        // CreateBG must run first because the text field is parented to the panel it returns.
        Goblin goblin = this.CreateBG();
        this.theTextField = ComUICtrl.CreateComponent<SingleLineField>(goblin.transform, new Vector3(-7.261106f, -0.1645317f, -10f));
        this.theTextField.Text = this.orgStr;
    }

    private Goblin CreateBG()
    {
        Goblin goblin = Goblin.CreateSimple(base.transform, new Vector3(0f, 40f, -5f), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
        string text = string.Empty;
        // English builds, and single mode in any language, use the create title. Only non-English
        // non-single mode uses the change title.
        if (GameConfig.Language == LanguageType.EN || this.isSingle)
        {
            text = MLString.ChangeNameCreateText;
        }
        else
        {
            text = MLString.ChangeNameChangeText;
        }
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 25.2f, -1f), "ChangeNameTitle", text, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
        // Non-single mode dims the whole screen and offers one confirm button. Single mode adds a
        // cancel button that destroys the page.
        if (!this.isSingle)
        {
            ComUICtrl.CreatBlackBgFullScreen(base.gameObject, Vector3.forward, 0.5f);
            this.CreateSingleButton(goblin.gameObject);
        }
        else
        {
            this.CreateDoubleButton(goblin.gameObject);
        }
        float localX = -30.89882f;
        if (GameConfig.Language == LanguageType.EN)
        {
            localX = -48.09396f;
        }
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 12.5163f, -5f), "InputNickName", MLString.NI_CHENG_SHU_RU + string.Format(MLString.NI_CHENG_CHANG_DU, 1, LEN_MAX), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        this.txtTitle = ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 18f, -5f), "Title", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        return goblin;
    }

    private void CreateSingleButton(GameObject parent)
    {
        ComUICtrl.CreateTexButton(parent, new Vector3(0f, -17.10654f, -15f), new Action(this.SendWebRequest), MLString.QUE_DING  , "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
    }

    private void CreateDoubleButton(GameObject parent)
    {
        ComUICtrl.CreateTexButton(parent, new Vector3(-25f, -17.10654f, -15f), new Action(this.SendWebRequest), MLString.XIU_GAI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        ComUICtrl.CreateTexButton(parent, new Vector3(25f, -17.10654f, -15f), new Action(this.DestroySelf), MLString.QU_XIAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
    }

    private void ClearTips(UITextField field)
    {
        if (field.Text.Equals(this.orgStr))
        {
            field.Text = string.Empty;
        }
    }

    /// <summary>
    /// Takes a focusable control and ignores anything that is not a text field. An empty field gets
    /// orgStr back; otherwise masked characters are stripped. The text is rewritten only when
    /// something was removed, so valid input stays untouched.
    /// </summary>
    private void AddTips(IKeyFocusable control)
    {
        UITextField uITextField = control as UITextField;
        if (uITextField == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(uITextField.Text))
        {
            uITextField.Text = this.orgStr;
        }
        else
        {
            string text = this.DeleteInvalidChar(uITextField.Text);
            if (text.Length < uITextField.Text.Length)
            {
                uITextField.Text = text;
            }
        }
    }

    /// <summary>
    /// Copies input without masked characters and pops one tip for each removed character. For
    /// example, "a b'c" becomes "abc" after two tips.
    /// </summary>
    private string DeleteInvalidChar(string input)
    {
        StringBuilder stringBuilder = new StringBuilder();
        for (int i = 0; i < input.Length; i++)
        {
            if (!this.MaskChar(input[i]))
            {
                stringBuilder.Append(input[i]);
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.NI_CHENG_WU_KONG_GE, 2.5f);
            }
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Filters the same way as DeleteInvalidChar, but shows the tip at most once, and only when the
    /// last character is masked. "ab " gives "ab" with a tip, while " ab" gives "ab" silently. Null
    /// or empty input is returned as it is.
    /// </summary>
    private string CheckWhiteSpace(UITextField field, string input)
    {
        MyDebug.Log("input : " + input);
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }
        int length = input.Length;
        StringBuilder stringBuilder = new StringBuilder();
        for (int i = 0; i < length; i++)
        {
            if (!this.MaskChar(input[i]))
            {
                stringBuilder.Append(input[i]);
            }
        }
        if (this.MaskChar(input[length - 1]))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.NI_CHENG_WU_KONG_GE, 2.5f);
        }
        input = stringBuilder.ToString();
        return input;
    }

    /// <summary>
    /// Rejected characters are space, backslash, single quote and double quote.
    /// </summary>
    private bool MaskChar(char ch)
    {
        return ch == ' ' || ch == '\\' || ch == '\'' || ch == '"';
    }

    /// <summary>
    /// Validates the raw field text before sending. Empty text shows the empty-name tip, and more
    /// than LEN_MAX characters (for example 11) shows the length tip; nothing is sent in either
    /// case.
    /// </summary>
    private void SendWebRequest()
    {
        string text = this.theTextField.Text;
        if (string.IsNullOrEmpty(text))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.NI_CHENG_WEI_KONG_ERROR, 2.5f);
        }
        else if (text.Length > LEN_MAX || text.Length < 1)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.NI_CHENG_CHANG_DU_ERROR, 2.5f);
        }
        else
        {
            // The value sent is what LeaveMessageUI.ProgressInput returns, not the raw field text.
            // The reply is handled in CheckRequest.
            string text2 = LeaveMessageUI.ProgressInput(this.theTextField.Text);
            WebRequestHelper.ChangeName(text2, new Action<LitJson.JsonData>(this.CheckRequest));
        }
    }

    private void CheckRequest(LitJson.JsonData msg)
    {
        string text = (string)msg["result"];
        if (text.Equals(Rename_Success))
        {
            // The success tip is suppressed while the guide type is 1.
            if (GuidePage.CurGuideType != 1)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.NI_CHENG_SUCCEED, 2.5f);
            }
            // The name is reported through CollectGameData only for players below level 2, and
            // only when the platform helper is a CWPlatformHelper.
            if (GameDataMng.UserInfo.Level < 2 && PlatformFactory.getPlatformHelper() is CWPlatformHelper)
            {
                CWPlatformHelper cWPlatformHelper = null;
                cWPlatformHelper = (CWPlatformHelper)PlatformFactory.getPlatformHelper();
                cWPlatformHelper.CollectGameData(2, GameDataMng.UserInfo.NickName);
            }
            // Both platform calls pass GameDataMng.UserInfo.NickName, not the text typed into this
            // field.
            PlatformFactory.getPlatformHelper().SetExtraInfo(1, GameDataMng.UserInfo.NickName);
            // endAction runs before DestroySelf, so the callback runs while the page still exists.
            if (this.endAction != null)
            {
                this.endAction();
            }
            this.DestroySelf();
            return;
        }
        if (text.Equals(NickName_Masking))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.NI_CHENG_PING_BI_ERROR, 2.5f);
        }
        else if (text.Equals(Error_NickName_Already_Exist))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.NI_CHENG_CHONG_FU_ERROR, 2.5f);
        }
        // Every non-success result ends here and restores orgStr into the field, including codes
        // with no tip.
        this.theTextField.Text = this.orgStr;
    }

    private void OpenEyesAnimation()
    {
    }
}
