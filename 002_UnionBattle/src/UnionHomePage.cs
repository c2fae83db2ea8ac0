/*
 * Builds and drives the union home screen: an experience bar, member and rank boxes, a notice
 * board with the player's own stats, an officer-only assistant popup, and a ring of buttons that
 * switch the parent UnionPage to other union panels. Start runs CreateUIs, which lays everything
 * out and may send an application query, then FillUIs, which enables the link buttons that
 * oneButton created disabled, so FillUIs must come after CreateUIs. Most values are read from
 * GameDataMng.UserInfo.Union at build time, and Update re-reads them each frame to refresh the
 * notice text and the boss button's effect. Server calls go through WebRequestHelper or WebRequest
 * and finish in callbacks that show tips, open panels or close popups.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

internal class UnionHomePage : UnionPageBase
{
    /// <summary>
    /// Prefix for the home screen's sprite paths; link buttons append "btn_" plus their image name,
    /// e.g. "Union/Home/btn_junku".
    /// </summary>
    private const string MainPath = "Union/Home/";
    private const int BtnOffset = -10;
    /// <summary>
    /// Link buttons are created by PanelLinks through oneButton, each bound to one ConfigList
    /// entry; they start disabled and FillUIs turns them on.
    /// </summary>
    private ImageButton _btnQuanXian;
    private ImageButton _btnTuanYuan;
    private ImageButton _btnNeiZheng;
    private ImageButton _btnShenMiao;
    private ImageButton _btnJunKu;
    private ImageButton _btnZhanZheng;
    private ImageButton _btnYunLiang;
    private ImageButton _btnChengYuan;
    private ImageButton _btnPaiming;
	/// <summary>
	/// Boss button, created directly in PanelLinks rather than from ConfigList; its tap first asks
	/// the server for the boss state.
	/// </summary>
	private ImageButton _btnJunTuanBoss;
    /// <summary>
    /// Progress controller attached to the exp background; CreateUIs initialises it with the bar
    /// and the current fill ratio.
    /// </summary>
    private ProChanged _changed;
    /// <summary>
    /// Value text of the right-hand rank box; first set from Union.Rank, then overwritten by the
    /// "Rank" field of the application query response when that query runs.
    /// </summary>
    private SpriteText _rankText;
    /// <summary>
    /// Notice line on the board, created empty in GongGaoLan and rewritten by Update from
    /// Union.Notice.
    /// </summary>
    private SpriteText _gonggao;
    /// <summary>
    /// Auto-admit toggle inside the assistant popup; it is reassigned each time the popup opens,
    /// and ChangeAutoState and the popup's close button read it.
    /// </summary>
    private StateButton _autoJoinBtn;
    /// <summary>
    /// Particle effect parented to the boss button; Update shows it only while a boss is active and
    /// its countdown is zero.
    /// </summary>
    private GameObject UnionBossEffect;
    /// <summary>
    /// Cache behind ConfigList, built on first access.
    /// </summary>
    private List<LinkConfig> _configList;

    public override bool BG_Black
    {
        get { return false; }
    }

    /// <summary>
    /// The back button returns to the main page through the main menu.
    /// </summary>
    public override void BackCallback()
    {
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }

    /// <summary>
    /// The help slot drives union upgrading, matching the left button text set in Start. Checks run
    /// in order: permission, then max level (no NextLevelInfo), then experience, and the first
    /// failing check shows its tip and stops. Example: Exp 800 with ExpNeeded 1000 shows the
    /// lack-of-exp tip and sends no request.
    /// </summary>
    public override void HelpCallback()
    {
        var union = GameDataMng.UserInfo.Union;
        if (!union.UnionMember.CanUpgradeUnion)
        {
            ComUICtrl.CreatePopTip(MLString.UnionUpgrade_Limit);
            return;
        }
        if (union.NextLevelInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.UnionUpgrade_MaxLevel);
            return;
        }
        if (union.ExpNeeded > union.Exp)
            ComUICtrl.CreatePopTip(MLString.UnionUpgrade_LackOfExp);
        else
        {
            // The upgrade page is handed the union info before the request is sent, so it receives
            // the values as they stood before the upgrade.
            UnionInfo info = GameDataMng.UserInfo.Union;
            UnionUpgradePage.Init(info);
            WebRequestHelper.UnionUpgrade(UpgradeCallback);
        }
    }

    /// <summary>
    /// Any result other than "Succeed" is ignored without a tip; on success the upgrade panel opens
    /// under this page's transform at z -400.
    /// </summary>
    private void UpgradeCallback(JsonData data)
    {
        var result = (string)data["result"];
        if (result == "Succeed")
        {
            MyPanelBase.CreatePanel<UnionUpgradePage>(transform, new Vector3(0, 0, -400));
        }
    }

    /// <summary>
    /// The title shows the union name and level at the moment the page starts; the rename flow
    /// later replaces it with the bare new name.
    /// </summary>
    public override void Start()
    {

        base.Start();
        UnionPage.Inst.SetLeftBtnText(MLString.UnionUpgrade);
        UnionPage.Inst.SetTitle(string.Format(MLString.UnionInfo_Level3, GameDataMng.UserInfo.Union.Name,
                                              GameDataMng.UserInfo.Union.Level));
        // Order matters: CreateUIs creates the link buttons disabled and FillUIs enables them, so
        // FillUIs would hit null fields if it ran first.
        CreateUIs();
        FillUIs();
    }

    private void CreateUIs()
    {
        // Experience strip near the top: a label, a progress bar and a number text on the bar.
        var expBg = Goblin.CreateSimple(transform, new Vector3(0, 86, 0), MainPath + "expbg");
        float zOff = 1;
        float lineSpacing = 24;
        // Thai text needs a different vertical offset and line spacing; zOff feeds the label's y
        // position, not its depth.
        if (GameConfig.Language == LanguageType.TH)
        {
            zOff = -0.5542f;
            lineSpacing = 25;
        }
        var exp = ComUICtrl.CreatText(expBg.gameObject, new Vector3(-61.29098f, zOff, -2), "exp", MLString.UnionRank_Score,
                                      Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,
                                      SpriteText.Alignment_Type.Left, lineSpacing, 0, true);
        if (GameConfig.Language == LanguageType.TH)
            exp.SetLineSpacing(0.4f);
        var bar = ComUICtrl.CreatUIProgressBarBtn(expBg.gameObject, new Vector3(12, 1, -1), "RenWu/bar_long", 50,
                                                  ProgressBarType.blue);
        // ProChanged lives on the background object, not on the bar, and is given the bar in Init.
        _changed = expBg.gameObject.AddComponent<ProChanged>();
        var num = ComUICtrl.CreatText(bar.gameObject, new Vector3(0, 0, -1), "exp", string.Empty, Color.white,
                                      FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        var currentExp = GameDataMng.UserInfo.Union.Exp;
        var expConfig = GameDataMng.GameInfo.UnionConfig.ExpConfig;
        // ExpConfig is indexed by the current level and holds the experience needed for the next
        // level; a value of 0 marks the top level.
        float nextExp = expConfig[GameDataMng.UserInfo.Union.Level];
        // At the top level the bar is shown full and the number reads "MAX" instead of a fraction.
        if (Mathf.Approximately(nextExp, 0))
        {
            _changed.Init(bar, 1, 1, 1);
            num.Text = "MAX";
        }
        else
        {
            // nextExp is reused to hold the fill ratio, e.g. 300 exp against 1200 needed gives
            // 0.25; because nextExp is a float, the division is not integer division.
            nextExp = currentExp/nextExp;
            _changed.Init(bar, nextExp, nextExp, 1);
            // The denominator is read from ExpConfig again because nextExp now holds the ratio, so
            // the text reads e.g. "300/1200".
            num.Text = string.Format("{0}/{1}", currentExp, expConfig[GameDataMng.UserInfo.Union.Level]);
        }
        // The remaining sections are built in this order; each argument is that section's z depth,
        // with the assistant button set apart at -5.
        MemAndRank(-1);
        GongGaoLan(-1);
        ChiefAssist(-5);
        PanelLinks(-1);
        // Only members allowed to handle applications send this query; its callback runs later,
        // after MemAndRank has already set _rankText.
        if (GameDataMng.UserInfo.Union.UnionMember.CanPromise)
            WebRequestHelper.ShowPromise(msg =>
                                             {
                                                 var itemSet = GameDataMng.JsonToObject<UnionApplyItemSet>(msg);
                                                 // A sliding tip button appears only when there are
                                                 // applications, and tapping it switches to the Apply
                                                 // panel with the parsed set. More than 10
                                                 // applications replaces the count text with a fixed
                                                 // message.
                                                 if (itemSet.PlayerInfo.Count > 0)
                                                 {
                                                     var tip = string.Format(MLString.UnionApplyTip,
                                                                             itemSet.PlayerInfo.Count);
                                                     if (itemSet.PlayerInfo.Count > 10)
                                                     {
                                                         tip = MLString.UnionApplicationOver10;
                                                     }
                                                     var pbutton = ComUICtrl.CreateTexButton(gameObject,
                                                                new Vector3(-90, 13.22147f, 0),
                                                                () =>
                                                                UnionPage.Inst.SwitchPanel(UnionPanel.Apply,
                                                                                   itemSet),
                                                                                   tip, MainPath + "tishi_bg",
                                                                                   SpriteText.Anchor_Pos.Middle_Left,
                                                                                   SpriteText.Alignment_Type.Center,
                                                                                   FontSize.SML, 35);
                                                     pbutton.spriteText.LocalPosition = new Vector3(-23, 0, -1);
                                                     // The tip starts at x -90 and slides to -40 over one
                                                     // second.
                                                     iTween.MoveTo(pbutton.gameObject,
                                                                   new Vector3(-40, 13.22147f, 0), 1);
                                                 }
                                                 // The rank text is refreshed from the same response
                                                 // whether or not any applications came back.
                                                 _rankText.Text = (string)msg["Rank"];
                                             },
                              GameDataMng.UserInfo.Union.ID);
		

    }

    /// <summary>
    /// Two info boxes at mirrored x positions: member count as "current/max" on the left, rank on
    /// the right; each opens its panel on tap.
    /// </summary>
    private void MemAndRank(float z)
    {
        var info = GameDataMng.UserInfo.Union;
        CreateOneInfo(new Vector3(-45.5f, 74.5f, z), MLString.UnionMemberList,
                      string.Format("{0}/{1}", info.MemberNum, info.MemberNumMax),
                      () => UnionPage.Inst.SwitchPanel(UnionPanel.Member));
        // A rank of 0 or less shows the NOTHING text; the returned value text is kept so the
        // application query can update it.
        _rankText = CreateOneInfo(new Vector3(45.5f, 74.5f, z), MLString.UnionRank,
                                  info.Rank > 0 ? info.Rank.ToString() : MLString.NOTHING,
                                  () => UnionPage.Inst.SwitchPanel(UnionPanel.Rank));
    }

    /// <summary>
    /// Notice board: a header, four stat rows each made of an icon and a coloured label, and the
    /// notice line at the bottom.
    /// </summary>
    private void GongGaoLan(float z)
    {
        var bg = Goblin.CreateSimple(transform, new Vector3(0, 45.19896f, z), MainPath + "gg_bg");
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 24.23343f, -1), "UnionName", MLString.UnionInfo, Color.white,
                            FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        var chiefObj = ComUICtrl.CreateObj(bg.gameObject, new Vector3(-54, 12, -1), "ChairmanName", false);
        Goblin.CreateSimple(chiefObj.transform, new Vector3(0, 0, -1), MainPath + "ico_tongshuai");
        ComUICtrl.CreatText(chiefObj.gameObject, new Vector3(4.7871f, 0, -2), "ChairText",
                            string.Format(MLString.UnionChief, MLString.COMMON_YELLOW,
                                          "[#ffffff]" + GameDataMng.UserInfo.Union.ChairmanName), Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // The BuyPoint row sits 10 units below the chairman row; the post and medal rows form a
        // second column at tempX.
        var pointObj = ComUICtrl.CreateObj(bg.gameObject, new Vector3(-54, 2, -1), "BuyPoint", false);
        Goblin.CreateSimple(pointObj.transform, new Vector3(0, 0, -1), MainPath + "ico_gongxian");
        ComUICtrl.CreatText(pointObj.gameObject, new Vector3(4.7871f, 0, -2), "content",
                            string.Format(MLString.UnionMyAttribute, MLString.COMMON_YELLOW,
                                          MLString.COMMON_WHITE + GameDataMng.UserInfo.Union.UnionMember.BuyPoint), Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
		//泰国需要调整位置
		float tempX = 16;
		if(GameConfig.Language == LanguageType.TH)
		{
			tempX = 12.5f;	
		}
        var positionObj = ComUICtrl.CreateObj(bg.gameObject, new Vector3(tempX, 12, -1), "Position", false);
        Goblin.CreateSimple(positionObj.transform, new Vector3(0, 0, -1), MainPath + "ico_zhiwei");
        var pos = ComUICtrl.CreatText(positionObj.gameObject, new Vector3(4.7871f, 0, -2), "Position",
                            string.Format(MLString.UnionMyPost, MLString.COMMON_YELLOW), Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        // The post badge is placed right after the post label by adding the label's width
        // (boundary.x) to its x, so it follows the text length in each language; the sprite name
        // ends with PLevel, e.g. PLevel 2 loads "junxian_2".
        Goblin.CreateSimple(positionObj.transform, new Vector3(pos.transform.localPosition.x + pos.boundary.x + 1.27f, 0, -1),
                            MainPath + "junxian_" + GameDataMng.UserInfo.Union.UnionMember.PLevel, null,
                            GBE_Anchor.MiddleLeft);

        var medalObj = ComUICtrl.CreateObj(bg.gameObject, new Vector3(tempX, 2, -1), "Medal", false);
        Goblin.CreateSimple(medalObj.transform, new Vector3(0, 0, -1), MainPath + "ico_jinpai");
        ComUICtrl.CreatText(medalObj.gameObject, new Vector3(4.7871f, 0, -1), "content",
                            string.Format(MLString.UnionMyMedal, MLString.COMMON_YELLOW,
                                          MLString.COMMON_WHITE + GameDataMng.UserInfo.Union.UnionMember.Medal), Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // Starts empty; Update supplies its text and colour.
        _gonggao = ComUICtrl.CreatText(bg.gameObject, new Vector3(-1.669096f, -13.17993f, -1), "UnionNotice",
                                       string.Empty, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center,
                                       SpriteText.Alignment_Type.Left, 105, -1.5f, true);
        // The guild's notice ticker runs under the notice board; a tap on it opens the notices.
        ComUICtrl.CreateComponent<UnionGongGaoMarqueeEffect>(bg.transform, new Vector3(0, -30f, -1));
    }

    /// <summary>
    /// Builds one sliding info box and returns its value text. The box starts at x 87.36 or -87.36,
    /// on the same side as pos, and iTween moves it to pos over two seconds.
    /// </summary>
    private SpriteText CreateOneInfo(Vector3 pos, string text1, string text2, System.Action act)
    {
        var bg = ComUICtrl.CreateImageButton(gameObject, pos, "MainPageInfo/kuang", act);
        bg.transform.localPosition = new Vector3(pos.x > 0 ? 87.36163f : -87.36163f, pos.y, pos.z);
        iTween.MoveTo(bg.gameObject, pos, 2);
        //漫地为KR，和TH
        SpriteText res;
        // For KR and TH the left box chains the value onto the label instead of using fixed
        // columns; the right box in these languages falls through to the default layout.
        if (GameConfig.Language == LanguageType.KR || GameConfig.Language == LanguageType.TH)
        {
            if (pos.x < 0)
            {
                var left = ComUICtrl.CreatText(bg.gameObject, new Vector3(-18.637f, 0, -1), "Tip", text1,
                                    new Color(1, 221f / 255, 65f / 255),
                                    FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
                var x = 0.0f;
                if (GameConfig.Language == LanguageType.TH)
                {
                    x = -1;
                    left.characterSpacing = 0.88f;
                }
                // The value is a child of the label placed at the label's width, with a leading
                // space, so it sits just after the label however long it is; Thai shifts it one
                // unit left and sets the label's character spacing to 0.88.
                res = ComUICtrl.CreatText(left.gameObject, new Vector3(left.boundary.x+x, 0, -1), "Info", " " + text2,
                                    Color.white,
                                    FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
                return res;
            }
        }
        // Default layout: label left-anchored at -16.04 and value right-anchored at 16.6, so the
        // value's right edge stays fixed.
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-16.03761f, 0, -1), "Tip", text1,
                                       new Color(1, 221f / 255, 65f / 255),
                                       FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        res = ComUICtrl.CreatText(bg.gameObject, new Vector3(16.6f, 0, -1), "Info", text2, Color.white,
                                       FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
        return res;
    }

    /// <summary>
    /// Only the Chief or Vice post gets the assistant button. Each tap builds a fresh popup under
    /// assistObj at z - 100, with a 0.4 black backdrop, holding the auto-admit toggle and the edit,
    /// captain, rename and close buttons.
    /// </summary>
    private void ChiefAssist(float z)
    {
        var plevel = GameDataMng.UserInfo.Union.UnionMember.PLevel;
        if (plevel == (int)UnionMember.PostType.Chief || plevel == (int)UnionMember.PostType.Vice)
        {
            var ass = ComUICtrl.CreateImageButton(gameObject, new Vector3(55, 30, z), "Union/Home/btn_xiaomishu", () =>
                {
                    var assistObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, z - 100), "AssistObj", false);
                    ComUICtrl.CreatBlackBgFullScreen(assistObj, new Vector3(), 0.4f);
                    var assistBg = Goblin.CreateSimple(assistObj.transform, new Vector3(0, 0, -1), "CommonBg/MsgBoxBg");
                    Goblin.CreateSimple(assistBg.transform, new Vector3(-53.3f, 5, -1), "Help/newPlayerGuide1");

                    ComUICtrl.CreatText(assistBg.gameObject, new Vector3(0, 31.7517f, -1), "AssistTitle", MLString.Union_XiaoMiShu, Color.white,
                                        FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true); 
                    float x = -21;
                    if (GameConfig.Language == LanguageType.KR)
                        x = -30.8955f;
                    ComUICtrl.CreatText(assistBg.gameObject, new Vector3(x, 18.6775f, -1), "AutoText", MLString.Union_AutoAdmit, Color.white,
                                        FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
                    // The toggle starts from the saved AutoAdmit value; changes stay local until
                    // the close button sends them.
                    _autoJoinBtn = ComUICtrl.CreateStateButton(assistBg.gameObject, new Vector3(29.4f, 18.6775f, -1), "CommonBtnUI/select_big", ChangeAutoState);
                    _autoJoinBtn.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
                    _autoJoinBtn.SetButtonState(GameDataMng.UserInfo.Union.AutoAdmit);                   

                    // The sign, email and notice editors each open LeaveMessageUI at z -220 with
                    // their own letter limits (40, 90 and 50) and show the same success tip when
                    // saved.
                    var sign = ComUICtrl.CreateTexButton(assistBg.gameObject, new Vector3(-7.7f, 4, -1), () =>
                        {
                            var leave = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0, 0, -220));
                            leave.LeftLetterNum = 40;
                            leave.SetOrgInfo_UnionSign(GameDataMng.UserInfo.Union.ID, "" + GameDataMng.UserInfo.Union.Introduce, msg => ComUICtrl.CreatePopTip(MLString.UnionEdit_Success));
                        }, MLString.Union_ChangeSign, "CommonBtnUI/button_H");
                    sign.StableScale = new Vector3(0.71f, 0.71f, 1f);
                    if (GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.KR)
                    {
                        sign.spriteText.LocalScale = new Vector3(1.1f, 1.1f, 1f);
                    }
					TexButton email = ComUICtrl.CreateTexButton(assistBg.gameObject, new Vector3(28, -10, -1), () => 
							{
                            	var leave = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0, 0, -220));
                            	leave.LeftLetterNum = 90;
                            	leave.SetOrgInfo_UnionYouJian(GameDataMng.UserInfo.Union.ID, GameDataMng.UserInfo.ID, "" + GameDataMng.UserInfo.Union.JunTuan_email, msg => ComUICtrl.CreatePopTip(MLString.UnionEdit_Success));
							}, MLString._JunTuan_email, "CommonBtnUI/button_H");
						email.StableScale = new Vector3(0.71f, 0.71f, 1f);
						if(GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.KR)
						{
							email.spriteText.LocalScale = new Vector3(1.1f, 1.1f, 1f);
						}
					
					
					Debug.Log("-----------------------" + GameDataMng.UserInfo.Chagne_captain);
					// The captain request button is live only when Chagne_captain is 1 and the
					// player is not Chief, which under the outer check means Vice; otherwise a
					// greyed button with no action takes the same spot.
					if(GameDataMng.UserInfo.Chagne_captain == 1 && plevel != (int)UnionMember.PostType.Chief)
					{
						TexButton captain = ComUICtrl.CreateTexButton(assistBg.gameObject, new Vector3(-7.7f, -24, -1), () => 
                        {
                            // A confirm dialog comes first; only its confirm action sends the
                            // "applicationCaptain" request, whose reply goes to executeJson.
                            ComUICtrl.CreateDialog(assistBg.gameObject, MLString._TuanZhang_Content,
                              MLString.QUE_DING, () =>
                              {
                                  new WebRequest("Union", "applicationCaptain", executeJson);
                              }, 
                              null, null, -501, false, MLString._TuanZhang_BianGeng, false);
						}, MLString._TuanZhang_BianGeng, "CommonBtnUI/button_H");
						captain.StableScale = new Vector3(0.71f, 0.71f, 1f);
						if(GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.KR)
						{
							captain.spriteText.LocalScale = new Vector3(1.1f, 1.1f, 1f);
						}
					}
					else
					{
						TexButton captain = ComUICtrl.CreateTexButton(assistBg.gameObject, new Vector3(-7.7f, -24, -1), null, MLString._TuanZhang_BianGeng, "CommonBtnUI/button_H");
						captain.StableScale = new Vector3(0.71f, 0.71f, 1f);
						if(GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.KR)
						{
							captain.spriteText.LocalScale = new Vector3(1.1f, 1.1f, 1f);
						}
						captain.SetGray();
					}
					
                    var gongGao = ComUICtrl.CreateTexButton(assistBg.gameObject, new Vector3(-7.7f, -10, -1), () => 
					{
						var leave = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0, 0, -220));
						leave.LeftLetterNum = 50;
						leave.SetOrgInfo_UnionGongGao(GameDataMng.UserInfo.Union.ID, GameDataMng.UserInfo.Union.Notice,  msg => ComUICtrl.CreatePopTip(MLString.UnionEdit_Success));
					}, MLString.Union_ChangeGongGao, "CommonBtnUI/button_H");
					gongGao.StableScale = new Vector3(0.71f, 0.71f, 1f);
					if(GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.KR)
					{
						gongGao.spriteText.LocalScale = new Vector3(1.1f, 1.1f, 1f);
					}
                    // Closing compares the toggle with the stored AutoAdmit; when they differ the
                    // change is sent and the popup is destroyed in the server's callback,
                    // otherwise it closes at once.
                    ComUICtrl.CreateImageButton(assistBg.gameObject, new Vector3(57, 30, -1), "ZhaoMuUI/botton_guanbi", () =>
                        {
                            var state = _autoJoinBtn.getState();
                            if (GameDataMng.UserInfo.Union.AutoAdmit != state)
                            {
                                WebRequestHelper.UnionSetAutoAdmitState(
                                    msg => Destroy(assistObj), state, GameDataMng.UserInfo.Union.ID);
                            }
                            else
                            {
                                Destroy(assistObj);
                            }
                        });
                    // Renaming requires a positive count under userItem key 24; without it only a
                    // tip is shown.
                    var changeName = ComUICtrl.CreateTexButton(assistBg.gameObject, new Vector3(28, 4, -1), () =>
                        {
                            if (GameDataMng.UserInfo.userItem.ContainsKey(24) &&
                            GameDataMng.UserInfo.userItem[24] > 0)
                            {
                                // The rename dialog is a child of assistObj, so destroying the
                                // assistant popup also removes it.
                                var nameObj = ComUICtrl.CreateObj(assistObj, new Vector3(0, 0, -10), "NameObj", false);
                                ComUICtrl.CreatBlackBgFullScreen(nameObj, Vector3.zero, 0);
                                var bg = Goblin.CreateSimple(nameObj.transform, new Vector3(0, 0, -5), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
                                bg.SetFadeInTime(0);
                                ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 25.3f, -1), "ChangNameTip", MLString.UnionCreate_TipText, Color.white, FontSize.SML,
                                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
                                var theTextField = ComUICtrl.CreateComponent<SingleLineField>(bg.transform, new Vector3(0, 4, -10));
                                theTextField.Width = 450f;
                                theTextField.TipText = GameDataMng.UserInfo.Union.Name;
                                // Names are limited to 10 characters, and the current name is
                                // shown as the field's hint.
                                theTextField.MaxLength = 10;
                                ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(0, -14, -1), () =>
                                    {
										WebRequestHelper.UnionChangeName(msg =>
										                                 {
											// The reply is read by key: ErrorType "1" means the
											// name is taken, and a reply without ErrorType raises
											// KeyNotFoundException, which is handled as success.
											// An ErrorType with any other value shows nothing and
											// leaves the dialog open.
											try
											{
												var error = (string)msg["ErrorType"];
												if (error == "1")
												{
													ComUICtrl.CreatePopTip(MLString.UnionCreate_Repeat);
													return;
												}
											}
											catch (KeyNotFoundException)
											{
												ComUICtrl.CreatePopTip(MLString.Union_ChangName_Success);
												// The title becomes the bare new name, without the
												// level format used in Start.
												UnionPage.Inst.SetTitle(theTextField.Text);

												Destroy(nameObj);
											}
                                        }, GameDataMng.UserInfo.Union.ID, theTextField.Text);
                                    }, MLString.XIU_GAI, "CommonBtnUI/button_H");
                                var closeBtn = Goblin.CreateSimple(bg.transform, new Vector3(57, 25, -1), "ZhaoMuUI/botton_guanbi");
                                closeBtn.SetFadeInTime(0);
                                GoblinButton.Create(closeBtn, () => { Destroy(nameObj); });
                            }
                            else
                            {
                                ComUICtrl.CreatePopTip(MLString.Union_ChangName_Lack);
                            }
                        }, MLString.Union_ChangName, "CommonBtnUI/button_H");
                    changeName.StableScale = new Vector3(0.71f, 0.71f, 1f);
                    if (GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.KR)
                    {
                        changeName.spriteText.LocalScale = new Vector3(1.1f, 1.1f, 1f);
                    }
                });
            // A particle effect is attached under the assistant button at local offset (0, -1,
            // 0.5).
            var b = Instantiate(Resources.Load("Particles/fx_button_xiaomishu", typeof(GameObject))) as GameObject;
            b.transform.parent = ass.transform;
            b.transform.localPosition = new Vector3(0, -1, 0.5f);
            }
    }
    			
			/// <summary>
			/// Reply handler for the captain request; any result value other than "Failure" is
			/// reported as success.
			/// </summary>
			private void executeJson(JsonData msg)
			{
				string result;
				if ((string)msg["result"] == "Failure") 
				{
					result = MLString.ShenQing_fail;
				} 
				else 
				{
					result = MLString.ShenQing_Success;
				}
				ComUICtrl.CreatePopTip(result);
			}

    /// <summary>
    /// Flips the toggle between 1 and 2, and any state other than 1 becomes 1: 1 gives 2 and 2
    /// gives 1. The close button compares this value directly with AutoAdmit.
    /// </summary>
    private void ChangeAutoState()
    {
        var currentState = _autoJoinBtn.getState();
        currentState = currentState == 1 ? 2 : 1;
        _autoJoinBtn.SetButtonState(currentState, 0);
    }

    /// <summary>
    /// Runs every frame and depends on _gonggao and UnionBossEffect, both created during Start.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (GameDataMng.UserInfo.Union.Notice != string.Empty)
        {
            string gonggao = string.Format(MLString.UnionGongGao, GameDataMng.UserInfo.Union.Notice);
            // A non-empty notice is assigned only when the formatted text changes, so the text is
            // not rebuilt every frame; the empty-notice prompts below are assigned on every frame.
            if (_gonggao.Text != gonggao)
            {
                _gonggao.Text = string.Format(MLString.UnionGongGao, GameDataMng.UserInfo.Union.Notice);
                _gonggao.Color = Color.yellow;
            }
        }
        else
        {
            var plevel = GameDataMng.UserInfo.Union.UnionMember.PLevel;
            // With no notice, officers see an edit prompt and others an empty-notice message, both
            // in grey.
            if (plevel == (int)UnionMember.PostType.Chief || plevel == (int)UnionMember.PostType.Vice)
            {
                _gonggao.Text = MLString.UnionGongGao_Edit;
                _gonggao.Color = Color.gray;
            }
            else
            {
                _gonggao.Text = MLString.UnionGongGao_Empty;
                _gonggao.Color = Color.gray;
            }
        }
		//------------军团boss-------------
		if(GameDataMng.UserInfo.Union.IsBoss == 1)
		{		if(GameDataMng.UserInfo.UnionBossSessionInfo.Countdown == 0)
				{
					// The effect is on only when a boss exists (IsBoss 1) and its countdown has
					// reached 0; every other case hides it.
					UnionBossEffect.SetActive(true);
				}
				else
				{
					UnionBossEffect.SetActive(false);
				}
		}
		else
		{
			UnionBossEffect.SetActive(false);
		}
    }

    /// <summary>
    /// Nine link entries, built once. PanelLinks reads them by index, so the order here fixes which
    /// field gets which panel: 0 Temple, 1 Shop, 2 Affairs, 3 Battle, 4 Appoint, 5 Notice, 6
    /// YunLiang, 7 Member, 8 Rank. Positions are given in picture coordinates and converted with
    /// XYPicToLocal.
    /// </summary>
    private List<LinkConfig> ConfigList
    {
        get
        {
            if (_configList == null)
            {
                _configList = new List<LinkConfig>();
                _configList.Add(new LinkConfig(UnionPanel.Temple, "shenmiao",
                                               ComUICtrl.XYPicToLocal(460, 600)));
                _configList.Add(new LinkConfig(UnionPanel.Shop, "junku",
                                               ComUICtrl.XYPicToLocal(170, 730)));
                _configList.Add(new LinkConfig(UnionPanel.Affairs, "neizheng",
                                               ComUICtrl.XYPicToLocal(540, 730)));
                _configList.Add(new LinkConfig(UnionPanel.Battle, "zhanzheng",
                                               ComUICtrl.XYPicToLocal(80, 600)));
                _configList.Add(new LinkConfig(UnionPanel.Appoint, "quanxian",
                                               ComUICtrl.XYPicToLocal(390, 470)));
                _configList.Add(new LinkConfig(UnionPanel.Notice, "tuanyuan",
                                               ComUICtrl.XYPicToLocal(250, 470)));
                _configList.Add(new LinkConfig(UnionPanel.YunLiang, "yunliang",
                                               ComUICtrl.XYPicToLocal(360, 730)));
                _configList.Add(new LinkConfig(UnionPanel.Member, "chengyuan", ComUICtrl.XYPicToLocal(100, 470)));
                _configList.Add(new LinkConfig(UnionPanel.Rank, "paiming",
                                               ComUICtrl.XYPicToLocal(540, 470)));

            }
            return _configList;
        }
    }

    /// <summary>
    /// All link buttons share one container at depth z; the creation order differs from the list
    /// order, but each field is matched to its entry by index.
    /// </summary>
    private void PanelLinks(float z)
    {
        var btnObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, z), "BtnObj", false);
        _btnShenMiao = oneButton(btnObj, ConfigList[0]);
        _btnNeiZheng = oneButton(btnObj, ConfigList[2]);
        _btnZhanZheng = oneButton(btnObj, ConfigList[3]);
        _btnJunKu = oneButton(btnObj, ConfigList[1]);
        _btnQuanXian = oneButton(btnObj, ConfigList[4]);
        _btnTuanYuan = oneButton(btnObj, ConfigList[5]);
        _btnYunLiang = oneButton(btnObj, ConfigList[6]);
        _btnChengYuan = oneButton(btnObj, ConfigList[7]);
        _btnPaiming = oneButton(btnObj, ConfigList[8]);
		// Boss button flow: the server is asked for the call state first, then the panel is chosen
		// from Union.IsBoss and the session countdown as read when the reply arrives.
		_btnJunTuanBoss = ComUICtrl.CreateImageButton(btnObj,new Vector3(-11.3979f,-25.0805f,0),"UnionBoss/btn_yinglingdian",() =>
		                                                        {
			WebRequestHelper.UnionBossHasCall(msg =>
			                                  {
				// An "error" of "1" stops the flow after an empty tip; other error values fall
				// through to the normal checks.
				if(msg.ContainsKey("error"))
				{
					string error = (string)msg["error"];
					if(error.Equals(("1")))
					{
						ComUICtrl.CreatePopTip(string.Empty);
						return;
					}
				}
				if(GameDataMng.UserInfo.Union.IsBoss == 1)
				{
					// A countdown of 0 means the fight is open: attack info is fetched and the
					// Battle panel opens with it. A running countdown opens the ZhaoHuan panel for
					// the player whose ID is CallUserID and a wait dialog for everyone else.
					if(GameDataMng.UserInfo.UnionBossSessionInfo.Countdown == 0)
					{
						WebRequestHelper.UnionBossGetAttackInfo( msg1 => UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.Battle,msg1),GameDataMng.UserInfo.Union.ID);
					}
					else
					{
						if(GameDataMng.UserInfo.ID == GameDataMng.UserInfo.UnionBossSessionInfo.CallUserID)
						{
						UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.ZhaoHuan);
						}
						else
						{
							ComUICtrl.CreateDialogTip(gameObject,MLString.NextCallTip,null,null);
						}
					}	
				}	
				// IsBoss 0 opens the Prepare panel; values other than 0 and 1 open nothing.
				if(GameDataMng.UserInfo.Union.IsBoss == 0)
				{
					UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.Prepare);
				}
				
			},GameDataMng.UserInfo.Union.ID);
		},string.Empty);
		_btnJunTuanBoss.transform.localScale = new Vector3(0.8f,0.8f,1);
		
		// The effect starts hidden and is parented to the boss button at its centre; Update
		// controls its visibility from then on.
		UnionBossEffect = Instantiate(Resources.Load("Particles/fx_chuan_round1")) as GameObject;
		if(UnionBossEffect != null)
		{
			UnionBossEffect.transform.parent = _btnJunTuanBoss.transform;
			UnionBossEffect.transform.localPosition = new Vector3(0,0,0);
			UnionBossEffect.SetActive(false);
		}

        // The Battle button is greyed while the union level is below the war open level in
        // WarConfig.
        if (GameDataMng.UserInfo.Union.Level < GameDataMng.GameInfo.UnionConfig.WarConfig.OpenLevel)
            _btnZhanZheng.SetGray();
    }

    /// <summary>
    /// One link button's description: target panel, the image suffix after "btn_", and local
    /// position.
    /// </summary>
    private class LinkConfig
    {
        public UnionPanel Panel;
        public string Image;
        public Vector3 Pos;

        public LinkConfig(UnionPanel panel, string image, Vector3 pos)
        {
            Panel = panel;
            Image = image;
            Pos = pos;
        }
    }

    /// <summary>
    /// Creates one link button that switches UnionPage to config.Panel. It starts with
    /// controlIsEnabled false, so it ignores input until FillUIs runs, and it is scaled to 0.8.
    /// </summary>
    private ImageButton oneButton(GameObject parent, LinkConfig config)
    {
        var btn = ComUICtrl.CreateImageButton(parent, config.Pos, MainPath + "btn_" + config.Image,
                                              () => UnionPage.Inst.SwitchPanel(config.Panel));
        btn.controlIsEnabled = false;
        btn.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        // Only the Battle button gets a war overlay: an animation when IsWarin is true, a static
        // "war_0" frame otherwise.
        if (config.Panel == UnionPanel.Battle)
        {
            if (GameDataMng.UserInfo.Union.IsWarin)
            {
                ComUICtrl.CreateTexturesAnimation(btn.gameObject, new Vector3(0, 4.5f, -1),
                                                  MainPath + "war/war", 8, 7);
            }
            else
            {
                Goblin.CreateSimple(btn.transform, new Vector3(0, 4.5f, -1), MainPath + "war/war_0");
            }
        }
        return btn;
    }

    /// <summary>
    /// Enables the nine link buttons created disabled in PanelLinks; the boss button is not in this
    /// list.
    /// </summary>
    private void FillUIs()
    {
        _btnNeiZheng.controlIsEnabled = true;
        _btnShenMiao.controlIsEnabled = true;
        _btnZhanZheng.controlIsEnabled = true;
        _btnJunKu.controlIsEnabled = true;
        _btnQuanXian.controlIsEnabled = true;
        _btnTuanYuan.controlIsEnabled = true;
        _btnYunLiang.controlIsEnabled = true;
        _btnChengYuan.controlIsEnabled = true;
        _btnPaiming.controlIsEnabled = true;
    }
}
