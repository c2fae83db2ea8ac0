/*
 * Runs the screen where one main card is trained by using up to 10 other cards as material,
 * previews the result, and sends the training request to the server. Start builds the widgets in a
 * fixed order and restores the last main card from UserSetting. UpdateUI rebuilds the material
 * pages whenever the main card changes. Candidates are sorted, filtered and cut into pages of 10
 * in wuJiangList, and each page is added to the scroll list only when the player pages forward to
 * it. Each select or deselect goes through CardImageBtnCallback, which updates selectdCardIDs,
 * skillCnt and the running expOfCard; SetListItemInfo_vice then redraws the preview. Confirming
 * checks gold and high-grade picks, after which xunLian posts the IDs and XunLianWuJiangCallback
 * opens the result page.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class XunLianPage : StrengthPage
{
    /// <summary>
    /// These are the same two row heights that ViceCardPos below writes out as literals.
    /// </summary>
    private const float y_1 = 13.43095f;
    private const float y_2 = -13.20982f;

    private UIScrollList cardList;
    /// <summary>
    /// Holds the material candidates as card IDs in pages of at most 10; page n becomes scroll item
    /// n once it is built.
    /// </summary>
    private List<List<int>> wuJiangList = new List<List<int>>();

    /// <summary>
    /// Slot positions inside one page: indices 0-4 form the top row and 5-9 the bottom row, spaced
    /// 23.5 apart from x -47 to 47.
    /// </summary>
    private static Vector3[] ViceCardPos =
    {
        new Vector3(-47f, 13.43095f, -5f),
        new Vector3(-23.5f,  13.43095f, -5f),
		new Vector3(0f, 13.43095f, -5f),
		new Vector3(23.5f, 13.43095f, -5f),
		new Vector3(47f, 13.43095f, -5f),
		new Vector3(-47f, -13.20982f, -5f),
		new Vector3(-23.5f, -13.20982f, -5f),
		new Vector3(0f, -13.20982f, -5f),
		new Vector3(23.5f, -13.20982f, -5f),
		new Vector3(47f, -13.20982f, -5f)
    };

    /// <summary>
    /// Cached count of item 9, which switches the gain multiplier from 1 to 2; doubling needs at
    /// least one item per selected material card (see SetTabState).
    /// </summary>
    private int iItemNum;
    /// <summary>
    /// True only while QuanxuanCallback replays the button callbacks, so that CardImageBtnCallback
    /// takes its select-all branch.
    /// </summary>
    private bool quanXuan;
    private StateButton quanxuanBtn;
    /// <summary>
    /// ID of the main card, set by InitMainCard; GetListCard excludes it, and the gold and exp
    /// formulas read the live card through it.
    /// </summary>
    private int mainCardID;
    /// <summary>
    /// Selected material cards in click order; CardImageBtnCallback caps the list at 10, and
    /// xunLian sends them after the main card.
    /// </summary>
    private List<OneCardInfo> selectdCardIDs = new List<OneCardInfo>();
    private OneCardInfo mainCardInfo;

    /// <summary>
    /// Skill of the main card; material with the same skill (per IsSameSkill) gets a marker and
    /// raises skillCnt.
    /// </summary>
    private int mainCardSkillID;

    /// <summary>
    /// Select buttons of every built page, in build order. Pages are only appended in order and all
    /// but the last hold 10, so button i belongs to page i / 10; QuanxuanCallback relies on this.
    /// </summary>
    private List<StateButton> cardButtonList = new List<StateButton>();

    private CardCommon mainCardImg;

    /// <summary>
    /// UserSetting key holding the last main card ID; InitMainCard writes it and Start reads it
    /// back.
    /// </summary>
    public const string kPrevXunLianCardId = "PrevXunLianCardId";

    private GameObject mItemUseObj;
    private StateButton DaoJuShiYongBtn;
    /// <summary>
    /// While true, the preview and the request use the doubled gain; it is switched off whenever
    /// the owned items drop below the number of selected cards.
    /// </summary>
    private bool bIsDouble = false;
    private SpriteText tufeidan;

    /// <summary>
    /// Main card stats captured just before the request, so that XunlianEffect can show before and
    /// after values.
    /// </summary>
    private int CardoldAtt, CardoldDef, CardoldHp, CardoldSkillLv, CardOldLev, CardOldExp;

    /// <summary>
    /// GameObjects of the selected material cards, added and removed alongside selectdCardIDs.
    /// </summary>
    private List<GameObject> QiangHuaCardList = new List<GameObject>();

    private SpriteText cardUpgradeInfo1, cardUpgradeInfo2, cardUpgradeInfo3;

	private SpriteText starCardWarn;

    private ImageButton mainCardBtn;
    private Goblin add;
	/// <summary>
	/// Number of selected material cards that share the main card's skill; multiplied by the
	/// per-level chance, it gives the skill upgrade percentage.
	/// </summary>
	private int skillCnt = 0;
    /// <summary>
    /// Set during select-all so that lockActionTip receives an empty message instead of
    /// MLString.LockTip_Source.
    /// </summary>
    private bool mSelectAllBtnClicking = false;
    private SpriteText _cardName;
    
    /// <summary>
    /// Presets the main card. Start falls back to the saved ID only when mainCardInfo is still
    /// null, and calling this after Start does not refresh the screen.
    /// </summary>
    public void MainCard(OneCardInfo maincard)
    {
        mainCardInfo = maincard;
    }

    public override void Start()
    {
        base.Start();

		ComUICtrl.CreateTitle2(gameObject, -10, MLString.XUN_LIAN, MLString.QIU_ZHU, 
			() => {
				ComUICtrl.CreateDialogTip(gameObject, MLString.XunLianHelp);
			}, MLString.FAN_HUI, () => 
			{
				this.CreatePage<XunLianSelect>(true);
			}, FontSize.TITLE);

		InitUpgradeText();

        // AllButton must run before TextInfo, which parents its texts to quanxuanBtn and
        // mItemUseObj created there. CardScrolList must create cardList before any UpdateCardList
        // call.
        AllButton();

        TextInfo();

        CardScrolList();

        GetListCard();

        // Builds the first two pages up front so the list can always scroll one page ahead;
        // MoveItem adds later pages.
        if (wuJiangList.Count > 0)
        {
            UpdateCardList(0);
            if (wuJiangList.Count > 1)
            {
                UpdateCardList(1);
            }
        }

        // With no preset main card, the last one used is restored from UserSetting, but only if
        // the player still owns that card.
        if (mainCardInfo == null)
        {
            int prevCardId = UserSetting.getCurUserSetting().GetInt(kPrevXunLianCardId, -1);
            if (GameDataMng.UserInfo.cards.ContainsKey(prevCardId))
            {
                mainCardInfo = GameDataMng.UserInfo.cards[prevCardId];
            }
        }
        // UpdateUI runs only when there is a main card, and it re-filters the pages against that
        // card; otherwise the pages built above stay as they are.
        if (mainCardInfo != null)
            UpdateUI();

        // Chains three tutorial checks, each starting when the previous one completes.
        GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_SelectMainCard, null, () =>
        {
            GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_SelectViceCard, null, () =>
            {
                GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_UseDouble, null, () =>
                {

                });
            });
        });
    }

    /// <summary>
    /// Re-initialises everything that depends on the main card. It requires mainCardInfo to be
    /// non-null, because InitMainCard reads it.
    /// </summary>
    void UpdateUI()
    {
        // The plus icon on the empty main card slot is removed once a card has been chosen.
        if (add != null)
            Destroy(add.gameObject);

        InitMainCard();
        // The candidate pages depend on the main card, which is excluded and, at max level, limits
        // the list to same-skill cards. The pages are therefore rebuilt from scratch, and any
        // earlier selection is dropped with them.
        if (wuJiangList.Count > 0)
        {
            wuJiangList.Clear();
        }
        GetListCard();
		cardList.ClearList(true);		
		selectdCardIDs.Clear();
		cardButtonList.Clear ();
		xuanZeWuJiang.Text = string.Format(MLString.Select_WuJiang_Num, selectdCardIDs.Count);
		if (wuJiangList.Count > 0)
		{
			UpdateCardList(0);
			if (wuJiangList.Count > 1)
			{
				UpdateCardList(1);
			}
		}
		// State 1 means the select-all button will select on its next press.
		quanxuanBtn.SetButtonState(1);
		// ResetImageInfo also sets expOfCard back to 0, matching the cleared selection.
		ResetImageInfo(mainCardInfo);
    }

    /// <summary>
    /// Builds the three preview lines beside the main card slot on a two-part background;
    /// WuJiangUpgradeTextInfo and SetListItemInfo_vice later overwrite their text.
    /// </summary>
    private void InitUpgradeText()
    {
        GameObject cardBack = ComUICtrl.CreateObj(gameObject, new Vector3(22.4905f, 64.96214f, -1), "textBg");

        Goblin goblin1 = Goblin.CreateSimple(cardBack.transform, gbd_comm.TextBackRight, new Rect(0, 0, 213f, 198f), "leftTextBg", GBE_Anchor.MiddleRight);
        goblin1.transform.localPosition = new Vector3(0, 0, 0);

        Goblin goblin2 = Goblin.CreateSimple(cardBack.transform, gbd_comm.TextBackLeft, new Rect(0, 0, 213f, 198f), "rightTextBg", GBE_Anchor.MiddleLeft);
        goblin2.transform.localPosition = new Vector3(0, 0, 0);

        cardUpgradeInfo1 = ComUICtrl.CreatText(cardBack, new Vector3(-30f, 11.5f, -1), "xunlianinfo1", MLString.KAPAI_XUNLIAN_INIT1,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        cardUpgradeInfo2 = ComUICtrl.CreatText(cardBack, new Vector3(-30f, 0, -1), "xunlianinfo2", MLString.KAPAI_XUNLIAN_INIT2,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        cardUpgradeInfo3 = ComUICtrl.CreatText(cardBack, new Vector3(-30f, -11.5f, -1), "xunlianinfo3", MLString.KAPAI_XUNLIAN_INIT3,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
    }

    /// <summary>
    /// Creates the large main card image on the first call and only re-initialises it afterwards,
    /// then shows the zero-gain preview.
    /// </summary>
    private void ResetImageInfo(OneCardInfo mainCard)
    {
        expOfCard = 0;
        if (mainCardImg == null)
        {
            mainCardImg = ComUICtrl.CreateComponent<CardCommon>(mainCardBtn.transform, new Vector3(0, 0, -1));
            mainCardImg.Init(this.mainCardInfo, true, false, false);
            mainCardImg.transform.localScale = new Vector3(1.415307f, 1.432999f, 1f);
            Vector3 cardNameScale =new Vector3(0.86483f, 0.86483f, 1);
            if(GameConfig.Language == LanguageType.EN){
                    cardNameScale =new Vector3(0.80f, 0.80f, 1);
            }
            float cardNameYPos = -17.0242f;
            if(GameConfig.Language == LanguageType.EN){
                cardNameYPos = -15.3954f;
            }
            _cardName = ComUICtrl.CreatText(mainCardImg.gameObject, new Vector3(0, cardNameYPos, -10), "CardName", this.mainCardInfo.Name, Color.white, 
                                           FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

            if(GameConfig.Language == LanguageType.EN){
                _cardName.transform.localScale = new Vector3(0.55f, 0.55f, 1);
            }else{
                // Outside English, the name is scaled by the inverse of the card scale so that it
                // draws at unscaled size; horizontally this is 1 / 1.415307 ≈ 0.7066.
                _cardName.transform.localScale = new Vector3(1.0f/mainCardImg.transform.localScale.x, 1.0f/mainCardImg.transform.localScale.y, 1);
            }
        }
        else
        {
            mainCardImg.Init(this.mainCardInfo, true, false, false);
            _cardName.Text = this.mainCardInfo.Name;
        }
        WuJiangUpgradeTextInfo();
    }
        
    /// <summary>
    /// Header above the material list that shows how many cards are selected; the text area is
    /// wider for KR and TH.
    /// </summary>
    private void CreateViceCardPart()
    {
        GameObject cardBack = ComUICtrl.CreateObj(gameObject, new Vector3(0, 28.6625f, -1), "VicecardObj");
        Goblin note = Goblin.Create(cardBack.transform, "Note", new Vector3(0.5011539f, 6.584288f, 2), gbd_comm.note);
        note.transform.localScale = new Vector3(1.036875f, 1, 1);

		float width = 55f;
		if(GameConfig.Language == LanguageType.KR || GameConfig.Language == LanguageType.TH)
		{
			width = 60f;
		}
		xuanZeWuJiang = ComUICtrl.CreatText(cardBack, new Vector3(0, 6.756224f), "XuanWuJiang", string.Format(MLString.Select_WuJiang_Num, 0), 
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, width, 0, true);
    }

    /// <summary>
    /// Builds the bottom bar with needed and current gold, the long-press hint beside the
    /// select-all button, and the item counter. It must be called after AllButton.
    /// </summary>
    private void TextInfo()
    {
        GameObject bottomObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, -42.57324f, 0), "YinLiangObj");

        GameObject ListSpr = Goblin.CreateSimple(bottomObj.transform, new Vector3(0, 0, 1), "ListSource/ListBgCyan").gameObject;
        ListSpr.transform.localScale = new Vector3(1, 0.65f, 1);

		float xuyao = -43.48634f;
		if(GameConfig.Language == LanguageType.EN)
		{
			xuyao = -56.64241f;
		}
		if(GameConfig.Language == LanguageType.VN)
		{
			xuyao = -58.437f;
		}
        xuYaoYinLiang = ComUICtrl.CreatText(bottomObj, new Vector3(xuyao, 0, -1), "suoxuyinliang", 
            MLString.SUOXU_TONGQIAN+MLString.TIAOZHAN_ORANGE+"0", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

		float cantuiWidth = 67f;
		float cantuSpace = 0;
		if(GameConfig.Language == LanguageType.VN)
		{
			cantuSpace = -3.1414f;
		}
		if(GameConfig.Language == LanguageType.EN)
		{
			cantuiWidth = 80f;
		}
		if(GameConfig.Language == LanguageType.TH)
		{
			cantuiWidth = 77;
		}

		SpriteText canTu = ComUICtrl.CreatText(quanxuanBtn.gameObject, new Vector3(-87.83233f, cantuSpace, 0), "ChangAnTiShi", 
            ComUICtrl.ColorTransform(251,208,78)+MLString.ChangAnTiShi, Color.white, FontSize.SML, 
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, cantuiWidth, 0, true);
        
        if (GameConfig.Language == LanguageType.EN)
        {
            canTu.transform.localScale = new Vector3(0.7692308f, 0.7692308f, 1);
        }
        else
        {
            canTu.transform.localScale = new Vector3(0.7692308f, 0.7692308f, 1);
        }
		
		// Current gold sits mirrored at -xuyao, so both labels move together whenever xuyao
		// changes per language.
		dangQianYinLiang = ComUICtrl.CreatText(bottomObj, new Vector3(-xuyao, 0, -1), "dangqianyinlian",
            MLString.DANGQIAN_TONGQIAN+MLString.TIAOZHAN_ORANGE+GameDataMng.UserInfo.Gold, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);

        CreateViceCardPart();

        // Reads how many of item 9 the player owns; a missing entry leaves iItemNum at 0.
        GameDataMng.UserInfo.userItem.TryGetValue(9, out iItemNum);

        tufeidan = ComUICtrl.CreatText(mItemUseObj, new Vector3(7.02098f, 0f, 1), "ItemUseTip",
            string.Format(MLString.TuFeiDan_Num, 0, iItemNum), Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 62, 0, true);
        
        if (GameConfig.Language == LanguageType.EN)
            tufeidan.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        else if(GameConfig.Language== LanguageType.TH)
        {
            tufeidan.SetLineSpacing(0.6f);
        }
    }

    /// <summary>
    /// Creates the item toggle, confirm button, select-all button and main card slot, and wires
    /// each one to its handler.
    /// </summary>
    private void AllButton()
    {
        mItemUseObj = ComUICtrl.CreateObj(gameObject, new Vector3(-52.40263f, -57.08234f, -20), "ItemUseObj", true);
        DaoJuShiYongBtn = ComUICtrl.CreateStateButton(mItemUseObj, Vector3.zero, "CardGroupItem/ListSelect", SetTabState);

        DaoJuShiYongBtn.transform.localScale = new Vector3(1.3f, 1.3f);
        TexButton queren =ComUICtrl.CreateTexButton(gameObject, new Vector3(38f, -57.08234f, 0), () =>
        {
			// Confirm goes on to the gold check only when there is a main card and at least one
			// material card; otherwise a tip names what is missing.
			if (mainCardInfo != null && selectdCardIDs.Count > 0)
            {
                checkYinLiang();
            }
            else if (mainCardInfo == null)
            {
                Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                tip.SetData(MLString.XUNLIAN_WUJIANG_SELECT, 2.5f);
            }
            else if (selectdCardIDs.Count <= 0)
            {
                Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                tip.SetData(MLString.QIANG_HUA_BIAO_TI_TIP, 2.5f);
            }
        }, MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
            FontSize.None, 30, true, 1f, -1.5f);

		quanxuanBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(55.6f, 26.53644f, -1f), "CardGroupItem/ListSelect", QuanxuanCallback);
		quanxuanBtn.transform.localScale = new Vector3(1.3f, 1.3f);

        GuidePage.CheckGuide(this, GuidePage.GuideType.QiangHua_FuKa_XuanZe, quanxuanBtn, () => 
                             {  
            GuidePage.CheckGuide(this, GuidePage.GuideType.QiangHua_FuKa_QiangHua, queren.Btn, null); 
        });

        float quanxuanX = -5f;
        if (GameConfig.Language == LanguageType.EN)
        {
            quanxuanX = -6.417096f;
        }
        SpriteText quanxuanText = ComUICtrl.CreatText(quanxuanBtn.gameObject, new Vector3(quanxuanX, 0, 0), "quanxuan", MLString.QUAN_XUAN,
            Color.white, FontSize.ENBIG, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
        if (GameConfig.Language != LanguageType.EN)
        {
            quanxuanText.transform.localScale = new Vector3(0.7692308f, 0.7692308f);
        }
        else
        {
            quanxuanText.transform.localScale = new Vector3(0.923077f, 0.923077f);
        }

        int fontSize;
        if (GameConfig.Language == LanguageType.TH)
        {
            fontSize = 26;
        }
        else if (GameConfig.Language == LanguageType.VN)
        {
            fontSize = 28;
        }
        else
        {
            fontSize = 38;
        }

        // Tapping the slot opens a chooser limited to GetMainCardSelectList. Picking a card
        // rebuilds the screen through UpdateUI and then closes the chooser.
        mainCardBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(-41.08184f, 64.96214f), "ZhuangBei/kuang", 
            ()=>
            {
                WuJiangSelectList wujiangChoosePage = this.CreatePage<WuJiangSelectList>(false);
                wujiangChoosePage.CardList = GetMainCardSelectList();
                wujiangChoosePage.TitleText = MLString.XUAN_ZE_XUN_LIAN_WU_JIANG;
                wujiangChoosePage.SelectCard = mainCardInfo;
                wujiangChoosePage.Init((OneCardInfo mainCard)=>
                    {
                        mainCardInfo = mainCard;
                        UpdateUI();
                        Destroy(wujiangChoosePage.gameObject);
                    });
            }
            , MLString.Select_WuJiang, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 
			fontSize, 1.0f);

        mainCardBtn.spriteText.transform.localPosition = new Vector3(0, -10);
		mainCardBtn.spriteText.gameObject.AddComponent<BlinkSprite> ();

        add = Goblin.CreateSimple(mainCardBtn.transform, new Vector3(0f, 0f, -5f), "MainPageInfo/icon_Add", null);
        Vector3 p =add.transform.position;
        p.z = -50;
    }

    /// <summary>
    /// Places an animated arrow under a new panel rotated 90 degrees per dir step. The arrow sits
    /// 32.5 down for even dir and 30 down for odd dir, so dir 1 gives a 90 degree turn and an
    /// offset of 30.
    /// </summary>
    public static Goblin addArrowToPos(Transform parent, Vector3 pos, int dir)
    {
    	MyPanelBase panel = MyPanelBase.CreatePanel<MyPanelBase>(parent, pos);
    	panel.gameObject.name = "arrows";
		panel.transform.Rotate (new Vector3 (0, 0, 90 * dir));
		Goblin arrow = Goblin.CreateSimple (panel.transform, Vector3.down * (dir % 2 == 0 ? 32.5f : 30), "Help/jiantou");
		arrow.gameObject.AddComponent<ArrowAutoMove>();
		return arrow;
    }
    /// <summary>
    /// Lists cards that can still be trained. Cards with OrgCardID 5001 to 5020 are left out, and
    /// so are cards at max level whose skill is in the skill table and already at the skill max
    /// level.
    /// </summary>
    private List<OneCardInfo> GetMainCardSelectList()
    {
        List<OneCardInfo> selectList = new List<OneCardInfo>();
        foreach (var item in GameDataMng.UserInfo.cards)
        {
            OneCardInfo cardInfo = null;
            GameDataMng.UserInfo.cards.TryGetValue(item.Key, out cardInfo);
		if (cardInfo.OrgCardID > 5000 && cardInfo.OrgCardID < 5021) {
                    continue;
                }
            int skillID = cardInfo.OrgSkill1;
            int skillLev = cardInfo.SkillLevel1;
            if (GameDataMng.GameInfo.CardSkill.ContainsKey(skillID)) {
                if (cardInfo.Level >= cardInfo.MaxLevel && skillLev >= GameDataMng.GameInfo.CardSkillMaxLevel)
                {
                    continue;
                }
            }
            selectList.Add(cardInfo);
        }
        return selectList;
    }

    /// <summary>
    /// Horizontal list that shows one page per item. Reaching the end or pressing the right arrow
    /// moves forward; the left arrow, turned 180 degrees, moves back.
    /// </summary>
    private void CardScrolList()
    {
		cardList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, -6.268259f, -1), "MiddleBtnList", 
		                                      new Vector2(126, 60), true, UIScrollList.ORIENTATION.HORIZONTAL, 10);
        cardList.OnScrollToEnd = ()=>
        {
            MoveItem(true);
        };

		ImageButton left = ComUICtrl.CreateImageButton(cardList.gameObject, new Vector3(-62.78564f, 0f, -20f), "CommonBtnUI/Jiantou", 
                                          () => MoveItem(false), "", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		left.transform.Rotate(new Vector3(0,0,180));
		ComUICtrl.CreateImageButton(cardList.gameObject, new Vector3(62.78564f, 0f, -20f), "CommonBtnUI/Jiantou", 
		                            () => MoveItem(true), "", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
    }

    /// <summary>
    /// Pages relative to the snapped item, or relative to page 0 when no item is snapped.
    /// </summary>
    private void MoveItem(bool next)
    {
		int currentIndex = 0;
		if (cardList.SnappedItem != null)
		{
			currentIndex = cardList.SnappedItem.Index;
		}
        if (next)
        {
            // Builds the next page only if wuJiangList has it and the list does not hold it yet.
            // For example, on page 1 with 2 pages built and 4 available, page 2 is built before
            // scrolling to it.
            if (currentIndex+1 < wuJiangList.Count && cardList.Count < currentIndex + 2)
            {
                UpdateCardList(currentIndex + 1);
            }
            cardList.ScrollToItem(currentIndex + 1, 2);
        }
        else 
        {
            cardList.ScrollToItem(currentIndex - 1, 2);
        }
    }

    /// <summary>
    /// Records the main card, resets the same-skill count for the coming selection, and stores the
    /// ID so that Start can restore it next time.
    /// </summary>
    private void InitMainCard()
    {
        mainCardID = mainCardInfo.ID;
        mainCardSkillID = mainCardInfo.OrgSkill1;
		skillCnt = 0;

        UserSetting.getCurUserSetting().SetInt(kPrevXunLianCardId, mainCardID, string.Empty);
    }

    /// <summary>
    /// Shows the preview with no material selected: zero gain, current level to itself, and skill
    /// level to the next one.
    /// </summary>
    private void WuJiangUpgradeTextInfo()
    {
        // Exp modulo 100 is the progress inside the current level, so 434 gives 34. Level is
        // zero-based, hence the +1 for display.
        int exp = ((int)Math.Round((double)GameDataMng.UserInfo.cards[mainCardID].Exp)) % 100;
        int skillID = mainCardInfo.OrgSkill1;
        int skillLev = mainCardInfo.SkillLevel1;

        cardUpgradeInfo1.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO1, 0);
        cardUpgradeInfo2.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO2, mainCardInfo.Level + 1, exp, mainCardInfo.Level + 1, exp);
        // The target skill level is capped at CardSkillMaxLevel, and skill level 0 is shown as no
        // skill.
        int displayLevel = skillLev + 1;
        if (displayLevel > GameDataMng.GameInfo.CardSkillMaxLevel)
        {
            displayLevel = GameDataMng.GameInfo.CardSkillMaxLevel;
        }
        if (skillLev != 0)
        {
            cardUpgradeInfo3.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO3, skillLev, displayLevel, 0);
        }
        else
        {
            cardUpgradeInfo3.Text = MLString.NO_SKILL;
        }
    }

    /// <summary>
    /// Stops with a tip when the discounted cost exceeds gold. Otherwise it asks for confirmation
    /// if any material has Grade 2 or more, and trains directly if none does.
    /// </summary>
    private void checkYinLiang()
    {
        if (getCurNeedGold() > GameDataMng.UserInfo.Gold)
        {
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
            tip.SetData(MLString.EQUIP_STRENGTHEN_WRONG, 2.5f);
        }
        else
        {
			
            bool IsSelectStarCard = false;

            foreach (OneCardInfo card in selectdCardIDs)
            {
                if (card.Grade >= 2)
                {
                    IsSelectStarCard = true;
                    break;
                }
            }
            if (IsSelectStarCard)
            {
                ComUICtrl.CreateDialog(gameObject, MLString.XunLian_GaoXinJi, MLString.QUE_DING, xunLian, null, 
                    null, -501, false, "", false);
            }
            else
            {
                xunLian();
            }
        }
    }
    /// <summary>
    /// Snapshots the main card before the request, because the effect page compares against these
    /// values.
    /// </summary>
    private void xunLian()
    {
        CardoldAtt = mainCardInfo.Attack;
        CardoldDef = mainCardInfo.Defence;
        CardoldHp = mainCardInfo.HP;
        CardOldLev = mainCardInfo.Level;
        CardOldExp = mainCardInfo.Exp;
        CardoldSkillLv = mainCardInfo.SkillLevel1;

        List<OneCardInfo> list = new List<OneCardInfo>();
        list.Add(mainCardInfo);
        list.AddRange(selectdCardIDs);

        // Puts the main card first, then the materials in selection order, separated by commas:
        // main 12 with materials 30 and 31 gives "12,30,31".
        string cardIds = string.Empty;

        for (int i = 0; i < list.Count; i++)
        {
            cardIds += list[i].ID.ToString();
            if (i < list.Count - 1)
            {
                cardIds += ",";
            }
        }

        {
            WebRequestHelper.XunLianWuJiang(cardIds, bIsDouble, XunLianWuJiangCallback);
        }
    }

    /// <summary>
    /// "Succeed" opens the effect page with the snapshot. "Failure" is shown as a shortage of
    /// coins, with a button to the strengthen menu. Any other result is only logged.
    /// </summary>
    private void XunLianWuJiangCallback(LitJson.JsonData msg)
    {
        if ((string)msg["result"] == "Succeed")
        {
            StrengthenResultMsg result = GameDataMng.JsonToObject<StrengthenResultMsg>(msg);
            XunlianEffect xunlianEffect = this.CreatePage<XunlianEffect>(true);

            xunlianEffect.init(mainCardInfo, selectdCardIDs, CardoldAtt, CardoldDef, CardoldHp, CardoldSkillLv, CardOldLev, CardOldExp);
        }
        else if((string)msg["result"] == "Failure")
        {
            PopWindowRoot.instance.MsgBox(
                MLString.TONG_QIAN_BU_ZU_TIP, MLString.QUE_DING,
                MainMenuMeths.Inst.SetBtnMainQiangHua, string.Empty);
        }
        else 
        {
            MyDebug.Log("StrengthenMsgCallBack Eorr");
        }
    }

	/// <summary>
	/// Two skills match only if both IDs exist in the skill table and are equal. Cards whose skill
	/// ID is absent from the table therefore never match, not even each other.
	/// </summary>
	public static bool IsSameSkill(int s1,int s2){
		if(!GameDataMng.GameInfo.CardSkill.ContainsKey (s1))
			return false;
		if(!GameDataMng.GameInfo.CardSkill.ContainsKey (s2))
			return false;
		return s1 == s2;
	}

    /// <summary>
    /// Appends pages to wuJiangList; callers clear the list first when rebuilding.
    /// </summary>
    private void GetListCard()
    {
        List<int> item = new List<int>();

        List<OneCardInfo> temps = new List<OneCardInfo>();
        foreach (var it in GameDataMng.UserInfo.cards.Values)
        {
            temps.Add(it);
        }
        // In the FHDev configuration, the second sort replaces the first order entirely.
        temps.Sort(Comparison);
		if(GameConfig.IsFHDev())
		{
			temps.Sort(myComparison);
		}

		// Skips the main card itself and cards with UseStatus 1 or more. When the main card's
		// Level equals MaxLevel, it also skips cards that do not share its skill; a null
		// mainCardInfo turns that last rule off.
		bool hasMaxLvl = mainCardInfo != null && mainCardInfo.Level == mainCardInfo.MaxLevel;
		foreach (var it in temps)
		{
			if (it.ID == mainCardID)
			{
				continue;
			}
			else if (it.UseStatus >= 1)
            {
                continue;
            }
            else if (hasMaxLvl && !IsSameSkill(it.OrgSkill1,mainCardInfo.OrgSkill1))
            {
                continue;
            }

			item.Add(it.ID);
			// A page closes at 10 IDs, so 23 eligible cards give pages of 10, 10 and 3.
			if (item.Count == 10)
			{
				wuJiangList.Add(item);
				item = new List<int>();
			}
		}
		if(item.Count > 0)
		{
			wuJiangList.Add(item);
		}
    }

	/// <summary>
	/// Orders by Grade, then by total attack, defence and HP, with a total of exactly 3 moved after
	/// every other total, then by OrgCardID, and finally by ID. Two distinct cards therefore never
	/// compare equal.
	/// </summary>
	private int myComparison(OneCardInfo x, OneCardInfo y){
		if (x.Grade != y.Grade)
			return x.Grade.CompareTo (y.Grade);
		int a = x.AttackAndAdd + x.DefenceAndAdd + x.HPAndAdd;
		int b = y.AttackAndAdd + y.DefenceAndAdd + y.HPAndAdd;
		if (a == 3) {
			a = int.MaxValue;
		}
		if (b == 3) {
			b = int.MaxValue;
		}
		if (a != b)
			return a.CompareTo (b);
		if (x.OrgCardID != y.OrgCardID)
			return x.OrgCardID.CompareTo (y.OrgCardID);
		return x.ID.CompareTo (y.ID);
	}

    /// <summary>
    /// Puts OrgCardID 5014 and 5015 first, ordered between themselves by OrgCardID. Next come cards
    /// with no SkillInfo1, before those with one, then cards ordered by GetBaseID, then by lower
    /// Grade first; ties beyond that return 0.
    /// </summary>
    private int Comparison(OneCardInfo card1, OneCardInfo card2)
    {
        if (IsHanXianDi(card1) && !IsHanXianDi(card2))
        {
            return -1;
        }
        else if (!IsHanXianDi(card1) && IsHanXianDi(card2))
        {
            return 1;
        }
        else if (IsHanXianDi(card1) && IsHanXianDi(card2))
        {
            return card1.OrgCardID - card2.OrgCardID;
        }

        int i1 = (card1.SkillInfo1 != null ? 1 : 0);
        int i2 = (card2.SkillInfo1 != null ? 1 : 0);
        if (i1 != i2)
        {
            return i1 - i2;
        }
        int baseId1 = card1.GetBaseID();
        int baseId2 = card2.GetBaseID();

        if (baseId1 != baseId2)
        {
            return baseId1 - baseId2;
        }

        return card1.Grade - card2.Grade;
    }

    private bool IsHanXianDi(OneCardInfo cardInfo)
    {
        return cardInfo.OrgCardID == 5014 || cardInfo.OrgCardID == 5015;
    }

    /// <summary>
    /// Select-all acts only on the snapped page, while deselect-all acts on every built page. Both
    /// replay each button's own callback with quanXuan set, so all selection rules stay in
    /// CardImageBtnCallback.
    /// </summary>
    private void QuanxuanCallback()
    {
        if (wuJiangList.Count == 0)
        {
            return;
        }
        mSelectAllBtnClicking = true;

        int currentIndex = 0;
		if (cardList.SnappedItem != null)
		{
			currentIndex = cardList.SnappedItem.Index;
		}
        if (quanxuanBtn.getState() == 1)
        {
            quanXuan = true;
			// Page p covers buttons p*10 to p*10+9, clipped to the buttons built; page 1 covers
			// buttons 10 to 19.
			for(int i=currentIndex*10;i<currentIndex * 10 + 10 && i<cardButtonList.Count;i++)
            {
                cardButtonList[i].ButtonCallBack();

            }
            quanXuan = false;
			// Without a main card nothing was selected, so the button stays in select mode.
			if (mainCardInfo != null){
            quanxuanBtn.SetButtonState(2);
			}
        }
        else if (quanxuanBtn.getState() == 2)
        {
            quanXuan = true;
			for(int i=0;i<cardButtonList.Count;i++)
            {
                cardButtonList[i].ButtonCallBack();
            }
            quanXuan = false;
            quanxuanBtn.SetButtonState(1);
        }
        mSelectAllBtnClicking = false;
    }

    /// <summary>
    /// Builds the scroll item for one page. Each card gets a select button, a long-press info page,
    /// its name and level, and a marker when it shares the main card's skill.
    /// </summary>
    private void UpdateCardList(int cardListIndex)
    {
        if (cardListIndex > wuJiangList.Count)
        {
            return;
        }
        UIListItemContainer go;
        go = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

        int i;

        // The wuJiangList.Count check lets the method run on an empty list, in which case only
        // placeholders are created.
        for (i = 0; wuJiangList.Count > 0 && i < wuJiangList[cardListIndex].Count; i++)
        {
			CardCommon cardTempObj = ComUICtrl.CreateComponent<CardCommon>(go.transform, ViceCardPos[i]);
			StateButton cardButton = ComUICtrl.CreateStateButton(cardTempObj.gameObject, new Vector3(8.796883f, -9.2121f, -20), 
			                                                     "CommonBtnUI/select_big", null);
			OneCardInfo cardInfoTemp = GameDataMng.UserInfo.cards[wuJiangList[cardListIndex][i]];
			int cardID = wuJiangList[cardListIndex][i];
			// Shared by the select button, the card head and the lock action. After toggling, it
			// refreshes the cost (red when above current gold, with the discount appended when the
			// factor is not 1; a factor of 0.8 shows 8) and the selected count.
			System.Action selectCard = () =>
                {
                    CardImageBtnCallback(cardButton, cardTempObj, cardInfoTemp, cardID);
                    int discount = (int)(UserInfoUtils.getXunlianDazhe()*10);
				if(discount == 10)
                	xuYaoYinLiang.Text =MLString.SUOXU_TONGQIAN +(getCurNeedGold()>GameDataMng.UserInfo.Gold? 
                	    MLString.COMMON_RED:MLString.TIAOZHAN_ORANGE)+getCurNeedGold();
				else
					xuYaoYinLiang.Text =MLString.SUOXU_TONGQIAN +(getCurNeedGold()>GameDataMng.UserInfo.Gold? 
                	    MLString.COMMON_RED:MLString.TIAOZHAN_ORANGE)+getCurNeedGold() + string.Format(MLString.ZHE_KOU,discount);
                    xuanZeWuJiang.Text = string.Format(MLString.Select_WuJiang_Num, selectdCardIDs.Count);
                };
            cardTempObj.LongPressAction = () =>
			{
				cardTempObj.HeadClicked = true;
				CardInfoPage cardInfoPage = PagesRoot.CreatePage<CardInfoPage>(false);
				cardInfoPage.Init(cardTempObj.CardInfo, null);
				// Locking a card from its info page runs selectCard, which deselects the card if
				// it was selected; a card that was not selected stays unselected.
				cardInfoPage.LockAction = () =>
				{
					if(cardTempObj.CardInfo.LockState){
						selectCard();
					}
				};
			};
			cardTempObj.transform.localScale = new Vector3(0.742650f,0.742650f,1);
			cardTempObj.Init(cardInfoTemp,true, false, false);
			cardTempObj.CardGoblin.SetCellColor (Color.clear, 3, 0);
			float cardNameYPos = 7.465959f;
			if(GameConfig.Language == LanguageType.TH)
			{
				cardNameYPos = 6.1125f;
			}
            SpriteText cardName = ComUICtrl.CreatText(cardTempObj.gameObject, new Vector3(13.1947f, cardNameYPos, -4), "CardName", 
                cardInfoTemp.NameSX, Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Left);
            
            cardName.transform.localScale = new Vector3(0.85f, 0.85f, 1);

            ComUICtrl.CreatText(cardName.gameObject, new Vector3(-cardName.boundary.x/2,
                -cardName.boundary.y+1.5f), "CardNameLV", "Lv" + (cardInfoTemp.Level + 1),
                Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Left);
			
			cardButton.transform.localScale = new Vector3(0.6410052f, 0.6410052f, 1);
			cardButton.ButtonCallBack = () => 
                {
                    // A true result from lockActionTip cancels the toggle; during select-all, its
                    // message is empty.
                    if (cardTempObj.lockActionTip(mSelectAllBtnClicking ? "" : MLString.LockTip_Source)){
                        return;
                    }
                    selectCard();
                };
			cardTempObj.HeadAct = cardButton.ButtonCallBack;
			
			if (IsSameSkill(cardInfoTemp.OrgSkill1,mainCardSkillID))
			{
				var jineng = Goblin.CreateSimple (cardTempObj.transform, new Vector3 (0, -17.80428f, -5), "WenZi/jineng");
				jineng.transform.localScale = new Vector3(1.3f,1.3f);
			}
						
			cardButtonList.Add(cardButton);
        }
        // Pads the top row with blank cards when a page has fewer than 5, so short pages keep
        // their layout.
        for (; i < 5; i++)
        {
			var cardTempObj = ComUICtrl.CreateComponent<CardCommon>(go.transform, ViceCardPos[i]);
			cardTempObj.Init(null, false, false, false);
			cardTempObj.SetColor(Color.clear);
        }
        cardList.AddItem(go);
        // Every build turns snapping back on and scrolls back to page 0; MoveItem then scrolls on
        // to the page it wants.
        cardList.snap = true;
        cardList.ScrollToItem(0, 0);
    }
	/// <summary>
	/// Applies one select or deselect: it updates selectdCardIDs, QiangHuaCardList, skillCnt,
	/// expOfCard and the button and card look, then redraws the preview. Nothing changes without a
	/// main card.
	/// </summary>
	private void CardImageBtnCallback(StateButton cardButton, CardCommon cardTempObj, OneCardInfo cardInfoTemp, int cardID)
    {
		if (mainCardInfo == null)
		{
			Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
			tip.SetData(MLString.XUNLIAN_WUJIANG_SELECT, 2.5f);
			return;
		}
        if (quanXuan)
        {
            if (quanxuanBtn.getState() == 1)
            {
                // The 10-card cap is checked before each addition. Select-all therefore stops
                // adding once 10 cards are held and shows the tip for each further card.
                if (selectdCardIDs.Count >= 10)
                {
					Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
					tip.SetData(MLString.VICECARDSELECT_MAX, 2.5f);
                }
                else
                {
                    if (cardButton.getState() == 1)
                    {
                        if (cardTempObj.CardInfo.LockState == false)
                        {
                            cardButton.SetButtonState(2);
                            cardTempObj.SetGray();
                            selectdCardIDs.Add(cardInfoTemp);
                            QiangHuaCardList.Add(cardTempObj.gameObject);
                        }
                        else
                        {
                            cardButton.SetButtonState(1);
                            cardTempObj.SetCommon();
                        }
                        if (IsSameSkill(cardInfoTemp.OrgSkill1,mainCardSkillID))
                        {
                            skillCnt++;
                        }
					expOfCard+= Math.Round(1.0/Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level+1))*(20+(cardInfoTemp.Level+1)*10+cardInfoTemp.Soul*2/(cardInfoTemp.Grade+1)));
                    }
                    // Re-reads the item count, and switches doubling off with a tip when there are
                    // now more materials than items.
                    GameDataMng.UserInfo.userItem.TryGetValue(9, out iItemNum);
                    if (iItemNum < selectdCardIDs.Count && bIsDouble)
                    {
                        bIsDouble = !bIsDouble;
                        DaoJuShiYongBtn.SetButtonState(1);
                        Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                        tip.SetData(MLString.TuFeiDan_BuZuo, 2.5f);
                    }
                }
            }
            else if (quanxuanBtn.getState() == 2)
            {
                if (cardButton.getState() == 2)
                {
                    cardButton.SetButtonState(1);
                    QiangHuaCardList.Remove(cardTempObj.gameObject);
                    selectdCardIDs.Remove(cardInfoTemp);

                    cardTempObj.SetCommon();
                    if (IsSameSkill(cardInfoTemp.OrgSkill1,mainCardSkillID))
                    {
                        skillCnt--;
                    }
				expOfCard-= Math.Round(1.0/Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level+1))*(20+(cardInfoTemp.Level+1)*10+cardInfoTemp.Soul*2/(cardInfoTemp.Grade+1)));
                }
            }
        }
        else
        {
            if (cardButton.getState() == 1)
            {
                if (selectdCardIDs.Count >= 10)
                {
					Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
					tip.SetData(MLString.VICECARDSELECT_MAX, 2.5f);
                }
                else
                {

                    if (cardTempObj.CardInfo.LockState == false)
                    {
                        cardButton.SetButtonState(2);

                        selectdCardIDs.Add(cardInfoTemp);

                        cardTempObj.SetGray();
                        QiangHuaCardList.Add(cardTempObj.gameObject);
                        if (IsSameSkill(cardInfoTemp.OrgSkill1,mainCardSkillID))
                        {
                            skillCnt++;
                        }
				// Gain per material is round((mainLevel+1)^-1/4 * (20 + (Level+1)*10 +
				// Soul*2/(Grade+1))). For example, main Level 15 gives 16^-1/4 = 0.5, and a
				// material with Level 4 and Soul 0 adds round(0.5 * 70) = 35. Deselecting
				// subtracts the same amount.
				expOfCard+= Math.Round(1.0/Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level+1))*(20+(cardInfoTemp.Level+1)*10+cardInfoTemp.Soul*2/(cardInfoTemp.Grade+1)));
                    }
                    else
                    {
                        cardButton.SetButtonState(1);
                        cardTempObj.SetCommon();
                    }

                    // Uses the cached iItemNum here, unlike the select-all branch, which re-reads
                    // it.
                    if (iItemNum < selectdCardIDs.Count&& bIsDouble)
                    {
                        bIsDouble = !bIsDouble;
                        DaoJuShiYongBtn.SetButtonState(1);
                        Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                        tip.SetData(MLString.TuFeiDan_BuZuo, 2.5f);
                    }
                }
            }
            else if (cardButton.getState() == 2)
            {
                cardButton.SetButtonState(1);

                QiangHuaCardList.Remove(cardTempObj.gameObject);
                selectdCardIDs.Remove(cardInfoTemp);
                cardTempObj.SetCommon();

                RemoveStarCardWarn();

                if (IsSameSkill(cardInfoTemp.OrgSkill1,mainCardSkillID))
                    skillCnt--;
			expOfCard-= Math.Round(1.0/Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level+1))*(20+(cardInfoTemp.Level+1)*10+cardInfoTemp.Soul*2/(cardInfoTemp.Grade+1)));
            }
        }
        SetListItemInfo_vice();
    }

    private void RemoveStarCardWarn()
    {
        for (int i = 0; i < selectdCardIDs.Count; i++)
        {
            OneCardInfo card = selectdCardIDs[i];
            if (card.Grade >= 2)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Recomputes the preview from expOfCard, skillCnt and bIsDouble, and redraws the gold and item
    /// labels; mainCardInfo must be set.
    /// </summary>
    public void SetListItemInfo_vice()
    {
        int level = 0;
        int xiuwei = 0;
        // xiuwei is a percentage bonus from the player's TalentCaolian level; it is 0 when the
        // talent or its level entry is missing.
        if(GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentCaolian, out level))
        {
            TalentInfo_M info;
            TalentOrgInfo value;
            if(GameDataMng.GameInfo.TalentDetail.TryGetValue(
                    GameDataMng.GameInfo.TalentCaolian, out info) &&
                info.TalentInfo.TryGetValue(level, out value))
            {
                xiuwei = value.intValue;
            }
        }
        string xiuweiText = xiuwei == 0 ? string.Empty : MLString.COMMON_GREEN + string.Format(MLString.CAO_LIAN_JI_JI,xiuwei);

        int curExp = (int)(Math.Round(((float)mainCardInfo.Exp))) % 100;
        double xunlianExp;
        // The multiplier is 1 + bonus, or 2 + bonus when doubled: expOfCard 40 with a 10 percent
        // bonus gives 44, or 84 when doubled.
        if (!bIsDouble)
        {
            xunlianExp = expOfCard * (1+xiuwei/100f);
        }
        else
        {
            xunlianExp = expOfCard * (2+xiuwei/100f);
        }
        int curexp = (int)Math.Round(mainCardInfo.Exp + xunlianExp);//当前宿主经验加选择卡片经验
        int newLv = curexp / 100 + 1;//等级

        // With Level 4, Exp 434 and 44 gained: curexp is 478, newLv is 5 (1-based), exp is 478 -
        // 400 - 34 = 44 and levexp is 78. With 70 gained, these become 504, 6, 70 and 4.
        int exp = curexp - mainCardInfo.Level * 100 - curExp;
        int levexp = (curexp) % 100;//下级经验

        int jineng_xunlian_shengji = 0;

        if (GameDataMng.GameInfo.JinengShengjiGailv.ContainsKey(mainCardInfo.SkillLevel1))
        {
            jineng_xunlian_shengji = GameDataMng.GameInfo.JinengShengjiGailv[mainCardInfo.SkillLevel1];
        }

        int skillLib = skillCnt;

        // The chance per same-skill material is multiplied by their count and capped at 100: 15
        // per card gives 45 with 3 matches and 100 with 8.
        int Probability = jineng_xunlian_shengji * skillLib;
        if (Probability > 100)
        {
            Probability = 100;
        }
        
        // Past the level cap, the preview stops at MaxLevel + 1 with no leftover progress. With
        // MaxLevel 9, Level 8 and progress 34, the shown gain is 900 - 800 - 34 = 66.
        if (newLv >= GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1)
        {
            exp = mainCardInfo.MaxLevel * 100 - mainCardInfo.Level * 100 - curExp;
            newLv = GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1;
            levexp = 0;
        }
        if (mainCardInfo != null)
        {
            cardUpgradeInfo1.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO1, exp);
            cardUpgradeInfo2.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO2, mainCardInfo.Level + 1, curExp, newLv, levexp);
            // When the skill is already at its maximum, the chance is shown as 0.
            int displayLevel = (mainCardInfo.SkillLevel1 + 1);
            if (displayLevel > GameDataMng.GameInfo.CardSkillMaxLevel)
            {
                displayLevel = GameDataMng.GameInfo.CardSkillMaxLevel;
                Probability = 0;
            }
            if (mainCardInfo.SkillLevel1 != 0)
            {
                cardUpgradeInfo3.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO3, mainCardInfo.SkillLevel1, displayLevel, Probability);
            }
            else
            {
                cardUpgradeInfo3.Text = MLString.NO_SKILL;
            }
        }

		dangQianYinLiang.Text = MLString.DANGQIAN_TONGQIAN+MLString.TIAOZHAN_ORANGE+GameDataMng.UserInfo.Gold;

        // The material count turns red when it exceeds the number of owned items.
        tufeidan.Text = string.Format(MLString.TuFeiDan_Num, 
            selectdCardIDs.Count <= iItemNum ? selectdCardIDs.Count.ToString() : MLString.COMMON_RED + selectdCardIDs.Count + MLString.COMMON_WHITE
            , iItemNum);
    }
	
	/// <summary>
	/// Cost as shown and checked on screen: inside the discount's time window the event Discount is
	/// a factor (for example 0.8) applied to the full cost and truncated. With 2040 coins and a 0.8
	/// discount this gives 1632.
	/// </summary>
	private int getCurNeedGold()
    {
        return (int)(getNeedGold()*UserInfoUtils.getXunlianDazhe());
	}
	
	/// <summary>
	/// Cost per material is floor((Level+1)^0.2 * (300 + Grade*40) * 0.2) * 5, always a multiple of
	/// 5, then multiplied by the number selected. Level 31 and Grade 1 give 2 * 340 = 680 per card,
	/// or 2040 for three. It returns 0 while the main card is not among the owned cards.
	/// </summary>
	private int getNeedGold()
    {
        if(!GameDataMng.UserInfo.cards.ContainsKey(mainCardID))
        {
            return 0;
        }
        double temp1 = Math.Pow(GameDataMng.UserInfo.cards[mainCardID].Level+1,0.2);
		
        double temp2 =(300 + GameDataMng.UserInfo.cards[mainCardID].Grade*40);
        double temp  = temp1 *temp2;
        int gold = (int)(temp*0.2f)*5;
        gold *= selectdCardIDs.Count;
        return gold;
    }

    /// <summary>
    /// Toggles doubling. Turning it on needs one item per selected card: with enough items it
    /// switches on at once; with too few but enough gold it opens a purchase page for the
    /// shortfall; otherwise it shows the cost. Turning it off is immediate.
    /// </summary>
    public void SetTabState()
    {
        if (!bIsDouble)
        {
            // The shortfall: 5 selected with 2 owned gives num 3, which costs 3 * GoldPrice.
            int num = selectdCardIDs.Count - iItemNum;
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[9];
            System.Action enough = delegate()
            {
                DaoJuShiYongBtn.SetButtonState(2);
                bIsDouble = true;
            };
            if (selectdCardIDs.Count <= 0)
            {
                Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                tip.SetData(MLString.Select_SuCai_WuJiang, 2.5f);
                return;
            }
            else if (num <= 0)
            {
                enough();
            }
            else if (itemInfo.GoldPrice * num <= GameDataMng.UserInfo.Gold)
			{
				cQueRenPage chuShou = this.CreatePage<cQueRenPage>(false);
                chuShou.SetData(itemInfo, DaojuPageType.Buy,
                    delegate(float x)
                    {
                        // After buying, the count is re-read, and doubling switches on only if the
                        // items now cover the selection.
                        GameDataMng.UserInfo.userItem.TryGetValue(9, out iItemNum);
                        if (iItemNum >= selectdCardIDs.Count)
                        {
                            enough();
                        }
                        SetListItemInfo_vice();
                    });
                chuShou.MinNum = num;
            }
            else
                ComUICtrl.CreateDialog(gameObject, String.Format(MLString.TU_FEI_DAN_BU_ZU,num,itemInfo.Name,itemInfo.GoldPrice*num), MLString.QUE_DING, null, null, 
                    null, -501, false, "", false);
        }
        else if(bIsDouble)
        {
            DaoJuShiYongBtn.SetButtonState(1);
            bIsDouble = false;
        }
        SetListItemInfo_vice();
    }

}
