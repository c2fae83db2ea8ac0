/*
 * Builds the system settings page by choosing one layout routine from the platform and third-party
 * configuration, then stacking rows of buttons and tip text under a title. The title routine
 * creates the ParamSet container that the sound, music and reminder toggle rows hang from, so it
 * must run before them. The other rows take successive vertical slots from arrPosY through the
 * shared indexOfPosY counter, in the order each start routine calls them. Toggle buttons use state
 * 1 for on and 4 for off, and tapping one writes the new value into preferences or managers. The
 * weibo row and the account button are rebuilt in place by deleting their previous objects first,
 * and the CD key flow sends the entered key to a web request whose JSON result picks the message
 * shown.
 */
using UnityEngine;

/// <summary>
/// 系统设置
/// 子UI界面,显示设置信息,音效,账号按钮,微博绑定按钮
/// </summary>
public class SettingPage: PageBase
{
    public override int BG_Top_Y
    {
        get
        {
            return base.BG_Top_Y;
        }
    }

    /// <summary>
    /// Container for the weibo row. It stays null when GameConfig.SocialNetwork is 0 or when no
    /// start path creates the row, and createWeiboButton then does nothing.
    /// </summary>
    GameObject goWeibo;
    /// <summary>
    /// The current account button. Each account builder destroys the previous one's GameObject
    /// before assigning a new one, so rebuilding does not stack buttons.
    /// </summary>
    TexButton btnAccount;
    /// <summary>
    /// Toggle buttons for sound effects, music and reminders. Each holds state 1 when on and 4 when
    /// off, and the tap handlers read that state back after flipping it.
    /// </summary>
    StateButton yinXiaoBtn;
    StateButton yinYueBtn;
    StateButton tuiSongBtn;
    StateButton btnTixing;
    /// <summary>
    /// Weibo row button and its tip text, replaced by deleteWeiboButton and createWeiboButton
    /// whenever the row is refreshed.
    /// </summary>
    TexButton btnWeibo;
    SpriteText txtWeibo;
    AsyncTextureSprite theTuiSongBg;

    /// <summary>
    /// Depth offset used for the row containers and for the ParamSet container.
    /// </summary>
    float pos_Z = -1;

    /// <summary>
    /// Y positions of the stacked rows, top to bottom. Each row builder reads arrPosY[indexOfPosY]
    /// and then increments it, and the start routines shown fill at most four rows. In iFengStart
    /// with config 122 the CD key, contact, weibo and password rows take 18.37, -10.47, -39.62 and
    /// -66 in turn; a fifth row would index past the array.
    /// </summary>
    float[] arrPosY = new float[] { 18.36838f,  -10.47100f, -39.61570f, -66f };
    /// <summary>
    /// Parent created by createTitle at y 48. The sound effect row sits at its origin, the music
    /// row 9 above and the reminder row 9 below.
    /// </summary>
    GameObject ParamSet;
    /// <summary>
    /// Next free slot in arrPosY. It starts at 0 and is only ever incremented, so rows appear in
    /// call order.
    /// </summary>
    private int indexOfPosY = 0;
    public override void Start()
    {
        // The base start runs first. A NetDragon platform build then takes precedence over any
        // third-party setting; every other case dispatches on GameConfig.ThirdParty, with myStart
        // as the fallback.
        base.Start();
        if (GameConfig.PlatformType == PlatformType.NetDragon)
        {
            ndStart();
        }
        else
        {
            switch (GameConfig.ThirdParty)
            {
                case ThirdPartyType.TheAppsGames:
                    tagStart();
                    break;
                case ThirdPartyType.Fenvevia:
                    uStart();
                    break;
                case ThirdPartyType.FH://凤凰
                    iFengStart();
                    break;
                default:
                    myStart();
                    break;
            }
        }
    }

    /// <summary>
    /// Default layout. With weibo enabled and CD keys allowed, the weibo, CD key and contact rows
    /// take the first three slots, and the account button sits at y -60 outside the slot list.
    /// </summary>
    void myStart()
    {
        createTitle();
        createSoundSettings();
        createTixingSetting();
        createWeibo();
        createCdKeyButton();
        createContactUs();
        createAccountButton();
        createCloseButton();
    }


    /// <summary>
    /// NetDragon layout. The two extra buttons from create91Buttons and create18183Buttons sit side
    /// by side at y -60 instead of using a slot.
    /// </summary>
    void ndStart()
    {
        createTitle();
        createSoundSettings();
        createTixingSetting();
        createWeibo();
        createCdKeyButton();
        create91ContactUs();
        create91Buttons();
        create18183Buttons();
        createCloseButton();

    }

