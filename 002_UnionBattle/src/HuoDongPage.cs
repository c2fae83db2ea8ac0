/*
 * Builds the activity notice screen: a framed window with a paged column of notice buttons on the
 * left and a scrolling detail pane on the right. Start lays out the frame, the masked hole and the
 * paged buttons, then adds a confirm button that returns to the main page. Right after login it
 * may also show a one-time register or bind prompt. LeftBtns rebuilds the current page of buttons
 * from the notices whose Show flag is nonzero and opens the first one. Each button calls
 * CreateDescr, which rebuilds the detail pane through CreateDescrScroll and highlights the chosen
 * button.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

internal class HuoDongPage : PageBase {
    /// <summary>
    /// Set to true whenever Start runs; nothing in this class sets it back to false.
    /// </summary>
    public static bool IsVisitThisPage = false;
    UIScrollList scrollList = null;
    Goblin kuang = null;
    Goblin TextBg = null;
    /// <summary>
    /// Y of the upper and lower edges of the window hole, computed in Start; the left scroll list
    /// is centered between them and is as tall as their difference.
    /// </summary>
    float start;
    float end;
    GameObject leftbtns = null;
    UIScrollList descrList = null;
    string mainPath = "JunShiZhuYan/";
    string kuang_Path = "CommonBg/gonggongkuang_2";

    /// <summary>
    /// When true as Start runs, the register prompt is shown and the flag is reset, so later calls
    /// to Start skip the prompt unless the flag is set again.
    /// </summary>
    public static bool IsJustLogin = false;
    /// <summary>
    /// Left-side buttons of the page being shown, keyed by their index in the filtered notice list
    /// rather than their position on the page, so page 2 holds keys 5 to 9; CreateDescr matches
    /// these keys to decide which button to highlight.
    /// </summary>
    Dictionary<int, StateButton> btns = new Dictionary<int, StateButton>();

    /// <summary>
    /// One-based page number and the number of notices per page, both used by LeftBtns.
    /// </summary>
    int nowPage = 1;
    int pageSize = 5;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start() {
        IsVisitThisPage = true;

        ComUICtrl.CreatText(gameObject, new Vector3(00f, +070.8716f, -30f), "Title", MLString.Activity_Notice,
            Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        kuang = Goblin.CreateSimple(transform, new Vector3(00f, +04.787628f), kuang_Path);
        TextBg = Goblin.CreateSimple(kuang.transform, gbd_CommonBg.TextBg_59x508, new Rect(0, 0, 382, 508), "TextBg");
        TextBg.transform.localPosition = new Vector3(+020.43866f, +04.361f, -1);
        // The two corners lie 200 units apart horizontally and run from 56.832 above to 47.8723
        // below the frame's center; their Y values become start and end.
        Vector2 vec1 = new Vector2(-100f, kuang.transform.localPosition.y + 056.832f);
        Vector2 vec2 = new Vector2(+100f, kuang.transform.localPosition.y - 047.8723f);
        start = vec1.y;
        end = vec2.y;
        // Two holes are cut with the same corners, one in the frame sprite and one in the page
        // background, so the detail area shows through both layers.
        ComUICtrl.DigSizeHole(gameObject, kuang_Path, kuang.transform.localPosition + new Vector3(0, 0, -20), new Rect(0, 0, 624, 679),
           vec1, vec2, true, true, true, true, 0.5f);
        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, kuang.transform.localPosition.y - 19),
            new Rect(0, 0, 640, 960), vec1, vec2, true, true, true, true, 0, BG_Black);

        float width = 40;
        // A height of start - end makes the list fill the hole vertically: 56.832 + 47.8723 =
        // 104.7043 units.
        scrollList = CreateScrollList(new Vector3(-43.02771f, (start + end) / 2f, -5f), "ScrollList", new Vector2(width, start - end), false,
            UIScrollList.ORIENTATION.VERTICAL, 3f);
        scrollList.snap = true;
        scrollList.spacingAtEnds = false;
        scrollList.extraEndSpacing = 1;

        // Builds page 1 of the notice buttons and opens the first notice's details.
        LeftBtns();

        // Confirm button sends the player back to the main page through MainMenuMeths.
        ComUICtrl.CreateTexButton(kuang.gameObject, new Vector3(00f, -58.284f, -30f),
            delegate() {
                MainMenuMeths.Inst.SetBtnMainZhuYe();
            }, MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
            FontSize.MID, 30, true, 1f, -1.5f);
		
		// The flag is cleared only after the prompt has been created.
		if (IsJustLogin)
		{
			showRegisterPageOnce();
			IsJustLogin = false;
		}
    }

    /// <summary>
    /// Advances the tutorial based on which range the current guide step falls in. Each later
    /// branch sets GuidePage.CurGuideType to a new step and starts the guide on a main-page button.
    /// The first branch leaves the step unchanged and chains the recruit guide after the chapter
    /// guide finishes. Returns false only when the step lies outside every listed range, meaning no
    /// guide was started here.
    /// </summary>
    private bool checkGuide() {
        bool over = true;
        if (GuidePage.CurGuideType >= (int)GuidePage.GuideType.Zhang_Jie &&
            GuidePage.CurGuideType <= (int)GuidePage.GuideType.GenJu) {
            GuidePage.CheckGuide(null, GuidePage.GuideType.Zhang_Jie, null,
                delegate() {
                    GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_ZhaoMu,
                        MainMenuMeths.Inst.zhuYeBtnArr[SortTable.MainZhuYeBar.ZhaoMu], null);
                }
                );

        }
        else if (GuidePage.CurGuideType >= (int)GuidePage.GuideType.TuJian_FenJieOver &&
           GuidePage.CurGuideType <= (int)GuidePage.GuideType.TuJian_clickBack) {
            GuidePage.CurGuideType = (int)GuidePage.GuideType.Main_clickBack;
            GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_ZhaoMu,
                MainMenuMeths.Inst.zhuYeBtnArr[SortTable.MainZhuYeBar.ZhaoMu], null);
        }
        else if (GuidePage.CurGuideType > (int)GuidePage.GuideType.TuJian_clickBack &&
            GuidePage.CurGuideType <= (int)GuidePage.GuideType.MoreCard) {
            // This range and the next one both jump to the same step and start the same guide on
            // the lineup button.
            GuidePage.CurGuideType = (int)GuidePage.GuideType.TiShi_ZhuJiang;
            GuidePage.CheckGuide(this, GuidePage.GuideType.ZhuYe_TiShiZhuJiang,
                MainMenuMeths.Inst.zhuYeBtnArr[SortTable.MainZhuYeBar.ZhenRong], null);

        }
        else if (GuidePage.CurGuideType > (int)GuidePage.GuideType.MoreCard &&
            GuidePage.CurGuideType <= (int)GuidePage.GuideType.ZhangJie_lingqu) {
            GuidePage.CurGuideType = (int)GuidePage.GuideType.TiShi_ZhuJiang;
            GuidePage.CheckGuide(this, GuidePage.GuideType.ZhuYe_TiShiZhuJiang,
                MainMenuMeths.Inst.zhuYeBtnArr[SortTable.MainZhuYeBar.ZhenRong], null);

        }
        else if (GuidePage.CurGuideType > (int)GuidePage.GuideType.ZhangJie_lingqu &&
          GuidePage.CurGuideType <= (int)GuidePage.GuideType.RenWu_touxiang) {
            GuidePage.CurGuideType = (int)GuidePage.GuideType.RenWu_PVE;
            GuidePage.CheckGuide(this, GuidePage.GuideType.RenWu_HuoDeWuJiang,
            MainMenuMeths.Inst.zhuYeBtnArr[SortTable.MainZhuYeBar.RenWu], null);
        }
        else if (GuidePage.CurGuideType > (int)GuidePage.GuideType.RenWu_touxiang &&
            GuidePage.CurGuideType <= (int)GuidePage.GuideType.TuJian_3CardForChuang) {
            GuidePage.CurGuideType = (int)GuidePage.GuideType.MoreEquip;
            GuidePage.CheckGuide(null, GuidePage.GuideType.Equip_Chuang,
            MainMenuMeths.Inst.zhuYeBtnArr[SortTable.MainZhuYeBar.ZhenRong], null);
        }
        else {
            over = false;
        }
        return over;
    }
    /// <summary>
    /// Rebuilds the left button column for nowPage. It destroys the previous column, clears btns,
    /// creates up to pageSize buttons for the notices on that page, and adds previous/next arrows
    /// and an "n/total" label. It does nothing when nowPage is outside 1..pageCount, which includes
    /// the case of no visible notices.
    /// </summary>
    private void LeftBtns() {
        // Only notices with Show != 0 are listed, in the order the dictionary's Values enumerate.
        List<Activity.NoticeInfo> list = GameDataMng.UserInfo.Activity.Notice.Values.Where(
            ni => { return ni.Show != 0; }).ToList();

        // Float division, then ceiling: 12 notices with pageSize 5 gives 2.4, so 3 pages; 10
        // notices gives exactly 2; 0 notices gives 0 pages.
        int pageCount = (int)System.Math.Ceiling(((float)list.Count) * 1 / pageSize);
        // With 0 pages this check fails, so the old column and the detail pane are left as they
        // were.
        if (nowPage >= 1 && nowPage <= pageCount) {
            Destroy(leftbtns);
            btns.Clear();
            leftbtns = ComUICtrl.CreateObj(gameObject, new Vector3(-43, 0, -5), "leftBtns");
            // These locals shadow the start and end fields and are indices into the filtered list.
            // Page 3 of 12 notices gives 10 to 15; only 10 and 11 exist, so the bounds check below
            // skips the rest.
            int start = (nowPage - 1) * pageSize;
            int end = nowPage * pageSize;
            for (int i = start; i < end; i++) {
                if (i >= 0 && list.Count > i) {
                    // Copies the index on each pass so each button's delegate passes its own index
                    // to CreateDescr.
                    int j = i;
                    Activity.NoticeInfo tempInfo = list[i];
                    if (tempInfo.Show == 0) continue;
                    // Buttons stack downward 19 units apart, starting at y 53.0616 for the first
                    // button on the page.
                    TexStateButton btn = ComUICtrl.CreateTexStateButton(leftbtns.gameObject, new Vector3(+1.9383f, +53.0616f - 19 * (i - start), 0),
                        "CommonBtnUI/button_H",null,
                        tempInfo.Title,
                        FontSize.None, 100, 0, true);
                    // IsHot == 1 adds a badge sprite to the button.
                    if (tempInfo.IsHot == 1) {
                        Goblin.CreateSimple(btn.transform, new Vector3(-15.75949f, +5.019299f, -5), "comm/xin");
                    }
                    btn.ButtonCallBack = delegate() {
                        CreateDescr(j, tempInfo);
                    };
                    btns.Add(i, btn.Btn);
                    // The first notice of the page opens as soon as its button exists. At that
                    // moment btns holds only this button, so the highlight pass touches only it,
                    // and the buttons created afterwards keep their initial state.
                    if (i == start) {
                        CreateDescr(start, tempInfo);
                    }
                }
            }

            GameObject page = ComUICtrl.CreateObj(leftbtns.gameObject, new Vector3(0, -39f), "page");
            Goblin.Create(page.transform, "black", new Vector3(-2.7132f, 00f, +0.5f), gbd_comm.JDAutoBg)
                .transform.localScale = new Vector3(0.4f, 0.25f, 1);

            // The arrows change nowPage only within 1..pageCount, then call LeftBtns again. That
            // call destroys this whole column, arrows included, and builds it anew.
            TexButton btnLeft = ComUICtrl.CreateTexButton(page.gameObject, new Vector3(-14f, 0, -1),
                delegate() {
                    if (nowPage - 1 >= 1) {
                        nowPage--;
                    }
                    LeftBtns();
                }, "", "CommonBtnUI/jiantou", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None,
                30, false, 1.5f, -1.5f);
            // Uses the same arrow sprite as the right button, turned 180 degrees about Y so it
            // points left.
            btnLeft.transform.Rotate(new Vector3(0, 180, 0));
            btnLeft.transform.localScale = new Vector3(0.55f, 0.55f, 1);

            TexButton btnRight = ComUICtrl.CreateTexButton(page.gameObject, new Vector3(+14f, 0, -1),
                delegate() {
                    // pageCount is captured from this call, so the limit is the notice count at
                    // the time the column was built.
                    if (nowPage + 1 <= pageCount) {
                        nowPage++;
                    }
                    LeftBtns();
                }, "", "CommonBtnUI/jiantou", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None,
                30, false, 1.5f, -1.5f);
            btnRight.transform.localScale = new Vector3(0.55f, 0.55f, 1);
            ComUICtrl.CreatText(page.gameObject, new Vector3(0, 0, -1),
                "pageinfo", nowPage + "/" + pageCount, Color.white, FontSize.None);

            // On the first page the left arrow is greyed and its callback removed. With a single
            // page both checks hold, so both arrows become inert.
            if (nowPage == 1) {
                btnLeft.SetGray();
                btnLeft.ButtonCallBack = null;
            }
            if (nowPage == pageCount) {
                btnRight.SetGray();
                btnRight.ButtonCallBack = null;
            }
        }
    }

    /// <summary>
    /// Replaces the detail pane with a fresh scroll list for one notice. Items are added in this
    /// order: title, time, explain heading, description text, an optional reward heading, one row
    /// per reward card, one per equipment item, an optional link, the acknowledge button and a tip
    /// line.
    /// </summary>
    private void CreateDescrScroll(Activity.NoticeInfo info) {
        // The previous pane is destroyed first so that only one detail list exists at a time.
        if (descrList != null) {
            Destroy(descrList.gameObject);
        }
        descrList = CreateScrollList(gameObject, new Vector3(TextBg.transform.localPosition.x + 1.31f, 9.103735f, -5), "DescrList",
            new Vector2(78f, 104f), false, UIScrollList.ORIENTATION.VERTICAL, 2f);
        //添加标题
        UIListItemContainer titleCon = ComUICtrl.CreateComponent<UIListItemContainer>();
        ComUICtrl.CreatText(titleCon.gameObject, new Vector3(00, 0, -1),
            "SmallTitle", MLString.TIAOZHAN_ORANGE + info.Title, Color.white,
            FontSize.MID, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left);
        descrList.AddItem(titleCon);
        //添加时间
        UIListItemContainer dateCon = ComUICtrl.CreateComponent<UIListItemContainer>();
        string time;
        // The span is compared with 86400 * 365, which is one year if STime and ETime count
        // seconds; a span of a year or more shows the no-limit text instead of info.Time.
        if(info.ETime - info.STime < 86400 * 365){
             time = MLString.TIAOZHAN_BLUE + info.Time;
		} else{
			 time = MLString.TIAOZHAN_BLUE + MLString.ACTIVITY_TIME_NOLIMITE;
		}

        ComUICtrl.CreatText(dateCon.gameObject, new Vector3(0, 00), "Date", time, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left);

        descrList.AddItem(dateCon);

        //添加说明
        UIListItemContainer descrTitle = ComUICtrl.CreateComponent<UIListItemContainer>();
        ComUICtrl.CreatText(descrTitle.gameObject, new Vector3(-38.87555f, 0),
             "Descr", MLString.ACTIVITY_EXPLAIN, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left);
        descrList.AddItem(descrTitle);

        UIListItemContainer descrCon = ComUICtrl.CreateComponent<UIListItemContainer>();
        string descrStr = info.Descr;
        // Only the first "http" counts as a link, and the match is case-sensitive.
        int urlIndex = info.Descr.IndexOf("http");
        string url = string.Empty;
        if(urlIndex > -1){
			string urlStr = info.Descr.Substring(urlIndex);
			descrStr = info.Descr.Substring(0, urlIndex);
	        int end = 0;

	        for (; end < urlStr.Length; end++) {
	            bool white = char.IsWhiteSpace(urlStr[end]);
	            if (white) {
	                break;
	            }
	        }
            if (end > 0) {
                url = urlStr.Substring(0, end);
                descrStr += urlStr.Substring(end);
            }
            else {
                url = urlStr;
            }
        }

        int descrWidth = 75;
        ComUICtrl.CreatText(descrCon.gameObject, new Vector3(-38.87555f, 0),
            "Descr", descrStr, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, descrWidth);
        descrList.AddItem(descrCon);

        //添加礼包   
        if (info.Cards != null) {
            // The reward heading appears only when at least one card or equipment entry exists.
            // CreateCards and CreateEquip still run either way and return early on null or empty
            // data.
            if ((info.Cards.Card != null && info.Cards.Card.Count != 0) || (info.Cards.Equip != null && info.Cards.Equip.Count != 0)) {
                UIListItemContainer rewardCon = ComUICtrl.CreateComponent<UIListItemContainer>();
                ComUICtrl.CreatText(rewardCon.gameObject, new Vector3(00, 0),
                     "KaPai_JiangLi", MLString.TIAOZHAN_ORANGE + MLString.KaPai_JiangLi, Color.white, FontSize.SML,
                      SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
                Goblin.CreateSimple(rewardCon.transform, new Vector3(+1.27422f, -04.522552f),
                    "CommonBtnUI/BaiXian").transform.localScale = new Vector3(0.6187147f, 0.4178271f, 1);
                descrList.AddItem(rewardCon);
            }
        }


        //添加卡牌
        CreateCards(info.Cards);
        //添加装备
        CreateEquip(info.Cards);
        //添加链接
        if(urlIndex > -1){
	        UIListItemContainer urlTitle = ComUICtrl.CreateComponent<UIListItemContainer>();
	        ComUICtrl.CreateButtonText(urlTitle.gameObject, new Vector3(-38f, 0, 0), delegate() {
	            Application.OpenURL(url);
	        }, url, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Upper_Left,
	            SpriteText.Alignment_Type.Left, 0, null, descrWidth, true);
	        descrList.AddItem(urlTitle);
		}
        //添加按钮
        UIListItemContainer knowCon = ComUICtrl.CreateComponent<UIListItemContainer>();
        TexButton btn_iKnow = ComUICtrl.CreateTexButton(knowCon.gameObject
            , new Vector3(-00f, -10f, 0), null, "", "HuoDong/praise", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
            FontSize.None, 30, true, 1f, -1.5f);//praise
        // Iknow == 1 marks a notice as already acknowledged; its button is greyed and has no
        // callback.
        if (info.Iknow == 1) {
            btn_iKnow.SetGray();
            btn_iKnow.ButtonCallBack = null;
        }
        else {
            btn_iKnow.ButtonCallBack = delegate() {
                // The request sends the notice ID; the "Reward" entry of its response is parsed
                // into a bagReward and shown in a BaoXiang panel.
                WebRequestHelper.ActivityIknow(info.ID, (data) => {
                    bagReward reward = GameDataMng.JsonToObject<bagReward>(data["Reward"]);
                    BaoXiang bx = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -37));
                    // The button is disabled and info.Iknow set to 1 only when the reward panel
                    // calls back. After that, the check above greys the button whenever the pane
                    // is rebuilt from this info.
                    bx.SetData(reward, () => {
                        btn_iKnow.SetGray();
                        btn_iKnow.ButtonCallBack = null;
                        info.Iknow = 1;
                    });
                });
            };
        }

        descrList.AddItem(knowCon);
        //添加提示
        UIListItemContainer tipCon = ComUICtrl.CreateComponent<UIListItemContainer>();
        float infoVecX = 0;
        // Vietnamese text gets a small left offset here and tighter character spacing once the
        // text object exists.
        if (GameConfig.Language == LanguageType.VN) {
            infoVecX = -1.1271f;
        }
        SpriteText grid = ComUICtrl.CreatText(tipCon.gameObject, new Vector3(infoVecX, 0),
            "iknow_info", MLString.HUODONG_IKNOW_INFO, Color.yellow, FontSize.SHI);
        descrList.AddItem(tipCon);
        if (GameConfig.Language == LanguageType.VN) {
            grid.characterSpacing = 0.95f;
        }
    }

    /// <summary>
    /// Adds one detail-list row per card ID in the reward's Card dictionary. The dictionary values
    /// are not read here, and IDs missing from CardAllInfo get no row. Each row shows the card
    /// picture on the left and attack, defense and HP lines on the right, plus the first skill name
    /// when that skill is found.
    /// </summary>
    private void CreateCards(bagReward info) {
        if (info == null) return;
        if (info.Card != null && info.Card.Count != 0) {
            foreach (KeyValuePair<int, int> keys in info.Card) {
                CardOrgAttr card = null;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(keys.Key, out card)) {
                    UIListItemContainer cardCon = ComUICtrl.CreateComponent<UIListItemContainer>();
                    GB_Goblin_Info cardInfo = new GB_Goblin_Info(ZhenRongItem.SelectInfo(GameInfoHelp.getOneCardInfo(card)));
                    cardInfo.SetCellTexture("Cards/" + card.Image, 1);
                    cardInfo.SetCellTexture("CardBG/" + card.ImageBg, 0);
                    cardInfo.SetCellTexture("card_kuang_" + card.Grade, 2);

                    Card317 tempCard = ComUICtrl.CreateComponent<Card317>(cardCon.transform, new Vector3(-16.8709f, 0));
                    tempCard.transform.localScale = new Vector3(0.5617289f, 0.5617289f, 1);
                    tempCard.Init(card.ID,true);

                    float offX = 6.2402f;
                    // Text rows sit 7 units apart starting at 19: attack 19, defense 12, HP 5,
                    // skill label -2, skill name -9.
                    float offY = 19f;
                    float offY1 = 7f;
                    string colorStr = "[#00ff00]";

                    float DefenseWidth = 34f;
                    float _DefenseLineSpacing = 0.8f;
                    // Thai uses a smaller X offset and tighter line spacing for the defense text
                    // and keeps its 34-unit width; other languages widen that text to 100.
                    if (GameConfig.Language == LanguageType.TH)
                    {
                        offX = 4.9407f;
                        DefenseWidth = 34f;
                        _DefenseLineSpacing = 0.53f;
                    }
                    else {
                        offX = 6.2402f;
                        DefenseWidth = 100f;
                    }

                    ComUICtrl.CreatText(cardCon.gameObject, new Vector3(offX, offY), "ATTACK_MAX", MLString.ATTACK_MAX + " "+colorStr + card.AttackAll,
                   Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

                    SpriteText shield = ComUICtrl.CreatText(cardCon.gameObject, new Vector3(offX, offY - offY1), "DEFENSE_MAX", MLString.DEFENSE_MAX + " " + colorStr+ card.DefenceAll,
                    Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,DefenseWidth);

                    shield.SetLineSpacing(_DefenseLineSpacing);
                    ComUICtrl.CreatText(cardCon.gameObject, new Vector3(offX, offY - offY1 * 2), "HP_MAX", MLString.HP_MAX + " " + colorStr + card.HPAll,
                    Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
                    OneSkillInfo skill = null;
                    if (GameDataMng.GameInfo.CardSkill.TryGetValue(card.OrgSkill1, out skill)) {

                        ComUICtrl.CreatText(cardCon.gameObject, new Vector3(offX, offY - offY1 * 3), "JI_NENG",
                            MLString.JI_NENG, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
                        ComUICtrl.CreatText(cardCon.gameObject, new Vector3(offX, offY - offY1 * 4), "JI_NENG", colorStr + skill.Name, Color.white,FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
                    }

                    descrList.AddItem(cardCon);
                }
            }
        }
    }

    /// <summary>
    /// Places grade star sprites in a row on the item, 7.56874 units apart from x -30.39709. Grade
    /// 3 gives stars at about -30.40, -22.83 and -15.26; a grade of 0 or less gives none.
    /// </summary>
    private void CreatStar(Transform parent, int grade) {
        float offX = -30.39709f;
        for (int i = 0; i < grade; i++) {
            Vector3 vec = new Vector3(offX, -30.27364f, -5);
            Goblin.CreateSimple(parent, vec, "CardGroupItem/Star2");
            offX += 7.56874f;
        }
    }

    /// <summary>
    /// Builds rows for the Equip dictionary the same way CreateCards does for cards, skipping IDs
    /// missing from the equipment table. Each row shows the item with stars for its grade, the
    /// type-specific max attribute, a heading, and the text from JianDingPage.GetRangCard.
    /// </summary>
    private void CreateEquip(bagReward info) {
        if (info == null) return;
        if (info.Equip != null && info.Equip.Count != 0) {
            foreach (KeyValuePair<int, int> keys in info.Equip) {
                EquipOrgAttr equip = null;
                if (GameDataMng.GameInfo.Equip.TryGetValue(keys.Key, out equip)) {
                    UIListItemContainer cardCon = ComUICtrl.CreateComponent<UIListItemContainer>();
                    GB_Goblin_Info cardInfo = new GB_Goblin_Info(ZhenRongItem.SelectInfo(GameInfoHelp.GetOneEquipInfo(equip)));
                    cardInfo.SetCellTexture("Equips/" + equip.Image, 1);
                    // The background texture name combines type and grade, so type 2 with grade 4
                    // gives "EquipBG/type_2_4".
                    cardInfo.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", equip.Type, equip.Grade), 0);
                    cardInfo.SetCellTexture("card_kuang_" + equip.Grade, 2);

                    Equip317 tempCard = ComUICtrl.CreateComponent<Equip317>(cardCon.transform, new Vector3(-16.8709f, 0));
                    tempCard.transform.localScale = new Vector3(0.5617289f, 0.5617289f, 1);
                    tempCard.Init(equip.ID);
                    CreatStar(tempCard.transform, equip.Grade);
                    float offX = 6.2402f;
                    // Rows here start at 12 and step down by 7, giving 12, 5 and -2.
                    int offY = 12;
                    int offY1 = 7;
                    string colorStr = "[#00ff00]";
                    ComUICtrl.CreatText(cardCon.gameObject, new Vector3(offX, offY),
                        "ATTACK_MAX", EquipEffect.GetAttrStr_Max(equip.Type) + " " + colorStr + GameInfoHelp.GetOneEquipInfo(equip).AttributeMax,
                        Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

                    ComUICtrl.CreatText(cardCon.gameObject, new Vector3(offX, offY - offY1),
                      "DEFENSE_MAX", MLString.ZhuanJin_Card, Color.white,
                      FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
                    bool showSuy = true;
                    ComUICtrl.CreatText(cardCon.gameObject, new Vector3(offX, offY - offY1 * 2),
                        "HP_MAX", colorStr + JianDingPage.GetRangCard(GameInfoHelp.GetOneEquipInfo(equip), ref showSuy),
                        Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);


                    descrList.AddItem(cardCon);
                }
            }
        }
    }

    /// <summary>
    /// Called from each notice button with that button's list index. It rebuilds the detail pane,
    /// then sets the button with that index to highlighted and every other button in btns to
    /// normal.
    /// </summary>
    private void CreateDescr(int cnt, Activity.NoticeInfo info) {
        CreateDescrScroll(info);
        foreach (var keys in btns) {
            keys.Value.SetButtonState(keys.Key == cnt ? (int)StateButton.BUTTON_STATE.HIGHLIGHT : (int)StateButton.BUTTON_STATE.NORMAL, 0);
        }
    }

    /// <summary>
    /// 提示绑定
    /// </summary>
    private void showRegisterPageOnce() {
        // Quick-registered accounts get the prompt by default. On Gfan the test becomes whether
        // the platform account is bound, and a different message is used.
        bool needRegister = LoginHistory.Instance().GetInfo().IsQuickRegister;
		string descr = MLString.LI_JI_ZHU_CE;
        if (GameConfig.PlatformType == PlatformType.Gfan) {
            needRegister = !PlatformFactory.getPlatformHelper().IsBind();
            descr = MLString.WanShanXinXi;
        }
		
        // The prompt appears only if registration is needed, BindAfterLogin is false and
        // GameConfig.EnableBangDingTiShi() returns true.
        if (needRegister && !LoadingUIMeths.BindAfterLogin && GameConfig.EnableBangDingTiShi())
		{
            // Fenvevia in Korean gets a two-choice dialog: bind through the platform, or open the
            // local register panel.
            if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia && GameConfig.Language == LanguageType.KR)
            {
                ComUICtrl.CreateDialog(gameObject, MLString.GT_ZhuCe, MLString.FACEBOOK_BANGDING, () =>
                {
                    PlatformFactory.getPlatformHelper().Bind();
                }, MLString.LI_JI_ZHU_CE, () =>
                {
                    MyPanelBase.CreatePanel<RegisterPanel>(transform, new Vector3(0, 0, -10));
                }, -501f, false, "", true);
            }
            else {
                // The confirm button opens the local RegisterPanel when no platform is set and
                // otherwise starts the platform bind; the second button is given no action.
                ComUICtrl.CreateDialog(gameObject, MLString.GT_ZhuCe, descr, () =>
                {
                    if (GameConfig.PlatformType == PlatformType.None)
                    {
                        RegisterPanel re = MyPanelBase.CreatePanel<RegisterPanel>(transform, new Vector3(0, 0, -10));
                    }
                    else
                    {
                        PlatformFactory.getPlatformHelper().Bind();
                    }
                }, MLString.SHAO_HOU_ZAI_SHUO, null, -501f, false, "", false);
            }
        }
        // BindAfterLogin is reset on every call, whether or not a dialog was shown.
        LoadingUIMeths.BindAfterLogin = false;
    }
}
