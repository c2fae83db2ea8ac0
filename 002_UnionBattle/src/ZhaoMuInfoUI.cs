/*
 * Builds and drives a scrolling recruitment panel with three tiers (base, middle, upper), each
 * shown as a ZhaoMuItem whose left button draws with a held item and whose right button opens a
 * currency-draw popup. Start creates the scroll list and calls SetListInfo, which adds a marquee
 * row, the three tier items, a divider row and one card node per entry of ZhaoMuGoodCards. Update
 * relabels each tier every frame from the user's countdown timers, choosing between free and
 * priced text. Single draws go through BaseRecruit, MidRecruit or UpperRecruit, and bulk draws go
 * through ContinuousBase. Those paths share _houseType and _recruitNum, which RecruitCardCallBack
 * reads when the server reply arrives to open the animation page.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class ZhaoMuInfoUI : MyPanelBase
{
    /// <summary>
    /// Upper bound on a bulk draw count. CalculateItemNum clamps to it, and a disabled left button
    /// shows it as its count.
    /// </summary>
    private const int MaxNum = 10;
    private const int MinNum = 1;

    private UIScrollList _pageList;

    /// <summary>
    /// Owned-card count captured when SetListInfo builds the list, and set nowhere else.
    /// ContinuousBase and RecruitCardCallBack add the draw count to it and test the sum against
    /// MaxCardNum.
    /// </summary>
    private int _beforeZhaoMuCardNum;

    private ZhaoMuMarqueeEffect _marqueeEffect;

    /// <summary>
    /// Tier entries created in SetListInfo. Update and the free check in the *CombineYuanBaoZhaoMu
    /// methods read their right-button text. Update null-checks the base entry, and
    /// RecruitCondition checks the other two.
    /// </summary>
    private ZhaoMuItem _baseRecruit;
    private ZhaoMuItem _midRecruit;
    private ZhaoMuItem _upperRecruit;

    /// <summary>
    /// Bulk draw counts per tier, computed once in SetListInfo from the YuanBao balance at that
    /// moment. The *RecruitCon handlers pass them to ContinuousBase.
    /// </summary>
    private int _baseRecruitNum;
    private int _midRecruitNum;
    private int _upperRecruitNum;

    /// <summary>
    /// Pieces of the split middle-tier tip text, written only by MidCombineYuanBaoZhaoMu.
    /// </summary>
    private string ss;
    private string ss1;
    private string ss2;

    /// <summary>
    /// Scroll list geometry, passed to CreateScrollList in Start.
    /// </summary>
    private float _start = 10;
    /// 滑动的最大值
    private float _end = -10;
    /// 每页的宽度
    private float _width = 140;
    /// 招募数量
    private int _recruitNum = 1;
    /// 等于1为一级士，等于2为二级士张，等3为三级士张
    private int _houseType = 1;

    /// <summary>
    /// Base per-draw prices, read from game config when the panel object is constructed.
    /// getGoldRecruitCost returns these unless a recruit discount is active.
    /// </summary>
    private readonly int _baseCost = GameDataMng.GameInfo.PumpingIntimacy;
    private readonly int _midCost = GameDataMng.GameInfo.PumpingYuanBao_50;
    private readonly int _upperCost = GameDataMng.GameInfo.PumpingYuanBao_300;

    /// <summary>
    /// Overrides the scroll geometry. It only has an effect if it is called before Start creates
    /// the list.
    /// </summary>
    public void SetData(float start, float end, float width)
    {
        _start = start;
        _end = end;
        _width = width;
    }

    public override void Start()
    {
        base.Start();

        // The list is created through the parent page and then reparented under this panel, so it
        // moves with the panel and is destroyed with it.
        _pageList = PageBase.getParentPage(gameObject)
            .CreateScrollList(gameObject, _start, _end, "PageList", _width, true, 0.8f);
        _pageList.transform.parent = transform;
        _pageList.spacingAtEnds = false;

        // SetListInfo must run before the guide check below, because that check reads
        // _upperRecruit.RightBtn.
        SetListInfo();

        //新手引导里的士兵招募
        if (GuidePage.CheckGuide(null, GuidePage.GuideType.ZhaoMu_ShiLianZhao, _upperRecruit.RightBtn.Btn))
        {
            // During this guide step, the upper tier's right button is rewired to GuideRecruit,
            // and touch scrolling is turned off. The list is then scrolled to a fixed position,
            // where it stays because the user cannot scroll it.
            _upperRecruit.RightBtn.ButtonCallBack = GuideRecruit;
            _pageList.touchScroll = false;
            _pageList.ScrollListTo(0.485f);
        }
    }

    /// <summary>
    /// Labels are recomputed every frame from the timers in UserInfo, so they follow server-side
    /// changes without a list rebuild. The free-or-paid choice made when the popup opens depends on
    /// the right-button text written here.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        // The base tier has its own branch because its free draws have a daily quota (PIntimacyNum
        // against PumpingMaxNum) on top of the countdown. The other two tiers use
        // RecruitCondition.
        if (_baseRecruit != null)
        {
            bool hasDiscount = false;
            // A base draw is free only when the countdown has run out and quota remains. For
            // example, PumpingMaxNum 5 with PIntimacyNum 2 shows 3 of 5 left. Once the quota is
            // used up, the priced label is shown even with the timer at zero.
            if ((int) GameDataMng.UserInfo.PIntimacyCTime <= 0)
            {
                if (GameDataMng.UserInfo.PIntimacyNum < GameDataMng.GameInfo.PumpingMaxNum)
                {
                    _baseRecruit.FreeTime =
                        MLString.COMMON_GREEN +
                        string.Format(MLString.PER_DAY_FREE_CHANCE, GameDataMng.GameInfo.PumpingMaxNum - GameDataMng.UserInfo.PIntimacyNum, GameDataMng.GameInfo.PumpingMaxNum);
                    _baseRecruit.RightBtn.Text = MLString.CHOUKA_METHOD_FREERECRUIT_TAG;
                    _baseRecruit.RightText.Text = string.Empty;
                }
                else
                {
                    _baseRecruit.RightBtn.Text = MLString.CHOUKA_METHOD_BUTTON_NAME;
                    _baseRecruit.RightText.Text = "[#ceb771]" + _baseCost + MLString.YUAN_BAO;
                    _baseRecruit.FreeTime = MLString.COMMON_RED + MLString.PER_DAY_FREE_CHANCE_HAS_USE_UP;

                    // The discount marker is shown whenever a price is shown.
                    hasDiscount = true;
                }
            }
            else
            {
                // While the timer is running, the remaining time and the price are shown, whatever
                // quota is left.
                _baseRecruit.FreeTime = MLString.COMMON_WHITE +
                                        MyTime.GetTimeStr((int) GameDataMng.UserInfo.PIntimacyCTime) +
                                        MLString.ZHAO_MU_AFTER_TIMES_FREE;
                _baseRecruit.RightBtn.Text = MLString.CHOUKA_METHOD_BUTTON_NAME;
                _baseRecruit.RightText.Text = "[#ceb771]" + _baseCost + MLString.YUAN_BAO;

                // For English, the button label and the price text are moved to fixed local
                // positions while the price is shown.
                if (GameConfig.Language == LanguageType.EN)
                {
                    _baseRecruit.RightBtn.spriteText.transform.localPosition = new UnityEngine.Vector3(-2.0f, 0.48519f, -1f);
                    _baseRecruit.RightText.transform.localPosition = new UnityEngine.Vector3(-0.5f, 0.20464f, -6f);
                }

                hasDiscount = true;
            }

            _baseRecruit.setDiscountActive(hasDiscount);
        }

        // These two tiers have no daily quota, so an expired timer alone means free. Their return
        // value (1 when free, 0 otherwise) is not used here.
        RecruitCondition(_midRecruit, (int) GameDataMng.UserInfo.PYuanBao50CTime, _midCost);
        RecruitCondition(_upperRecruit, (int) GameDataMng.UserInfo.PYuanBao200CTime, _upperCost);
    }

    /// <summary>
    /// At or below minNum, this disables the left button and labels it with MaxNum. Otherwise it
    /// enables the button and labels it with num. For example, num 7 with minNum 1 gives an enabled
    /// button labeled with 7.
    /// </summary>
    private void SetLeftBtnText(ZhaoMuItem recruit, int num, int minNum)
    {
        if (num <= minNum)
        {
            recruit.LeftBtn.controlIsEnabled = false;
            recruit.LeftBtn.Text = string.Format(MLString.CHOUKA_METHOD_CONTINUOUS, MaxNum);
        }
        else
        {
            recruit.LeftBtn.controlIsEnabled = true;
            recruit.LeftBtn.Text = string.Format(MLString.CHOUKA_METHOD_CONTINUOUS, num);
        }
    }

    /// <summary>
    /// Labels the left button with the item name. When the user holds some of the item, it adds a
    /// badge with the held count; above 99 the badge reads 99+, so 150 shows 99+. With none held,
    /// the button is grayed and its callback becomes a pop tip. Because SetListInfo calls this
    /// after SetData, this callback replaces any left-button callback that SetData set.
    /// </summary>
    private void SetLeftBtnText(ZhaoMuItem recruit, string str, int num)
    {
        recruit.LeftBtn.Text = str;

        if (num != 0)
        {
            Goblin g = Goblin.CreateSimple(recruit.LeftBtn.transform, new Vector3(17.59266f, 5.558685f, -5), "MainPageInfo/quan_0");
            NumberSprite num1 = ComUICtrl.CreateNumSprite(g.gameObject, new Vector3(0, 0, -1), "ImageNum/PinkNum", 19,
                NumberSprite.Align.Center);
            num1.transform.localScale = new Vector3(0.7f, 0.7f, 1);

            num1.SetNumber(num > 99 ? "99+" : num.ToString());
            num1.SetShader("myShader/White");
        }
        else
        {
            recruit.LeftBtn.ButtonCallBack = delegate ()
            {
                ComUICtrl.CreatePopTip(MLString.ZhaoMuLing_BuZu);
            };
            recruit.LeftBtn.SetGray();
        }
    }

    /// <summary>
    /// Shared labeling for tiers whose free draw depends only on a countdown. It returns 1 when the
    /// draw is free and 0 when it is priced or when recruit fails the check. The check on recruit
    /// is Unity's object truth test, so a destroyed component also fails it.
    /// </summary>
    private int RecruitCondition(ZhaoMuItem recruit, int countdown, int cost)
    {
        int freeNum = 0;
        if (recruit)
        {
            bool hasDiscount = false;
            if (countdown <= 0)
            {
                // These tiers always show exactly one free chance once their timer has expired.
                recruit.FreeTime = MLString.COMMON_GREEN + string.Format(MLString.PER_DAY_FREE_CHANCE_1, 1);
                recruit.RightBtn.Text = MLString.CHOUKA_METHOD_FREERECRUIT_TAG;
                recruit.RightText.Text = string.Empty;
                freeNum++;
            }
            else
            {
                recruit.FreeTime = MLString.COMMON_WHITE + MyTime.GetTimeStr(countdown) + MLString.ZHAO_MU_AFTER_TIMES_FREE;
                recruit.RightBtn.Text = MLString.CHOUKA_METHOD_BUTTON_NAME;
                recruit.RightText.Text = "[#ceb771]" + cost + MLString.YUAN_BAO;

                if (GameConfig.Language == LanguageType.EN)
                {
                    recruit.RightBtn.spriteText.transform.localPosition = new UnityEngine.Vector3(-2.0f, 0.48519f, -1f);
                    recruit.RightText.transform.localPosition = new UnityEngine.Vector3(-0.5f, 0.20464f, -6f);
                }

                hasDiscount = true;
            }

            recruit.setDiscountActive(hasDiscount);
        }
        else
        {
            MyDebug.LogError(recruit + " is null");
        }

        return freeNum;
    }

    /// <summary>
    /// Counts the draws the current YuanBao buys, plus freeNum, clamped to MaxNum. For example, a
    /// balance of 1000 at cost 300 gives 1000/300 = 3 by integer division, while a balance of 5000
    /// gives 16, clamped to 10. A cost of 0 throws DivideByZeroException.
    /// </summary>
    private int CalculateRecruitNum(int cost, int freeNum = 0)
    {
        int input = GameDataMng.UserInfo.YuanBao / cost + freeNum;
        return CalculateItemNum(input);
    }

    /// <summary>
    /// Only the upper bound is applied, so a count below MinNum passes through unchanged; for
    /// example, 0 stays 0.
    /// </summary>
    private int CalculateItemNum(int input)
    {
        if (input > MaxNum)
        {
            return MaxNum;
        }
        else
        {
            return input;
        }
    }

    /// <summary>
    /// Rebuilds the whole scroll list in display order: marquee, base, middle and upper tiers, the
    /// divider row, then the card nodes. For each tier it reads the held item count and item info
    /// by id, the showcase cards from ZhaoMuShow at index 0, 1 or 2, and the bulk count from the
    /// balance at this moment.
    /// </summary>
    private void SetListInfo()
    {
        // Snapshot that the card-limit checks in ContinuousBase and RecruitCardCallBack compare
        // against.
        _beforeZhaoMuCardNum = GameDataMng.UserInfo.ownCards.Count;
        _pageList.ClearList(true);
        SetTextScrollNode();
        List<int> goodCards = new List<int>(GameDataMng.GameInfo.ZhaoMuGoodCards.Values);

        string spritePath1 = "shili_txt";
        string spritePath2 = "baili_txt";
        string spritePath3 = "wanli_txt";

        string str1 = GameDataMng.GameInfo.ZhaomuDesc["Desc1"];
        string str2 = GameDataMng.GameInfo.ZhaomuDesc["Desc2"];
        string str3 = GameDataMng.GameInfo.ZhaomuDesc["Desc3"];

        // ZhaoMuShow is indexed from 0 to 2 below, with one entry per tier.
        MyDebug.Assert(GameDataMng.GameInfo.ZhaoMuShow != null);

        #region 第一个招募

        int baseItemNum;
        // TryGetValue leaves baseItemNum at 0 when the user holds none of item 110, and
        // SetLeftBtnText then grays the button.
        GameDataMng.UserInfo.userItem.TryGetValue(110, out baseItemNum);
        OneItemInfo oneItemInfo1;
        GameDataMng.GameInfo.Item.TryGetValue(110, out oneItemInfo1);
        List<int> baseCards = new List<int>(GameDataMng.GameInfo.ZhaoMuShow[0].Values);

        _baseRecruitNum = CalculateRecruitNum(_baseCost);

        _baseRecruit = ComUICtrl.CreateComponent<ZhaoMuItem>(transform, Vector3.zero);
        // The left lambda captures baseItemNum and baseCards as they are now, so the item popup
        // gets the count from list-build time. The right lambda reads _baseRecruitNum and calls
        // getGoldRecruitCost only when it is clicked.
        _baseRecruit.SetData(()=>
        {
            CombineDaoJuZhaoMu(110, baseItemNum, baseCards);
        }, () =>
        {
            BaseCombineYuanBaoZhaoMu(GameDataMng.GameInfo.ZhaomuDesc["Title1"], BaseRecruitCon, BaseRecruit,
                        _baseRecruitNum, getGoldRecruitCost(RecruitType.Base), baseCards);            
        }, 
        spritePath1,
        str1,
        GameDataMng.UserInfo.FirstPump1 == 0,
        RecruitType.Base);

        // Each tier gets its own firstGet value, from 1 to 3 in list order.
        _baseRecruit.firstGet = 1;
        // Runs after SetData, so the label and callback set here are the last ones written to the
        // left button.
        SetLeftBtnText(_baseRecruit, oneItemInfo1.Name, baseItemNum);
        _pageList.AddItem(_baseRecruit);

        #endregion

        #region 第二个

        int midItemNum;
        GameDataMng.UserInfo.userItem.TryGetValue(111, out midItemNum);
        OneItemInfo oneItemInfo2;
        GameDataMng.GameInfo.Item.TryGetValue(111, out oneItemInfo2);
        List<int> midCards = new List<int>(GameDataMng.GameInfo.ZhaoMuShow[1].Values);

        _midRecruitNum = CalculateRecruitNum(_midCost);

        _midRecruit = ComUICtrl.CreateComponent<ZhaoMuItem>(transform, Vector3.zero);
        // The middle and upper tiers set their own backgrounds, while the base tier keeps the
        // item's default.
        _midRecruit.SetBGData("baili_bg");
        _midRecruit.SetData(() =>
        {
            CombineDaoJuZhaoMu(111, midItemNum, midCards);
        }, () =>
        {
            MidCombineYuanBaoZhaoMu(GameDataMng.GameInfo.ZhaomuDesc["Title2"], MidRecruitCon, MidRecruit,
                        _midRecruitNum, getGoldRecruitCost(RecruitType.Middle), midCards, MLString.Shilianzhao1);
        }, spritePath2, str2,
        GameDataMng.UserInfo.FirstPump2 == 0,
        RecruitType.Middle);
        
        _midRecruit.firstGet = 2;
        SetLeftBtnText(_midRecruit, oneItemInfo2.Name, midItemNum);
        _pageList.AddItem(_midRecruit);

        #endregion

        #region 第三个

        int upperItemNum;
        GameDataMng.UserInfo.userItem.TryGetValue(112, out upperItemNum);
        OneItemInfo oneItemInfo3;
        GameDataMng.GameInfo.Item.TryGetValue(112, out oneItemInfo3);
        List<int> upperCards = new List<int>(GameDataMng.GameInfo.ZhaoMuShow[2].Values);

        _upperRecruitNum = CalculateRecruitNum(_upperCost);

        _upperRecruit = ComUICtrl.CreateComponent<ZhaoMuItem>(transform, Vector3.zero);
        _upperRecruit.SetBGData("wanli_bg");
        _upperRecruit.SetData(() =>
        {
            CombineDaoJuZhaoMu(112, upperItemNum, upperCards);
        }, () =>
        {
            UpperCombineYuanBaoZhaoMu(GameDataMng.GameInfo.ZhaomuDesc["Title3"], UpperRecruitCon, UpperRecruit,
                _upperRecruitNum, getGoldRecruitCost(RecruitType.Upper), upperCards,MLString.Shilianzhao2);
        },
        spritePath3, str3,
        GameDataMng.UserInfo.FirstPump3 == 0,
        RecruitType.Upper);

        _upperRecruit.firstGet = 3;
        SetLeftBtnText(_upperRecruit, oneItemInfo3.Name, upperItemNum);
        _pageList.AddItem(_upperRecruit);
        
        #endregion
        
        #region 敬请期待

        // Divider row: a container holding a fixed-size bar sprite and a centered text, added
        // between the tiers and the card nodes.
        GameObject list = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;

        Goblin bg = Goblin.CreateSimple(list.transform, new Vector3(0, 0, -5f), "CommonBg/tiaotiao_bg",
            new Rect(0, 0, 640, 51));


        bg.transform.localPosition = new Vector3(0, 0, -5f);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 0, -5), "Title_CardListName", MLString.CHOUKA_METHOD_MABEY_ZHAOMUWUJIANG,
            Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,100f,0f ,true);

        _pageList.AddItem(list);

        #endregion

        #region 招募武将列表
        
        // One node per good card, each showing the card at its max level. The head button is
        // disabled, so the rows only display the card.
        for (int i = 0; i < goodCards.Count; i++)
        {
            WuJiangNodeBase wuJiangNode = ComUICtrl.CreateComponent<WuJiangNodeBase>(transform, new Vector3(0, 250f, 0));
            OneCardInfo oneCardInfo = GameInfoHelp.GetMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[goodCards[i]]);
            wuJiangNode.Init(oneCardInfo);
            wuJiangNode.HeadBtnEnabled = false;
            _pageList.AddItem(wuJiangNode);
        }

        #endregion
    }

    /// <summary>
    /// Opens the currency popup for the base tier. It counts the draw as free when the right button
    /// shows the free tag that Update writes. The tip is then added to ZhaoMuBasePanel's
    /// background, even when CombineYuanBaoZhaoMu returned early for low balance.
    /// </summary>
    private void BaseCombineYuanBaoZhaoMu(string title, System.Action continus, System.Action single, int num, int cost, List<int> cards)
    {
        CombineYuanBaoZhaoMu(title, continus, single, num, cost, _baseRecruit.RightBtn.Text.Equals(MLString.CHOUKA_METHOD_FREERECRUIT_TAG), cards, RecruitType.Base);
        
        ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0, 50.24f, -5), "Tip", MLString.ZhaoMu_Tip,
            Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,100f,0f ,true);
    }

    /// <summary>
    /// After opening the popup, this picks the tip by FirstBaiLiTen. With 1 it shows the generic
    /// tip. With 0 it splits biaoti into pieces and draws the middle piece scaled up in magenta,
    /// with cut points and positions chosen by language. Any other value adds no tip.
    /// </summary>
    private void MidCombineYuanBaoZhaoMu(string title, System.Action continus, System.Action single, int num, int cost, List<int> cards, string biaoti)
    {
        CombineYuanBaoZhaoMu(title, continus, single, num, cost, _midRecruit.RightBtn.Text.Equals(MLString.CHOUKA_METHOD_FREERECRUIT_TAG), cards, RecruitType.Middle);

        if (GameDataMng.UserInfo.FirstBaiLiTen == 1)
        {
            biaoti = MLString.ZhaoMu_Tip;

            ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0, 50.24f, -5), "Tip", biaoti,
                Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,100f,0f ,true);
        }

        if (GameDataMng.UserInfo.FirstBaiLiTen == 0)
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                // The English cut takes characters 0-12, 13-24 and 25-46. biaoti must therefore be
                // at least 47 characters long, or Substring throws ArgumentOutOfRangeException.
                ss = biaoti.Substring(0, 13);
                ss1 = biaoti.Substring(13, 12);
                ss2 = biaoti.Substring(25, 22);

                ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(-16.6995f, 50.24f, -5), "Tip", ss,
                    Color.white, FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
                ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(17.4286f, 50.24f, -5), "Tip", ss1,
                        Color.magenta, FontSize.SML,
                        SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true)
                    .transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(-1.7315f, 43.097f, -5), "Tip", ss2,
                    Color.white, FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            }
            else if (GameConfig.Language == LanguageType.KR)
            {
                // The Korean cut takes characters 0-17, 18-23 and 24-35, which needs at least 36
                // characters.
                ss = biaoti.Substring(0, 18);
                ss1 = biaoti.Substring(18, 6);
                ss2 = biaoti.Substring(24, 12);

                ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(-0.07167f, 50.24f, -5), "Tip", ss,
                    Color.white, FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
                ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(-24.82036f, 41.942f, -5), "Tip", ss1,
                    Color.magenta, FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true)
                    .transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(11.52175f, 41.942f, -5), "Tip", ss2,
                    Color.white, FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            }

            else
            {
                // The default cut draws the first 7 characters in white and highlights characters
                // 7-10 to their right, which needs at least 11 characters. Here ss is the
                // highlighted piece and ss1 the lead, the reverse of the other branches.
                ss = biaoti.Substring(7, 4);
                ss1 = biaoti.Substring(0, 7);

                ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(-8.9426f, 50.24f, -5), "Tip", ss1,
                    Color.white, FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
                SpriteText highlight = ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(17.8764f, 50.6124f, -5), "Tip", ss,
                        Color.white, FontSize.SML,
                        SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
                // The magenta is applied to the renderer's material after creation, while the text
                // itself is created white.
                highlight.renderer.material.color = Color.magenta;
                highlight.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
        }
    }

    /// <summary>
    /// After opening the popup, this shows a tip chosen from WanLiZhaoMuSong4Xing. Above 0, the tip
    /// formats WanliZhaomuSong4Xing with the value. At exactly 0, it formats WanliZhaomuBide4Xing.
    /// A negative value falls back to the generic tip.
    /// </summary>
    private void UpperCombineYuanBaoZhaoMu(string title, System.Action continus, System.Action single, int num, int cost, List<int> cards, string biaoti)
    {
        CombineYuanBaoZhaoMu(title, continus, single, num, cost, _upperRecruit.RightBtn.Text.Equals(MLString.CHOUKA_METHOD_FREERECRUIT_TAG), cards, RecruitType.Upper);

        if (GameDataMng.UserInfo.WanLiZhaoMuSong4Xing > 0)
        {
            SpriteText tip2 = ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0, 50.24f, -5), "WanLiZhaoMuSong4Xing", 
                string.Format(MLString.WanliZhaomuSong4Xing,GameDataMng.UserInfo.WanLiZhaoMuSong4Xing), Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            
            tip2.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }
        else if (GameDataMng.UserInfo.WanLiZhaoMuSong4Xing == 0)
        {
            SpriteText tip2 = ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0, 50.24f, -5), "WanLiZhaoMuSong4Xing",
                string.Format(MLString.WanliZhaomuBide4Xing, GameDataMng.UserInfo.WanLiZhaoMuSong4Xing), Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

            tip2.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }
        else
        {
            biaoti = MLString.ZhaoMu_Tip;

            ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0, 50.24f, -5), "Tip", biaoti,
                Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,100f,0f ,true);
        }


    }

    /// <summary>
    /// Shared popup opener for the three currency draws. If the draw is not free and YuanBao is
    /// below the single cost, it offers recharge and opens nothing. Otherwise the popup's bulk
    /// action is labeled with num and the total num*cost; for example, 10 draws at 300 shows 3000.
    /// The single action is labeled either as free or with the cost.
    /// </summary>
    private void CombineYuanBaoZhaoMu(string title, System.Action continus, System.Action single, int num, int cost, bool free, List<int> cards, RecruitType type = RecruitType.Base)
    {       
        // A free draw skips the balance check, even with zero YuanBao.
        if (GameDataMng.UserInfo.YuanBao < cost && !free)
        {
            ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, () =>
            {
                MainMenuMeths.CreateRechargePanel(true, PageFromType.Nothing);
            });
            return;
        }

        string singleText;
        ZhaoMuYuanBaoPanel zhaoMu = MyPanelBase.CreatePanel<ZhaoMuYuanBaoPanel>(transform, new Vector3(0, 0, -500));

        if (free)
            singleText = MLString.CHOUKA_METHOD_FREERECRUIT_TAG;
        else
            singleText = string.Format(MLString.CHOUKA_METHOD_BUTTON_NAME2, cost);

        zhaoMu.SetData(title,
            continus, string.Format(MLString.CHOUKA_METHOD_BUTTON_NAME3,num,num*cost), single, singleText, free, num, type);
        zhaoMu.Cards = cards;
    }

    /// <summary>
    /// Opens the item-draw popup with the item id, the held count captured in SetListInfo and the
    /// tier's showcase cards. It then adds the generic tip to ZhaoMuBasePanel's background.
    /// </summary>
    private void CombineDaoJuZhaoMu(int daoJuID, int itemNum, List<int> cards)
    {
        ZhaoMuItemPanel zhaoMuItem = MyPanelBase.CreatePanel<ZhaoMuItemPanel>(transform, new Vector3(0, 0, -500));       
        zhaoMuItem.daoJuID = daoJuID;
        zhaoMuItem.itemNum = itemNum;
        zhaoMuItem.Cards = cards;

        ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0, 50.24f, -5), "Tip", MLString.ZhaoMu_Tip,
            Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        Debug.Log("aaaaaaaaa:" + GameDataMng.UserInfo.FirstBaiLiTen);
    }

    /// <summary>
    /// Adds the marquee row at the top of the list and requests recent messages from the server.
    /// The reply fills MessageList with the Values of the Message dictionary, in that dictionary's
    /// enumeration order. Until the reply arrives, nothing here sets a list on the marquee.
    /// </summary>
    private void SetTextScrollNode()
    {
        UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin bg = Goblin.Create(container.transform, "ZhaoMuUI/txtbg", new Vector3(0, 0, -1), gbd_ZhaoMu.Kuang);
        _marqueeEffect = ComUICtrl.CreateComponent<ZhaoMuMarqueeEffect>(bg.transform, new Vector3(0, 0, -1));
        _pageList.AddItem(container);
        
        new WebRequest("pumpingCard", "getRecruitMsg", (msg) =>
        {
            _marqueeEffect.MessageList = new List<string>(GameDataMng.JsonToObject<Dictionary<int, string>>(msg["Message"]).Values);
        });
    }


    /// <summary>
    /// 新手引导 - 士练招
    /// </summary>
    private void GuideRecruit()
    {
        // This guide draw leaves _houseType and _recruitNum as they are, and RecruitCardCallBack
        // reads both; they start at 1 and 1.
        WebRequestHelper.NewGuideZhaoMu(RecruitCardCallBack);
    }


    /// <summary>
    /// Single base draw, checked against the live owned-card count. With the timer expired, a free
    /// request goes out directly while quota remains. If the quota is used up, the user must first
    /// confirm the price. With the timer running, the user confirms the price, or is offered a
    /// recharge if YuanBao is too low.
    /// </summary>
    private void BaseRecruit()
    {
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(gameObject);
            return;
        }
        // These are set before any request, so RecruitCardCallBack labels the animation with this
        // tier and treats it as a single draw.
        _houseType = 1;
        _recruitNum = 1;

        int cost = getGoldRecruitCost(RecruitType.Base);
        if ((int) GameDataMng.UserInfo.PIntimacyCTime <= 0)
        {
            if (GameDataMng.UserInfo.PIntimacyNum >= GameDataMng.GameInfo.PumpingMaxNum)
            {
				ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING, () =>
                {
                    WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree,
                        WebRequestHelper.ZhaomuType.Shilitiaoyi, RecruitCardCallBack);
                });
            }
            else
            {
                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Shilitiaoyi,
                    RecruitCardCallBack);
            }
        }
        else
        {
            if (GameDataMng.UserInfo.YuanBao < cost)
            {
			    ComUICtrl.CreateDialog(gameObject, MLString.ERRORTIPS_CHOUKA_REWARD + MLString.SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO, MLString.GOU_MAI, () =>
				    {
					    MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
				    });
            }
            else
            {
				ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING,() =>
				    WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree,WebRequestHelper.ZhaomuType.Shilitiaoyi, RecruitCardCallBack));
            }
        }
    }

    /// <summary>
    /// Single middle draw. It follows BaseRecruit but has no daily quota, so an expired
    /// PYuanBao50CTime always sends a free request without a confirmation dialog.
    /// </summary>
    private void MidRecruit()
    {
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(gameObject);
            return;
        }
        _houseType = 2;
        _recruitNum = 1;
        int cost = getGoldRecruitCost(RecruitType.Middle);
        if ((int) GameDataMng.UserInfo.PYuanBao50CTime <= 0)
        {
            // An expired timer is a free draw, as Update labels it.
            WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Bailitiaoyi, RecruitCardCallBack);
        }
        else
        {
            if (GameDataMng.UserInfo.YuanBao < cost)
            {
			    ComUICtrl.CreateDialog(gameObject, MLString.ERRORTIPS_CHOUKA_REWARD + MLString.SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO, MLString.GOU_MAI, () =>
				    {
					    MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
				    });
            }
            else
            {
				ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING,
				    () => WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree,WebRequestHelper.ZhaomuType.Bailitiaoyi,RecruitCardCallBack));
            }
        }
    }

    /// <summary>
    /// Single upper draw, the same as MidRecruit but using PYuanBao200CTime as its timer and
    /// Wanlitiaoyi as its request type.
    /// </summary>
    private void UpperRecruit()
    {
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(gameObject);
            return;
        }
        _houseType = 3;
        _recruitNum = 1;

        int cost = getGoldRecruitCost(RecruitType.Upper);
        if ((int) GameDataMng.UserInfo.PYuanBao200CTime <= 0)
        {
            WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Wanlitiaoyi, RecruitCardCallBack);
        }
        else
        {
            if (GameDataMng.UserInfo.YuanBao < cost)
            {
			    ComUICtrl.CreateDialog(gameObject, MLString.ERRORTIPS_CHOUKA_REWARD + MLString.SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO, MLString.GOU_MAI,
				    () =>
				    {
					    MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
				    });
            }
            else
            {
				ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING,
				    () => WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree,WebRequestHelper.ZhaomuType.Wanlitiaoyi,RecruitCardCallBack));
            }
        }
    }
    /// <summary>
    /// 处理招募
    /// </summary>
    private void ContinuousBase(int num, string type, int cost)
    {
        // Compares against the count cached at list-build time, not the live count. For example,
        // 45 cached plus num 10 against a limit of 50 blocks the draw.
        if (_beforeZhaoMuCardNum + num > GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(gameObject);
            return;
        }

        // The dialog quotes cost times num, for example 300 times 10 is 3000. The server request
        // is sent only after confirmation.
        ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost*num), MLString.QUE_DING, () =>
        {
            // _recruitNum is set when the bulk dialog is confirmed; each single recruit sets it
            // back to 1. RecruitCardCallBack and the canSkip flag both read it.
            _recruitNum = num;
            WebRequestHelper.LianxuZhaomu(num, type, RecruitCardCallBack);
        });
    }
    /// <summary>
    /// Each bulk handler sets _houseType before ContinuousBase runs, while _recruitNum changes only
    /// when the dialog is confirmed. The type string sent to the server is the tier number as text.
    /// </summary>
    private void BaseRecruitCon()
    {
        _houseType = 1;
        ContinuousBase(_baseRecruitNum, "1", getGoldRecruitCost(RecruitType.Base));
    }
    private void MidRecruitCon()
    {
        _houseType = 2;
        ContinuousBase(_midRecruitNum, "2", getGoldRecruitCost(RecruitType.Middle));
    }
    private void UpperRecruitCon()
    {
        _houseType = 3;
        ContinuousBase(_upperRecruitNum, "3", getGoldRecruitCost(RecruitType.Upper));
    }
    private void RecruitCardCallBack(JsonData msg)
    {
        // This reads the owned-card count cached in SetListInfo, not the live value, plus the
        // count of this recruit.
        if (_beforeZhaoMuCardNum + _recruitNum > GameDataMng.UserInfo.MaxCardNum)
        {
            string strps = MLString.CARDGROUP_MAX;
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(strps, 2.5f);
        }
        else
        {
            // The reply is parsed into RecuritRet and handed to a new animation page along with
            // _houseType. The page therefore gets the tier of whichever draw last set _houseType.
            ZhaoMuItem.RecuritRet recuritInfo = GameDataMng.JsonToObject<ZhaoMuItem.RecuritRet>(msg);
            var page = PageBase.getParentPage(gameObject).CreatePage<ZhaoMuAnimationUI>(true);
            page.recuritInfo = recuritInfo;
            page.houseType = _houseType;
            // Skipping the animation is offered only for bulk draws.
            page.canSkip = _recruitNum > 1;
        }
    }

    /// <summary>
    /// Per-draw price. During a recruit discount it comes from ZhaoMuItem.getRecruitDiscount;
    /// otherwise it is the tier's config price, and an unmatched type gives 0. CalculateRecruitNum
    /// divides by the undiscounted base prices, not by this value.
    /// </summary>
    private int getGoldRecruitCost(RecruitType type)
    {
        int cost = 0;
        if (UserInfoUtils.isRecruitDiscount())
        {
            cost = ZhaoMuItem.getRecruitDiscount(type);
        }
        else
        {
            switch (type)
            {
                case RecruitType.Base:
                    cost = _baseCost;
                    break;
                case RecruitType.Middle:
                    cost = _midCost;
                    break;
                case RecruitType.Upper:
                    cost = _upperCost;
                    break;
                default:
                    break;
            }
        }
        return cost;
    }
}