    void create91ContactUs()
    {
        // Takes the next row slot. The separator is drawn above the row origin and the feedback
        // button sits at x -38.
        GameObject goContactUs = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], pos_Z), "ContactUs", false);
        indexOfPosY++;
        createSplitLine(goContactUs);
        ComUICtrl.CreateTexButton(goContactUs, new Vector3(-38, 0f), () =>
        {
            NdPlatform.userFeedBack();
        }
           , MLString.User_FeedBack, "CommonBtnUI/button_H");

        // Config 27 or 28 overrides the default tip text even when the third party is FH, because
        // that check comes first.
        string q91Tip = MLString.QQ_QUN_91;
        if (GameConfig.curConfig == 28 || GameConfig.curConfig == 27)
        {
            q91Tip = MLString.ContactUs_QXTX91;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.FH)
        {
            q91Tip = MLString.KeFuXinXi_FH;
        }
        SpriteText qq = ComUICtrl.CreatText(goContactUs, new Vector3(-12f, 0, 0f), "qq", q91Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 70f, 0f, true);

        // The background is parented to the tip text and pushed 1 unit back in z so it renders
        // behind the text.
        Goblin bg = Goblin.CreateSimple(qq.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(35, 0, 1);
    }

    void create91Buttons()
    {
        // Placed at x 38 to pair with the button from create18183Buttons at x -38 on the same y.
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(38, -60, -1f), () =>
        {
            NdPlatform.enter91();
        }
           , MLString.SHE_QU_91, "CommonBtnUI/button_H");
    }

    void create18183Buttons()
    {
        TexButton btnBBS = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-38, -60, -1f), () =>
        {
            NdPlatform.enterBBS();
        }
           , MLString.LUN_TAN_BTN_NAME, "CommonBtnUI/button_H");
        // The label is shifted right so the icon added on the next line fits on the button's left
        // side.
        btnBBS.spriteText.transform.localPosition = new Vector3(9.334778f, 0.485199f, -1f);
        Goblin.CreateSimple(btnBBS.transform, new Vector3(-2.847557f, 0f, -1f), "CommonBtnUI/18183");
    }

    private Goblin createSplitLine(GameObject parent)
    {
        // Every row builder calls this. It draws the separator 14.2316 units above the row origin,
        // so each row is divided from the one above it.
        return Goblin.CreateSimple(parent.transform,
            new Vector3(0f, 14.2316f, -1f), "CommonBg/Separator");
    }

    /// <summary>
    /// FH layout. Here the contact row comes before the weibo row, the account builder depends on
    /// the FH platform type, and config 122 adds a password row as the fourth slot.
    /// </summary>
    void iFengStart()
    {
           createTitle();
                createSoundSettings();
                createTixingSetting();
                createCdKeyButton();
                createContactUsFH();
                createWeibo();
                if(GameConfig.PlatformType==PlatformType.FH){
                createAccountButtonFH();
                }
                else{
                createAccountButton();
                }
                if(GameConfig.curConfig==122)
                {
                createChangPassword();
                }
                createCloseButton();

    }

    void createAccountButtonFH()
    {
        // Removes any earlier account button so a rebuild leaves only one.
        if (btnAccount != null)
        {
            Object.Destroy(btnAccount.gameObject);
        }
        Vector3 buttomPosition = new Vector3(0, -60, -1f);
        // A bound account gets a logout button that asks for confirmation before DoDengChuBtn
        // runs; otherwise the button starts the platform bind flow.
        if (PlatformFactory.getPlatformHelper().IsBind())
        {
            btnAccount =
                ComUICtrl.CreateTexButton(this.gameObject, buttomPosition, () =>
                {
                    PopWindowRoot.instance.MsgBox(MLString.SHI_FOU_DENG_CHU, MLString.QUE_DING, () => { DoDengChuBtn(); }, MLString.QU_XIAO, null);
                }
                   , MLString.DENG_CHU, "CommonBtnUI/button_H");
        }
        else
        {
            btnAccount =
                ComUICtrl.CreateTexButton(this.gameObject, buttomPosition, () =>
                {
                    PlatformFactory.getPlatformHelper().Bind();
                }
                   , MLString.Bind_Account, "CommonBtnUI/button_H");
        }
    }

    void createContactUsFH()
    {
        GameObject goContactUs = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], -1f), "ContactUs", false);
        indexOfPosY++;
        createSplitLine(goContactUs);
        // These platform types open the platform's user center; all other platform types open a
        // leave-message panel.
        if (GameConfig.PlatformType == PlatformType.FH||GameConfig.PlatformType == PlatformType.DPay
            || GameConfig.PlatformType == PlatformType.UC
             || GameConfig.PlatformType == PlatformType.AnZhi
             || GameConfig.PlatformType == PlatformType.DownJoy
            || GameConfig.PlatformType == PlatformType.Uucun)
        {
            ComUICtrl.CreateTexButton(goContactUs, new Vector3(-38, 0f, 0f), () =>
            {
                PlatformFactory.getPlatformHelper().EnterUserCenter();
            }
             , MLString.Ifeng_Center, "CommonBtnUI/button_H");
        }
        else
        {


            ComUICtrl.CreateTexButton(goContactUs, new Vector3(-38, 0f, 0f), () =>
            {
                // The panel opens in front of the page at z -50 and is set up for customer
                // service.
                LeaveMessageUI leaveMessageWindow = MyPanelBase.CreatePanel<LeaveMessageUI>(this.transform, new Vector3(0, 0, -50f));
                leaveMessageWindow.SetOrgInfo_KeFu();
            }
               , MLString.LIAN_XI_KE_FU, "CommonBtnUI/button_H");
        }

        string q91Tip;

        // The tip text here is always the FH service info, whichever button branch ran above.
        q91Tip = MLString.KeFuXinXi_FH;
        SpriteText qq = ComUICtrl.CreatText(goContactUs, new Vector3(-12f, 0, -1f), "qq", q91Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 70f, 0f, true);

        Goblin bg = Goblin.CreateSimple(qq.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(35, 0, 1);

    }
    /// <summary>
    /// Shortest layout: no CD key, contact or account rows are created for this third party.
    /// </summary>
    void tagStart()
    {
        createTitle();
        createSoundSettings();
        createTixingSetting();
        createWeibo();
        createCloseButton();

    }

    void uStart()
    {
        createTitle();
        createSoundSettings();
        createTixingSetting();
        // The weibo row is only offered for configs 101, 103, 114 and 117. For any other config
        // the CD key row takes slot 0.
        if (GameConfig.curConfig == 101 || GameConfig.curConfig == 103
            || GameConfig.curConfig == 114 || GameConfig.curConfig == 117)//微博绑定
        {
            createWeibo();
        }

        createCdKeyButton();
        createContactUsFenvevia();
        // Configs 100, 102 and 10 add the external link row unless the language is Thai; config
        // 119 adds a different link row instead.
        if (GameConfig.curConfig == 100 || GameConfig.curConfig == 102 || GameConfig.curConfig == 10)//巴哈姆特
        {
            if (GameConfig.Language != LanguageType.TH)
            {
                createURL();
            }
        }
        else if (GameConfig.curConfig == 119)
        {
            createGbUrl();
        }

        // The account button does not use a slot, so creating it last works however many rows were
        // added.
        createAccountButtonFenvevia();
        createCloseButton();

    }
    void createURL()
    {
        GameObject goContactUs =
            ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], pos_Z), "URL", false);
        indexOfPosY++;
        createSplitLine(goContactUs);
        // Opens the link held in MLString.BaHaMuTe_URL through Application.OpenURL.
        ComUICtrl.CreateTexButton(goContactUs, new Vector3(-38, 0f, 0f), () =>
        {
            Application.OpenURL(MLString.BaHaMuTe_URL);
        }
           , MLString.BaHaMuTe, "CommonBtnUI/button_H");


        // Default tip positions. Thai moves both texts higher, and Vietnamese moves the title tip
        // about three units further left.
        float posY = 8f;
        float posY2 = 5.6f;
        float posX = -12f;
        if (GameConfig.Language == LanguageType.TH)
        {
            posY = 10.3613f;
            posY2 = 7.05330f;
        }
        else if (GameConfig.Language == LanguageType.VN)
        {
            posX = -15.00190f;
        }

        ComUICtrl.CreatText(goContactUs, new Vector3(posX, posY), "baha_tip",
        MLString.BaHaMuTe_Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);

        SpriteText shuoming = ComUICtrl.CreatText(goContactUs, new Vector3(-12, posY2, -1f), "tips",
                 MLString.Fenvevia_Tips, Color.red, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 70f, 0f);

        // Line spacing of the red explanation text per language: 0.5 for Thai, 0.72 for Vietnamese
        // and 1 otherwise.
        if (GameConfig.Language == LanguageType.TH)
        {
            shuoming.SetLineSpacing(0.5f);
        }
        else if (GameConfig.Language == LanguageType.VN)
        {
            shuoming.SetLineSpacing(0.72f);
        }
        else
        {
            shuoming.SetLineSpacing(1f);
        }

        // Unlike most rows, the background is parented to the row itself at x 23 rather than to
        // the tip text.
        Goblin bg = Goblin.CreateSimple(goContactUs.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(23, 0, 0f);

    }
    /// <summary>
    /// Same layout as createURL, but with fixed positions and spacing for the game base link and no
    /// per-language adjustments.
    /// </summary>
    void createGbUrl()
    {
        GameObject goContactUs =
            ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], pos_Z), "URL", false);
        indexOfPosY++;
        createSplitLine(goContactUs);
        ComUICtrl.CreateTexButton(goContactUs, new Vector3(-38, 0f, 0f), () =>
        {
            Application.OpenURL(MLString.GameBaseUrl);
        }
           , MLString.GameBase, "CommonBtnUI/button_H");


        ComUICtrl.CreatText(goContactUs, new Vector3(-12, 8f), "baha_tip",
       MLString.GameBaseUrlTips, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);

        SpriteText shuoming = ComUICtrl.CreatText(goContactUs, new Vector3(-12, 4.7f, -1f), "tips",
                 MLString.GameBaseUrlCon, Color.red, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 70f, 0f);

        shuoming.SetLineSpacing(0.95f);

        Goblin bg = Goblin.CreateSimple(goContactUs.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(23, 0, 0f);
    }

    void createAccountButtonFenvevia()
    {
        if (btnAccount != null)
        {
            Object.Destroy(btnAccount.gameObject);
        }
        Vector3 buttomPosition = new Vector3(0, -60, -1f);
        bool isQuickRegister = LoginHistory.Instance().GetInfo().IsQuickRegister;
        // Logout is offered when the platform reports a bound account, for the three listed
        // platform types whether bound or not, or when the login was not a quick registration.
        // Only an unbound, quick-registered account on other platforms gets the bind option.
        if (PlatformFactory.getPlatformHelper().IsBind() ||
            GameConfig.PlatformType == PlatformType.Pritadex ||
            GameConfig.PlatformType == PlatformType.FenveviaTH ||
            GameConfig.PlatformType==PlatformType.FenveviaVN ||
            !isQuickRegister)
        {
            btnAccount =
                ComUICtrl.CreateTexButton(this.gameObject, buttomPosition, () =>
                {
                    PopWindowRoot.instance.MsgBox(MLString.SHI_FOU_DENG_CHU, MLString.QUE_DING, () => { DoDengChuBtn(); }, MLString.QU_XIAO, null);
                }
                   , MLString.DENG_CHU, "CommonBtnUI/button_H");
        }
        else
        {
            // Korean builds show the bind button and a register button side by side at x -25 and
            // 25; only the bind button is kept in btnAccount.
            if (GameConfig.Language == LanguageType.KR)
            {
                btnAccount =
                ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-25, buttomPosition.y, -1), () =>
                {
                    PlatformFactory.getPlatformHelper().Bind();
                }
                   , MLString.FACEBOOK_BANGDING, "CommonBtnUI/button_H");
                ComUICtrl.CreateTexButton(this.gameObject, new Vector3(25, buttomPosition.y, -1), () =>
                {
                    RegisterPanel registerPanel = MyPanelBase.CreatePanel<RegisterPanel>(this.transform, new Vector3(0, 0, -10));
                }
                  , MLString.ZHU_CE_ZHANG_HAO, "CommonBtnUI/button_H");
            }
            else
            {
                btnAccount =
                ComUICtrl.CreateTexButton(this.gameObject, buttomPosition, () =>
                {
                    PlatformFactory.getPlatformHelper().Bind();
                }
                   , MLString.FACEBOOK_BANGDING, "CommonBtnUI/button_H");

            }
        }

    }

    void createContactUsFenvevia()
    {

        GameObject goContactUs =
            ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], pos_Z), "ContactUs", false);
        indexOfPosY++;
        createSplitLine(goContactUs);
        ComUICtrl.CreateTexButton(goContactUs, new Vector3(-38, 0f), () =>
        {
            // The mail subject is formatted from the current server name, the nickname and the
            // user ID. The recipient is chosen by language: English, Korean, or a shared address
            // for all others.
            string title = string.Format(MLString.FenveviaBtn,
                ExtDataUp.curGameServer.Name,
                GameDataMng.UserInfo.NickName, 
                GameDataMng.UserInfo.ID);
            if (GameConfig.Language == LanguageType.EN)
            {
                Utility.SendMail("support-en@mail.example", title);
            }
            else if (GameConfig.Language == LanguageType.KR)
            {
                Utility.SendMail("support-kr@mail.example", title);
            }
            else
            {
                Utility.SendMail("support@mail.example", title);
            }
        }
           , MLString.LIAN_XI_KE_FU, "CommonBtnUI/button_H");

        // Thai text uses 65.8 instead of 70 for this argument and line spacing 0.73 instead of 1.
        float posY = 70f;
        float vl = 1f;
        if (GameConfig.Language == LanguageType.TH)
        {
            posY = 65.8f;
            vl = 0.73f;
        }

        SpriteText text = ComUICtrl.CreatText(goContactUs, new Vector3(-12, 0),
            "qq", MLString.KeFuXinXi_Fenvevia, Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Left,
           SpriteText.Alignment_Type.Left, posY, 0f, true);
        text.SetLineSpacing(vl);
        Goblin bg = Goblin.CreateSimple(text.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(35, 0, 1);
    }
    GameObject newGameObject(string name, Vector3 pos)

    {
        GameObject go = new GameObject(name);
        go.transform.parent = transform;
        go.transform.localPosition = pos;
        return go;
    }

    void createTixingSetting()
    {
        // Needs ParamSet, so createTitle must have run first. The reminder row sits 9 units below
        // the sound effect row.
        GameObject goSet = ComUICtrl.CreateObj(ParamSet.gameObject, new Vector3(0, -9, pos_Z), "TixingSetting", false);

        SpriteText name = ComUICtrl.CreatText(goSet.gameObject, new Vector3(-37, 0, -1f), "tixing", MLString.TI_XING,
              Color.white, FontSize.None,
         SpriteText.Anchor_Pos.Middle_Center,
         SpriteText.Alignment_Type.Left, 100);
        // Adds a fade background behind the label with the same size values the sound rows use.
        ComUICtrl.CreateFadeBg(name.gameObject, 22, 5.26f);

        btnTixing = ComUICtrl.CreateStateButton(
            goSet,
            new Vector3(27, 0, 0),
            "CommonBtnUI/Settingbotton",
            () => { TixingSetting(); },
            string.Empty,
            FontSize.None,
            100);

        // The initial state mirrors the saved alarm preference: 1 when enabled, 4 when disabled.
        btnTixing.SetButtonState(UserPrefsSetting.EnableAlarm ? 1 : 4, 0);

        // Vietnamese moves the on label from x 6 to about 2.29, as in the sound rows.
        float kqPosX = 6f;
        if (GameConfig.Language == LanguageType.VN)
        {
            kqPosX = 2.29270f;
        }
        ComUICtrl.CreatText(goSet, new Vector3(kqPosX, 0, -1f), "kaiQi", MLString.KAI_QI,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100);

        ComUICtrl.CreatText(goSet, new Vector3(48, 0, -1f), "guanBi", MLString.GUAN_BI,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100);

    }



    void createWeibo()
    {
        // With social networking off, no row is made, no slot is used and goWeibo stays null,
        // which turns later weibo refreshes into no-ops.
        if (GameConfig.SocialNetwork == 0)
        {
            return;
        }
        goWeibo = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], pos_Z), "Weibo", false);
        indexOfPosY++;
        createSplitLine(goWeibo);
        // Fills the row with the bind or unbind button and tip text, based on the user's current
        // binding.
        createWeiboButton();
    }

    void createContactUs()
    {
        // Returns for this third party without consuming a slot.
        if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
        {
            return;
        }
        GameObject goContactUs =
            ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], -1f), "ContactUs", false);
        indexOfPosY++;
        createSplitLine(goContactUs);


        // On FHXM the button shows a literal label and opens the platform user center instead of
        // the leave-message panel.
        string conTactUs=MLString.LIAN_XI_KE_FU;
        if(GameConfig.PlatformType == PlatformType.FHXM)
        {
            string vl="小米游戏中心";
            conTactUs=vl;
        }
        ComUICtrl.CreateTexButton(goContactUs, new Vector3(-38, 0f, 0f), () =>
        {
            if (GameConfig.PlatformType == PlatformType.FHXM)
            {
                PlatformFactory.getPlatformHelper().EnterUserCenter();
            }
            else
            {
                LeaveMessageUI leaveMessageWindow = MyPanelBase.CreatePanel<LeaveMessageUI>(this.transform, new Vector3(0, 0, -50f));
                leaveMessageWindow.SetOrgInfo_KeFu();
            }
        }
           , conTactUs, "CommonBtnUI/button_H");

        string q91Tip;
        // The tip text is chosen by third party, falling back to the QQ group text.
        if (GameConfig.ThirdParty == ThirdPartyType.OurPalm)
        {
            q91Tip = MLString.KeFuXinXi_OP;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.GaoQ)
        {
            q91Tip = MLString.KeFuXinXi_GaoQ;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.PP)
        {
            q91Tip = MLString.PP_ContactUs;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.ChangWan)
        {
            q91Tip = MLString.KeFuXinXi_CW;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.FH)
        {
            q91Tip = MLString.KeFuXinXi_FH;
        }
        else
        {
            q91Tip = MLString.QQ_QUN;
        }
        // Thai text gets 66 instead of 70 for this argument and tighter line spacing of 0.5.
        float posY = 70f;
        if (GameConfig.Language == LanguageType.TH)
        {
            posY = 66f;
        }
        SpriteText qq = ComUICtrl.CreatText(goContactUs, new Vector3(-12f, 0, -1f), "qq", q91Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, posY, 0f, true);
        if (GameConfig.Language == LanguageType.TH)
        {
            qq.SetLineSpacing(0.5f);
        }
        Goblin bg = Goblin.CreateSimple(qq.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(35, 0, 1);
    }


    void verifyCDKey(string inputString)
    {
        // A null or empty entry shows a 2.5 second prompt and sends nothing.
        if (string.IsNullOrEmpty(inputString))
        {
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null);
            tip.SetData(MLString.QINGSHURU_LIBAO_CDKEY, 2.5f);
            return;
        }
        #region Back Door
        string gmString = "<GM_PREFIX>:";
        if (UnityEngine.Debug.isDebugBuild && inputString.Contains(gmString) &&
            int.TryParse(inputString.Remove(0, gmString.Length), out MainMenuMeths.Inst.BackDoor))
        {
            return;
        }
        #endregion

        // Keys are uppercased and then trimmed before sending, so "ab12 " is sent as "AB12". A
        // whitespace-only entry passes the empty check above and is sent as an empty string. The
        // reply arrives in VerifyCDKeyCallBack.
        WebRequestHelper.VerifyCDKey(inputString.ToUpper().Trim(), VerifyCDKeyCallBack);
        return;
    }
    /// <summary>
    /// Maps the server's result string to a message. Used, use-count-full, expired and no-key
    /// results each show a plain message box, success offers a claim button, and any other value
    /// triggers an assert and a 2.5 second tip.
    /// </summary>
    private void VerifyCDKeyCallBack(LitJson.JsonData msg)
    {
        if ((string)msg["result"] == "IsUsed")
        {
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_IsUsed);
        }
        else if ((string)msg["result"] == "UseNumFull")
        {
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_UseNumFull);
        }
        else if ((string)msg["result"] == "Expired")
        {
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_Expired);
        }
        else if ((string)msg["result"] == "NoCdk")
        {
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_NoCdk);
        }
        else if ((string)msg["result"] == "Succeed")
        {
            // The reward only appears when the claim button is pressed: msg["UpdateMsg"] is parsed
            // into a bagReward and shown in the chest panel at z -365, in front of the page.
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_Succeed, MLString.LING_QU, () =>
            {
                BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(this.transform, new Vector3(0, 0, -365f));
                baoXiang.SetData(GameDataMng.JsonToObject<bagReward>(msg["UpdateMsg"]), null);
            });
        }
        else
        {
            MyDebug.Assert(false, "CD_KEY result error...");
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null);
            tip.SetData("CD_KEY result error...", 2.5f);

        }
    }

    void creatSplitters()
    {
        //上下分割线
        ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, -5, -1f), "CommonBg/tanchukuang_bg_03b",
                null);
        ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, -30, -1f), "CommonBg/tanchukuang_bg_03b",
          null);
    }

    public void createCdKeyButton()
    {
        // Returns without consuming a slot for this third party or when configuration disables CD
        // keys.
        if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
        {
            return;
        }
        if (GameConfig.DisableCdKey())
        {
            return;
        }

        GameObject goCdKey = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], pos_Z), "CdKey", false);
        indexOfPosY++;
        createSplitLine(goCdKey);
        TexButton btn = ComUICtrl.CreateTexButton(goCdKey, new Vector3(-38, 0f), () =>
          {
              // Opens an input box whose submitted text goes to verifyCDKey.
              ComUICtrl.CreateInputBox(this.gameObject, MLString.Tip, MLString.LIBAO_CDKEY, MLString.YAN_ZHENG, verifyCDKey);
          }
                          , MLString.LIBAO_CDKEY, "CommonBtnUI/button_H");
        // Thai tightens the line spacing of both label texts on the button and of the explanation
        // text, and uses 63 instead of 70 for the text argument.
        if (GameConfig.Language == LanguageType.TH)
        {
            btn.spriteText.st.SetLineSpacing(0.79f);
            btn.spriteText.st1.SetLineSpacing(0.79f);
        }
        float tipU = 70f;
        if (GameConfig.Language == LanguageType.TH)
        {
            tipU = 63f;
        }
        SpriteText text = ComUICtrl.CreatText(goCdKey, new Vector3(-12, 0, -1f), "CdKey Info", MLString.CDKEY_SHUO_MING, Color.white,
            FontSize.None,
           SpriteText.Anchor_Pos.Middle_Left,
           SpriteText.Alignment_Type.Left, tipU, 0f);
        if (GameConfig.Language == LanguageType.TH)
        {
            text.SetLineSpacing(0.730f);
        }
        else
        {
            text.SetLineSpacing(1f);
        }

        Goblin bg = Goblin.CreateSimple(text.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(35, 0, 1);
    }

    public override void OnPageEnable()
    {
        MyDebug.Log("OnPageEnable");

        base.OnPageEnable();
        // This only runs once the page has started, because before that the weibo row and its
        // objects do not exist. The weibo row is rebuilt so it shows the current binding state
        // each time the page is enabled again.
        if (m_started)
        {
            createWeiboButton();
        }
    }

    void createTitle()
    {
        // Title at y 69.158 with a close callback to the main menu. The Settings container made
        // next is the parent that the sound and reminder rows need.
        Goblin title = ComUICtrl.CreateTitleWithCloseBtn(gameObject, new Vector3(0, 40f + 29.158f, -1), MLString.XI_TONG_SETTING,
            MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.MID);
        ParamSet = ComUICtrl.CreateObj(this.gameObject, new Vector3(0f, 48f, pos_Z), "Settings", false);

    }

    void createSoundSettings()
    {
        // The sound effect row sits at ParamSet's origin and the music row 9 units above it.
        createSoundEffectSetting(ParamSet);

        createBgMusicSetting(ParamSet);
    }

    void createBgMusicSetting(GameObject goSetting)
    {
        GameObject goSet = ComUICtrl.CreateObj(goSetting, new Vector3(0, 9, 0), "bgMusic", false);
        SpriteText name = ComUICtrl.CreatText(goSet.gameObject, new Vector3(-37, 0, -1f), "yinYue", MLString.YIN_YUE,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100);
        ComUICtrl.CreateFadeBg(name.gameObject, 22, 5.26f);



        yinYueBtn = ComUICtrl.CreateStateButton(
            goSet,
            new Vector3(27, 0, 0),
            "CommonBtnUI/Settingbotton",
            () => { YinYueSetting(); },
            string.Empty,
            FontSize.None,
            100);

        // The initial state follows the saved background music preference: 1 for on, 4 for off.
        yinYueBtn.SetButtonState(UserPrefsSetting.EnableBGM ? 1 : 4, 0);

        float posX = 6f;
        if (GameConfig.Language == LanguageType.VN)
        {
            posX = 2.29270f;
        }
        ComUICtrl.CreatText(goSet, new Vector3(posX, 0, -1f), "kaiQi", MLString.KAI_QI,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100);

        ComUICtrl.CreatText(goSet, new Vector3(48, 0, -1f), "guanBi", MLString.GUAN_BI,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100);

    }

    void createSoundEffectSetting(GameObject goSetting)
    {
        GameObject goSet = ComUICtrl.CreateObj(goSetting, new Vector3(0, 0, 0), "SoundEffect", false);
        SpriteText name = ComUICtrl.CreatText(goSet.gameObject, new Vector3(-37, 0, -1f), "yinXiao", MLString.YING_XIAO,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100);
        ComUICtrl.CreateFadeBg(name.gameObject, 22, 5.26f);

        yinXiaoBtn = ComUICtrl.CreateStateButton(
            goSet,
            new Vector3(27, 0, 0),
            "CommonBtnUI/Settingbotton",
            () => { YinXiaoSetting(); },
            string.Empty,
            FontSize.None,
            100);

        // The initial state follows the saved sound effect preference: 1 for on, 4 for off.
        yinXiaoBtn.SetButtonState(UserPrefsSetting.EnableSE ? 1 : 4, 0);

        float kaiQiPosX = 6f;
        if (GameConfig.Language == LanguageType.VN)
        {
            kaiQiPosX = 2.29270f;
        }
        ComUICtrl.CreatText(goSet, new Vector3(kaiQiPosX, 0, -1f), "kaiQi", MLString.KAI_QI,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100);
        ComUICtrl.CreatText(goSet, new Vector3(48, 0, -1f), "guanBi", MLString.GUAN_BI,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100);
    }

    void createCloseButton()
    {
    }

    void createChangPassword()
    {
        // Takes the next slot. In iFengStart this is the fourth and last slot, at y -66.
        GameObject goChange = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, arrPosY[indexOfPosY], pos_Z), "CdKey", false);
        indexOfPosY++;
        createSplitLine(goChange);
        ComUICtrl.CreateTexButton(goChange, new Vector3(-38, 0f), () =>
        {
            // Does nothing unless the current platform helper is the FH cloud point helper.
            if (PlatformFactory.getPlatformHelper() is FHCloudPointGamePlatformHelper)
            {
                FHCloudPointGamePlatformHelper fhCloud = (FHCloudPointGamePlatformHelper)PlatformFactory.getPlatformHelper();
                fhCloud.ChangePassword();
            }

        }
                           , MLString.XiuGaiMiMa, "CommonBtnUI/button_H");

        SpriteText text = ComUICtrl.CreatText(goChange, new Vector3(-12, 0, -1f), "ChangePassword", MLString.XiuGaiMiMa_Tip,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Left,
           SpriteText.Alignment_Type.Left, 70f, 0f);
        Goblin bg = Goblin.CreateSimple(text.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(35, 0, 1);
    }

    void createAccountButton()
    {
        if (btnAccount != null)
        {
            Object.Destroy(btnAccount.gameObject);
        }
        // Gfan replaces the quick-register flag with the platform's own binding state, so an
        // unbound Gfan account is treated as quick-registered.
        bool isQuickRegister = LoginHistory.Instance().GetInfo().IsQuickRegister;
        if (GameConfig.PlatformType == PlatformType.Gfan)
        {
            isQuickRegister = !PlatformFactory.getPlatformHelper().IsBind();
        }

        Vector3 buttomPosition = new Vector3(0, -60, -1f);
        // Quick-registered accounts get a register button on the Original platform or a bind
        // button on Gfan; other platforms get no account button in this branch.
        if (isQuickRegister)
        {
            if (GameConfig.PlatformType == PlatformType.Original)
            {
                btnAccount =
                    ComUICtrl.CreateTexButton(this.gameObject, buttomPosition, () =>
                     {
                         RegisterPanel registerPanel = MyPanelBase.CreatePanel<RegisterPanel>(this.transform, new Vector3(0, 0, -10));
                     }
                       , MLString.ZHU_CE_ZHANG_HAO, "CommonBtnUI/button_H");
            }
            else if (GameConfig.PlatformType == PlatformType.Gfan)
            {
                btnAccount =
                  ComUICtrl.CreateTexButton(this.gameObject, buttomPosition, () =>
                  {
                      PlatformFactory.getPlatformHelper().Bind();
                  }
                    , MLString.WanShanXinXi, "CommonBtnUI/button_H");
            }
        }
        else
        {
            string changeAccoutName;
            #region Temp OP Platform
            // opPlat is set only on OurPalm builds whose helper is an OPPlatformHelper. The tap
            // closure below captures it and checks the binding again when tapped.
            OPPlatformHelper opPlat = null;
            if (GameConfig.PlatformType == PlatformType.OurPalm)
            {
                if (PlatformFactory.getPlatformHelper() is OPPlatformHelper)
                {
                    opPlat = PlatformFactory.getPlatformHelper() as OPPlatformHelper;
                }
            }
            #endregion

            // The label is chosen in this order. Some platforms get their own label but still
            // reach the logout dialog when tapped, for example He10086.
            if (GameConfig.PlatformType == PlatformType.ChangWan)
            {
                changeAccoutName = MLString.CW_CHANGWANPINGTAI;
            }
            else if (GameConfig.PlatformType == PlatformType.GaoQ)
            {
                changeAccoutName = MLString.UC_YONGHUZHONGXIN;
            }
            else if (GameConfig.PlatformType == PlatformType.PP)
            {
                changeAccoutName = MLString.PP_Center;
            }
            else if (opPlat != null && !opPlat.OPisUsrBinded())
            {
                changeAccoutName = MLString.OP_BINDUSER;
            }
            else if (GameConfig.PlatformType == PlatformType.He10086)
            {
                changeAccoutName = MLString.CMCC_BackToTitle;
            }
            else if (GameConfig.PlatformType == PlatformType.FHiTools
            || GameConfig.PlatformType == PlatformType.FHKY
            || GameConfig.PlatformType == PlatformType.Mumayi
            || GameConfig.PlatformType == PlatformType.FHAs)
            {
                changeAccoutName = MLString.UC_YONGHUZHONGXIN;
            }
            else if (GameConfig.PlatformType == PlatformType.FHOppo)
            {
                changeAccoutName = "游戏论坛";
            }
            else
            {
                changeAccoutName = MLString.DENG_CHU;
            }

            btnAccount =
                ComUICtrl.CreateTexButton(this.gameObject, buttomPosition, () =>
                {
                    // Tap action: these platforms open the user center, an unbound OurPalm user
                    // gets the bind panel at z -400, and Uucun logs out directly through the
                    // platform. Every other case asks for confirmation before DoDengChuBtn.
                    if (GameConfig.PlatformType == PlatformType.ChangWan ||
                        GameConfig.PlatformType == PlatformType.GaoQ ||
                        GameConfig.PlatformType == PlatformType.PP ||
                        GameConfig.PlatformType == PlatformType.FHiTools ||
                        GameConfig.PlatformType == PlatformType.FHKY ||
                        GameConfig.PlatformType == PlatformType.FHOppo ||
                        GameConfig.PlatformType == PlatformType.Mumayi
                        || GameConfig.PlatformType == PlatformType.FHAs
                      )
                    {
                        PlatformFactory.getPlatformHelper().EnterUserCenter();
                    }
                    else if (opPlat != null && !opPlat.OPisUsrBinded())
                    {
                        BindKuang bindKuang = MyPanelBase.CreatePanel<BindKuang>(this.transform, new Vector3(0, 0, -400));
                    }
                    else if (GameConfig.PlatformType == PlatformType.Uucun)
                    {
                        PlatformFactory.getPlatformHelper().Logout();
                    }
                    else
                    {
                        ComUICtrl.CreateDialog(this.gameObject, MLString.SHI_FOU_DENG_CHU, MLString.QUE_DING, () => { DoDengChuBtn(); }, MLString.QU_XIAO);
                    }
                }
                   , changeAccoutName, "CommonBtnUI/button_H");
        }
    }

    /// <summary>
    /// Logs out and returns to the loading page. The listed platform types first call their
    /// platform Logout; then every platform sets the login flag, resets the SNS app state and
    /// creates the loading page at the root.
    /// </summary>
    void DoDengChuBtn()
    {

        if (GameConfig.PlatformType == PlatformType.Gfan || GameConfig.PlatformType == PlatformType.DownJoy || GameConfig.PlatformType == PlatformType.MoZhang ||
            GameConfig.PlatformType == PlatformType.Huawei || GameConfig.PlatformType == PlatformType.Mzw || GameConfig.PlatformType == PlatformType.FenveviaTH ||
            GameConfig.PlatformType == PlatformType.FenveviaVN || GameConfig.PlatformType == PlatformType.Band ||
GameConfig.PlatformType == PlatformType.FGwan || GameConfig.PlatformType == PlatformType.YXGame || GameConfig.PlatformType == PlatformType.DuoKu
            || GameConfig.PlatformType == PlatformType.Qihoo || GameConfig.PlatformType == PlatformType.FH3g || GameConfig.PlatformType == PlatformType.WDJ
            || GameConfig.PlatformType == PlatformType.AnZhi || GameConfig.PlatformType == PlatformType.OpenXlive)
        {
            PlatformFactory.getPlatformHelper().Logout();
        }
        LoadingUIMeths.starLogin = true;
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
    }




    void YinXiaoSetting()
    {
        // Flips first, then reads: a new state of 1 means enabled, so the saved sound effect
        // preference becomes the opposite of its previous value.
        ChangeStartBtn(yinXiaoBtn);
        UserPrefsSetting.EnableSE = yinXiaoBtn.getState() == 1 ? true : false;
    }

    void YinYueSetting()
    {
        ChangeStartBtn(yinYueBtn);
        // Music on or off is passed to BgmManager rather than written to the preference here.
        bool isAcitve = (yinYueBtn.getState() == 1 ? true : false);
        BgmManager.SetEnable(isAcitve);
    }

    void TixingSetting()
    {
        ChangeStartBtn(btnTixing);
        // The alarm manager is updated first and the preference copies its value, so both end up
        // equal.
        GameDataMng.Alarmer.Enable = (btnTixing.getState() == 1 ? true : false);
        UserPrefsSetting.EnableAlarm = GameDataMng.Alarmer.Enable;
    }

    void ChangeStartBtn(StateButton stateBtn)
    {
        // Flips 1 to 4 and 4 to 1; any other state becomes 1.
        stateBtn.SetButtonState(stateBtn.getState() == 1 ? 4 : 1, 0);
    }


    /// <summary>
    /// Rebuilds the account button with the builder that matches the configuration: the Fenvevia
    /// third party first, then the FH platform type, otherwise the default builder.
    /// </summary>
    void RefleshAccountButton()
    {
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia)
        {
            createAccountButtonFenvevia();

        }
        else if(GameConfig.PlatformType == PlatformType.FH)
        {
            createAccountButtonFH();
        }
        else
        {
            createAccountButton();
        }
    }

    void RefleshWeiboButton()
    {
        MyDebug.LogError("SettingPage.refleshWeiboButton");
        createWeiboButton();
    }

    /// <summary>
    /// Each object is released through its own Delete before its GameObject is destroyed. The null
    /// checks let this run before any weibo button exists.
    /// </summary>
    void deleteWeiboButton()
    {
        if (btnWeibo != null)
        {
            btnWeibo.Btn.Delete();
            Object.Destroy(btnWeibo.gameObject);
        }
        if (txtWeibo != null)
        {
            txtWeibo.Delete();
            Object.Destroy(txtWeibo.gameObject);
        }
    }


    void createWeiboButton()
    {
        // No weibo row was built, so there is nothing to refresh.
        if (goWeibo == null)
        {
            return;
        }
        string weiboName = GameDataMng.UserInfo.SNSName;
        MyDebug.Log("CreateWeiboButton weiboName: " + weiboName);
        deleteWeiboButton();

        // IsBindSNS equal to 1 means bound, which shows the account name with an unbind button.
        // Any other value shows the bind button with the reward tip.
        if (GameDataMng.UserInfo.IsBindSNS == 1)
        {
            createJieChuBangDing(weiboName);
        }
        else
        {
            createBangDingWeibo();
        }
        // Both branches set txtWeibo, so the background attaches to whichever tip text was just
        // created.
        Goblin bg = Goblin.CreateSimple(txtWeibo.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg");
        bg.transform.localPosition = new Vector3(35, 0, 1);
    }

    void createBangDingWeibo()
    {
        btnWeibo = ComUICtrl.CreateTexButton(goWeibo, new Vector3(-38, 0f), () =>
        {
            bangDingWeibo();
        }
           , MLString.BANG_DING_WEI_BO, "CommonBtnUI/button_H");
        // Thai uses 62 instead of 70 for this argument and line spacing 0.61.
        float posY = 70f;
        if (GameConfig.Language == LanguageType.TH)
        {
            posY = 62f;
        }
        txtWeibo = ComUICtrl.CreatText(goWeibo, new Vector3(-12, 0, -1f), "ShouBangJiangLi", MLString.SHOU_BANG_JIANG_LI,
            Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Left,
           SpriteText.Alignment_Type.Left, posY, 0f);
        if (GameConfig.Language == LanguageType.TH)
        {
            txtWeibo.SetLineSpacing(0.610f);
        }
    }

    private void createJieChuBangDing(string weiboName)
    {
        btnWeibo = ComUICtrl.CreateTexButton(goWeibo, new Vector3(-38, 0f), () =>
        {
            jieChuBangDingDialog();
        }
           , MLString.JIE_CHU_BANG_DING, "CommonBtnUI/button_H");
        // The account name fills the format placeholder of MLString.WEI_BO_ZHANG_HAO.
        txtWeibo = ComUICtrl.CreatText(goWeibo, new Vector3(-12, 0, -1f), "ShouBangJiangLi",
           string.Format(MLString.WEI_BO_ZHANG_HAO, weiboName), Color.white, FontSize.None,
           SpriteText.Anchor_Pos.Middle_Left,
           SpriteText.Alignment_Type.Left, 70f, 0f);
    }

    void bangDingWeibo()
    {
        // The button is disabled and its callback cleared so repeated taps cannot start several
        // bind requests. It becomes usable again only when createWeiboButton rebuilds the row.
        btnWeibo.controlIsEnabled = false;
        btnWeibo.ButtonCallBack = null;
        SocialNetworkFactory.getSocialNetworkHelper().Bind();
    }
    void jieChuBangDing()
    {
        SocialNetworkFactory.getSocialNetworkHelper().Unbind();
    }
    private void jieChuBangDingDialog()
    {
        // Confirmation dialog whose confirm action calls jieChuBangDing, which asks the social
        // network helper to unbind.
        ComUICtrl.CreateDialog(this.gameObject, MLString.JIE_CHU_BANG_DING_CUN_SHI_2,
            MLString.JIE_CHU_BANG_DING, jieChuBangDing, MLString.QU_XIAO, null, -501f, false, MLString.JIE_CHU_BANG_DING_CUN_SHI);
        return;
    }


}
