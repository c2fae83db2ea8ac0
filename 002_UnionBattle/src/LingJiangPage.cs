/*
 * Builds a rewards screen as a horizontal scrolling row of activity tabs, where each tab opens its
 * own panel inside one shared container. BtnConfig makes one entry per activity and records that
 * activity's pending count when the entry is built. Outside the tutorial, CreateTabBtns sorts the
 * entries so tabs with a positive count come first, then runs each entry's creator. A creator adds
 * a tab and a red count badge only when its count is above -1. Clicking a tab highlights it,
 * replaces the panel container, opens the panel and usually sets _tabTip; many panels get an
 * ExtraAction that refreshes their badge. Start then opens a tab chosen by the tutorial step, by
 * EnterType, or by list position.
 */
using System;
using System.Collections.Generic;
using Assets.Project._Scripts.MainPage;
using UnityEngine;

internal class LingJiangPage : PageBase
{
    /// <summary>
    /// Holds the panel now on screen. CreateTabPanelsRoot destroys and replaces it on every tab
    /// click, so only one activity panel exists under this page.
    /// </summary>
    private GameObject _tabPanelsRoot;
    /// <summary>
    /// Caption on the tab bar. Most callbacks overwrite it, and several panels receive it so they
    /// can write their own text or timer into it.
    /// </summary>
    private SpriteText _tabTip;
    /// <summary>
    /// Keyed by novice task type. A value of -1 makes GetMianFeiWuJiangNum skip that task. While it
    /// is null, the free-generals tab is not created.
    /// </summary>
    private Dictionary<int, int> _mianFeiWuJiangConfig;
    /// <summary>
    /// Passed unchanged to NoviceRewardPage.IsOldPlayer when the free-generals tab opens that page.
    /// </summary>
    private int _isOldPlayer;
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Tabs in creation order. Each tab's position is captured when it is created, and SetBtnState,
    /// Start and the guide methods look tabs up by that position.
    /// </summary>
    private UIScrollList _btnList;

    #region 所有活动Button
    private List<FuncCombition> _btnConfig;
    private List<FuncCombition> BtnConfig
    {
        get
        {
            // Built once, on first access. Each FuncCombition constructor calls its count function
            // right away, so ClickNum is a snapshot from this moment and later count changes do
            // not reorder the tabs.
            if (_btnConfig == null)
            {
                _btnConfig = new List<FuncCombition>();
                // Level records insertion order for tie-breaking in the sort. The fourteen fixed
                // entries get levels 0 to 13, and exchange activities continue from 14 upward.
                int level = 0;
                _btnConfig.Add(new FuncCombition(UnionRewardPage.CheckClickNum, CreateUnionRewardBtn, level++));
                _btnConfig.Add(new FuncCombition(LevelAwardPanel.CheckClickNum, CreateMianFeiYuanBaoBtn, level++));
                _btnConfig.Add(new FuncCombition(MeiRiQianDaoPanel.CheckClickNum, CreateMeiRiQianDaoBtn, level++));
                _btnConfig.Add(new FuncCombition(BaoHuPanel.CheckClickNum, CreateSanGuMaoLuBtn, level++));
                _btnConfig.Add(new FuncCombition(ShouChongPage.CheckClickNum, CreateShouChongBtn, level++));
                _btnConfig.Add(new FuncCombition(VipWelfarePage.CheckClickNum, CreateVIPWelfareBtn, level++));

                _btnConfig.Add(new FuncCombition(GetMianFeiWuJiangNum, CreateMianFeiWuJiangBtn, level++));
                _btnConfig.Add(new FuncCombition(CaiShenPanel.CheckClickNum, CreateCaiShenBtn, level++));
                _btnConfig.Add(new FuncCombition(MiZhaoPanel.CheckClickNum, CreateMiZhaoBtn, level++));
                _btnConfig.Add(new FuncCombition(DanBiChongZhiPage.CheckClickNum, CreateDanBiChongZhiBtn, level++));
                _btnConfig.Add(new FuncCombition(LeiJiChongZhiPage.CheckClickNum, CreateLeiJiChongZhiBtn, level++));
                _btnConfig.Add(new FuncCombition(WordsSetActivity.CheckClickNum, CreateJiZiHuoDongBtn, level++));
                _btnConfig.Add(new FuncCombition(DestinyPanel.CheckClickNum, CreateDestinyPanelBtn, level++));
                _btnConfig.Add(new FuncCombition(MysticalShopPage.CheckClickNum, CreateMysticalShopBtn, level++));

                if (GameDataMng.UserInfo.Activity.Config.DuiHuan != null)
                {
                    foreach (var pair in GameDataMng.UserInfo.Activity.Config.DuiHuan)
                    {
                        // Each lambda captures its own copy of the pair, so every exchange tab
                        // checks and opens its own activity id.
                        var temp = pair;
                        _btnConfig.Add(new FuncCombition(() => DuiHuanPage.CheckClickNum(temp.Key), () => CreateDuiHuanBtn(temp.Key, temp.Value), level++));
                    }
                }
            }
            return _btnConfig;
        }
    }

    /// <summary>
    /// Pairs a count snapshot with the creator that may add the tab and with the entry's original
    /// position.
    /// </summary>
    private class FuncCombition
    {
        public int Level = 0;
        public Action CreateFunc=null;
        public int ClickNum;

        public FuncCombition(Func<int> checkFunc, System.Action createAction, int level)
        {
            // The count function runs once, here. The creator calls the matching check again when
            // it runs to decide whether a tab is added.
            ClickNum = checkFunc();
            CreateFunc = createAction;
            Level = level;
        }
    }
    #endregion

    private Goblin _leftArrow;
    private Goblin _rightArrow;

    private TexStateButton _sanGuMaoLuBtn;
    private TexStateButton mVIPWelfareBtn;
    private TexStateButton mFreeGoldBtn;

    private NumberSprite _mianFeiYuanBaoNum;
    private NumberSprite _mianFeiWuJiangNum;
    private NumberSprite _meiRiQianDaoNum;
    private NumberSprite _miZhaoNum;
    private NumberSprite _jiZiHuoDongNum;
    private NumberSprite _sanGuMaoLuNum;
    private NumberSprite _danBiChongZhiNum;
    private NumberSprite _leiJiChongZhiNum;
    private NumberSprite _caiShenNum;
    private NumberSprite _mysticalShopNum;
    private NumberSprite _wujiangyuanNum;
    //判断是否是在引导之中
    public bool GotoMysticalShop = false;
    /// <summary>
    /// Set through EnterType before Start runs. Outside the tutorial it selects which tab Start
    /// opens; Nothing falls back to the first tab.
    /// </summary>
    private RewardType mEnterType = RewardType.Nothing; 

    private TexStateButton wujiangyuanBtn;
    private TexStateButton meiRiQianDoaBtn;
    private TexStateButton jiZiHuoDongBtn;
    private TexStateButton mysticalShopBtn;

    /// <summary>
    /// Must be called before Start. BtnConfig snapshots GetMianFeiWuJiangNum, and
    /// CreateMianFeiWuJiangBtn adds nothing while the config is null.
    /// </summary>
    public void SetData(Dictionary<int, int> achievement, int isOldPlayer)
    {
        _mianFeiWuJiangConfig = achievement;
        this._isOldPlayer = isOldPlayer;
    }

    public RewardType EnterType 
    {
    	set { mEnterType = value;}
    }
    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateTitle2(gameObject, -200, MLString.Jiang_li, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe,
                              FontSize.TITLE);

        // CreateUIs has to run first, because it creates _btnList and _tabTip, which every tab
        // creator and callback uses.
        CreateUIs();
        CreateTabBtns();

        //可能的引导内容：跳转到签到界面
        if (GuidePage.isGuiding == true)
        {
            //连续签到任务
            if (GuidePage.CurGuideType == 2302)
            {
                // The guide step advances before the simulated click, so the free-gold panel opens
                // while the tutorial is already on its next step.
                GuidePage.NextGuideType(GuidePage.GuideType.EnterFreeGold);       //下一步，跳转到引导免费元宝界面

                //模拟点击免费元宝按钮
                if (this.mFreeGoldBtn != null)
                {
                    this.mFreeGoldBtn.ButtonCallBack();
                }
            }

            //在屏障内领取将领
            if (GuidePage.CurGuideType == 2501)
            {
                GuidePage.NextGuideType(GuidePage.GuideType.EnterCottage);       //下一步，跳转到引导免费将领界面

                //模拟点击免费将领界面
                if (this._sanGuMaoLuBtn != null)
                {
                    this._sanGuMaoLuBtn.ButtonCallBack();
                }
            }

        }
        else if (mEnterType != RewardType.Nothing)
        {
        	// Only the shop, VIP welfare and daily tabs can be requested. Any other value is
        	// logged and leaves no tab selected.
        	switch(mEnterType)
        	{
        		case RewardType.MysticalShopType:
        			if (mysticalShopBtn != null)
        			{
        				mysticalShopBtn.ButtonCallBack();
        			}
        			break;
        		case RewardType.VIPWelfareType:
        			if (mVIPWelfareBtn != null)
        			{
        				mVIPWelfareBtn.ButtonCallBack();
        			}
        			break;
        		case RewardType.MeiRiRenWu :
        			if (meiRiQianDoaBtn != null)
        			{
        				meiRiQianDoaBtn.ButtonCallBack();
        			}
        			break;
        		default :
        			MyDebug.LogError("Error EnterType of LingJiangPage" + mEnterType);
        			break;
        	}
        }
        else
        {
            //默认选择第一个
            ((HuoDongTabBtn)_btnList.GetItem(0)).TexStateButton.ButtonCallBack();
        }
    }

    /// <summary>
    /// Lays out the fixed parts of the page: the bar background with its caption, the scroll list
    /// of tabs, and two arrows at the list's ends.
    /// </summary>
    private void CreateUIs()
    {
        //按钮框
        Goblin btnBg = Goblin.CreateSimple(transform, new Vector3(0, 71.20309f, -200), "CommonBg/tiaotiao_bg");
        _tabTip = ComUICtrl.CreatText(btnBg.gameObject, new Vector3(0, 0.2986908f, -1f), "title", string.Empty, Color.white,
                                   FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, -1.5f);
        _btnList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 83.62171f, -200), "BtnList", new Vector2(133, 12));
        // Snapping makes scrolling settle on whole tabs.
        _btnList.snap = true;
        _rightArrow = Goblin.CreateSimple(_btnList.transform, new Vector3(63.53823f, 0, -10), "CommonBtnUI/jiantou_small");
        _leftArrow = Goblin.CreateSimple(_btnList.transform, new Vector3(-63.53823f, 0, -10), "CommonBtnUI/jiantou_small");
        // The left arrow reuses the right-arrow sprite turned 180 degrees so it points the other
        // way.
        _leftArrow.transform.Rotate(0, 0, 180);
        // Only the right arrow is animated. Update copies its mirrored x position onto the left
        // arrow every frame, so both move together.
        var scale = _rightArrow.gameObject.AddComponent<MoveUpDown>();
        scale.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
        scale.BeStart = true;

    }

    private void CreateTabBtns()
    {
        // The tutorial skips sorting, so tab positions follow BtnConfig's fixed order, which the
        // guide methods count on.
        if (!GuidePage.isGuiding)
        {
            BtnConfig.Sort((com1, com2) =>
            {
                // Example: A has count 0 and level 1, B has count 3 and level 5. The second branch
                // returns 1, so B sorts before A. Two positive or two non-positive entries keep
                // their level order. Levels are unique, so the result does not depend on sort
                // stability.
                if (com1.ClickNum > 0 && com2.ClickNum <= 0)
                {
                    return -1;
                }
                else if (com1.ClickNum <= 0 && com2.ClickNum > 0)
                {
                    return 1;
                }
                else
                {
                    return com1.Level - com2.Level;
                }
            });
        }

        foreach (FuncCombition f in BtnConfig)
        {
            // Each creator adds at most one tab. Entries whose activity reports -1 add nothing, so
            // tab positions can differ from levels.
            f.CreateFunc();
        }
    }

    /// <summary>
    /// Creates a tab, appends it to _btnList and returns its button. The click wrapper first
    /// highlights this tab and then runs the activity callback.
    /// </summary>
    private TexStateButton CreateOneBtn(Action btnCallback, string btnText)
    {
        var btnComp = ComUICtrl.CreateComponent<HuoDongTabBtn>(null, Vector3.zero);

        // Read before AddItem, so cnt is the position this tab will have. For example, the third
        // tab created sees Count 2, and clicking it highlights position 2.
        var cnt = _btnList.Count;
        btnComp.TexStateButton = ComUICtrl.CreateTexStateButton(btnComp.gameObject, Vector3.zero,
                                                               "CommonBtnUI/Tab",
                                                               () =>
                                                               {
                                                                   SetBtnState(cnt);
                                                                   btnCallback();
                                                               }, btnText);

        // English labels are scaled to 0.9 and spaced more tightly, presumably so longer words fit
        // the tab sprite.
        if (GameConfig.Language == LanguageType.EN)
        {
            btnComp.TexStateButton.spriteText.LocalScale = new Vector3(0.9f, 0.9f, 1f);
            btnComp.TexStateButton.spriteText.st.characterSpacing = 0.95f;
            btnComp.TexStateButton.spriteText.st1.characterSpacing = 0.95f;

        }

        _btnList.AddItem(btnComp);

        return btnComp.TexStateButton;
    }

    private void CreateVIPWelfareBtn()
    {
        // The creators share one rule: -1 hides the tab, 0 shows the tab with no badge, and a
        // positive count shows it with that number.
        var result = VipWelfarePage.CheckClickNum();
        if (result > -1)
        {
            this.mVIPWelfareBtn = this.CreateOneBtn(this.VIPWelfareBtnCallback, MLString.VIPWelfare);
            // This badge is held only in a local, so later calls cannot refresh it the way
            // ExtraAction refreshes the stored badges.
            NumberSprite mVipWelfareNumBd = null;
            this.CreateNum(this.mVIPWelfareBtn.gameObject, ref mVipWelfareNumBd, result);
        }
    }

    private void CreateUnionRewardBtn()
    {
        int result = UnionRewardPage.CheckClickNum();
        if (result > -1)
        {

            TexStateButton unionRewardBtn = this.CreateOneBtn(this.UnionRewardBtnCallback, MLString.UnionDailyReward);
            NumberSprite unionRewardBd = null;
            this.CreateNum(unionRewardBtn.gameObject, ref unionRewardBd, result);
        }
    }

    private void CreateShouChongBtn()
    {
        var result = ShouChongPage.CheckClickNum();
        if (result > -1)
        {
            var shouChongBtn = this.CreateOneBtn(this.ShouChongBtnCallback, MLString.ShouChong);
            NumberSprite sp = null;
            this.CreateNum(shouChongBtn.gameObject, ref sp, result);
        }
    }

    private void CreateMianFeiYuanBaoBtn()
    {
        var result = LevelAwardPanel.CheckClickNum();
        if (result > -1)
        {
            // The button is stored so that guide step 2302 in Start can click it.
            mFreeGoldBtn = this.CreateOneBtn(this.MianFeiYuanBaoBtnCallback, MLString.JiangLi_0);
            this.CreateNum(mFreeGoldBtn.gameObject, ref this._mianFeiYuanBaoNum, result);

        }
    }

    private void CreateMianFeiWuJiangBtn()
    {
        var result = GetMianFeiWuJiangNum();
        if (result > -1)
        {
            var btn = this.CreateOneBtn(this.MianFeiWuJiangBtnCallback, MLString.JiangLi_1);
            this.CreateNum(btn.gameObject, ref this._mianFeiWuJiangNum, GetMianFeiWuJiangNum());
        }
    }

    private void CreateDestinyPanelBtn()
    {
        var result = DestinyPanel.CheckClickNum();
        if (result > -1)
        {
            // The button is stored so that SetBtnState can recognise it and skip highlighting
            // while the level lock applies.
            wujiangyuanBtn = this.CreateOneBtn(this.JieYuanBtnCallback, MLString.WujiangYuan);
            this.CreateNum(wujiangyuanBtn.gameObject, ref this._wujiangyuanNum, result);
        }
    }

    private void CreateMeiRiQianDaoBtn()
    {
        int num=0;
        // A value of 0 selects the sign-in panel's count. Any other value selects the turntable's
        // count. MeiRiQianDaoBtnCallback branches the same way.
        if (GameDataMng.UserInfo.LoginEveryDayIsComplete == 0)
        {
            num = MeiRiQianDaoPanel.CheckClickNum();
        }
        else
        {
            num=MeiRiQianDaoTurnTablePanel.CheckClickNum();
        }
        // This creator checks for exactly -1, while the others check for above -1.
        if (num != -1)
        {
            meiRiQianDoaBtn = this.CreateOneBtn(this.MeiRiQianDaoBtnCallback, MLString.JiangLi_2);
            this.CreateNum(meiRiQianDoaBtn.gameObject, ref this._meiRiQianDaoNum, num);
        }
    }

    private void CreateCaiShenBtn()
    {
        var result = CaiShenPanel.CheckClickNum();
        if (result > -1)
        {
            var btn = this.CreateOneBtn(this.CaiShenBtnCallback, MLString.JiangLi_7);
            this.CreateNum(btn.gameObject, ref this._caiShenNum, result);
        }
    }

    private void CreateMiZhaoBtn()
    {
        var result = MiZhaoPanel.CheckClickNum();
        if (result > -1)
        {
            var btn = this.CreateOneBtn(this.MiZhaoBtnCallback, MLString.JiangLi_3);
            this.CreateNum(btn.gameObject, ref this._miZhaoNum, result);

        }

    }

    private void CreateLeiJiChongZhiBtn()
    {
        var result = LeiJiChongZhiPage.CheckClickNum();
        if (result > -1)
        {
            var btn = this.CreateOneBtn(this.LeiJiChongBtnCallback, MLString.JiangLi_6);
            this.CreateNum(btn.gameObject, ref this._leiJiChongZhiNum, result);
        }
    }

    private void CreateDanBiChongZhiBtn()
    {
        var result = DanBiChongZhiPage.CheckClickNum();
        if (result > -1)
        {
            var btn = this.CreateOneBtn(this.DanBiChongZhiBtnCallback, MLString.JiangLi_8);
            this.CreateNum(btn.gameObject, ref this._danBiChongZhiNum, result);
        }
    }

    private void CreateSanGuMaoLuBtn()
    {
        var result = BaoHuPanel.CheckClickNum();
        if (result > -1)
        {
            // The button is stored for guide step 2501 in Start and for the badge refresh in
            // SanGuMaoLuBtnCallback.
            this._sanGuMaoLuBtn = this.CreateOneBtn(this.SanGuMaoLuBtnCallback, MLString.BH_Title);
            this.CreateNum(this._sanGuMaoLuBtn.gameObject, ref this._sanGuMaoLuNum, result);
        }
    }

    /// <summary>
    /// Adds one exchange tab per configured activity, or nothing when no exchange config exists.
    /// </summary>
    private void CreateDuiHuanBtns()
    {
        if (GameDataMng.UserInfo.Activity.Config.DuiHuan == null)
        {
            return;
        }
        foreach (var pair in GameDataMng.UserInfo.Activity.Config.DuiHuan)
        {
            CreateDuiHuanBtn(pair.Key, pair.Value);
        }
    }

    private void CreateDuiHuanBtn(int activityID, DuiHuanInfo info)
    {
        var result = DuiHuanPage.CheckClickNum(activityID);
        if (result > -1)
        {
            // The tab is labelled with the activity's own name, and the click passes the id and
            // info on to DuiHuanBtnCallback.
            this.CreateOneBtn(() => this.DuiHuanBtnCallback(activityID, info), info.Name);
        }
    }

    /// <summary>
    /// Also called from Update when a word-activity flag is set. At that moment the flags are still
    /// true, so no second tab is added and only the existing tab's badge is updated or removed.
    /// </summary>
    private void CreateJiZiHuoDongBtn()
    {
        var result = WordsSetActivity.CheckClickNum();
        Debug.Log("-----------------------------------" + WordsSetActivity.FanPai_GenXin);
        if (result > -1)
        {
            if (!WordsExchangeItem.GengXin && !WordsSetActivity.FanPai_GenXin)
            {
                jiZiHuoDongBtn = this.CreateOneBtn(this.JiZiHuoDongBtnCallback, UserInfoUtils.GetNoticeInfo(71).Title);
            }
            this.CreateNum(jiZiHuoDongBtn.gameObject, ref this._jiZiHuoDongNum, result);
        }

    }

    private void CreateMysticalShopBtn()
    {
        var result = MysticalShopPage.CheckClickNum();
        if (result > -1)
        {
            mysticalShopBtn = this.CreateOneBtn(this.MysticalShopBtnCallback, MLString.ShenMiShangDian);
            this.CreateNum(mysticalShopBtn.gameObject, ref this._mysticalShopNum, result);
        }
    }

    private void VIPWelfareBtnCallback()
    {
        _tabTip.Text = MLString.VIPWelfare;
        // Each callback calls CreateTabPanelsRoot first, which throws away the previous panel
        // before the new one is made.
        base.CreatePanel<VipWelfarePage>(CreateTabPanelsRoot().transform, Vector3.zero);
    }

    private void UnionRewardBtnCallback()
    {
        _tabTip.Text = MLString.UnionDailyReward;
        base.CreatePanel<UnionRewardPage>(CreateTabPanelsRoot().transform, Vector3.zero);

    }
    private void ShouChongBtnCallback()
    {
        _tabTip.Text = MLString.ChongZhi_Reward;
        base.CreatePanel<ShouChongPage>(CreateTabPanelsRoot().transform, Vector3.zero);
    }

    private void JieYuanBtnCallback()
    {
        // Below the unlock level, this shows a tip and returns before the container is replaced.
        // SetBtnState also skips the highlight for this tab, so the current tab and panel stay in
        // place.
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.JieYuanUnlockLv)
        {
            ComUICtrl.CreatePopTip(string.Format(MLString.FUNCTION_LOCK_UNTIL_XX_LEVEL, GameDataMng.GameInfo.JieYuanUnlockLv));
            return;
        }
        //韩文特殊处理
        if (GameConfig.Language == LanguageType.KR)
        {
            _tabTip.Text = MLString.Use_Hero;
        }
        else
        {
            _tabTip.Text = MLString.TIP_DESTINY_PANEL;
        }
        base.CreatePanel<DestinyPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
    }

    private void MianFeiYuanBaoBtnCallback()
    {
        var panel = base.CreatePanel<LevelAwardPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        // The panel runs this refresh so the badge can follow claims. A count of zero or less
        // removes the stored badge, and a positive count rewrites its digits.
        panel.ExtraAction = () =>
        {
            CreateNum(null, ref _mianFeiYuanBaoNum, LevelAwardPanel.CheckClickNum());
        };
        _tabTip.Text = MLString.JiangLi_LingJiang_Tip;
    }

    private void MianFeiWuJiangBtnCallback()
    {

        // A TaskNovice value of 1 opens the general-selection page. Any other value opens the
        // condition page, which receives the task-type config.
        if (GameDataMng.UserInfo.TaskNovice == 1)
        {
            var panel = base.CreatePanel<NoviceRewardPage>(CreateTabPanelsRoot().transform, Vector3.zero);
            panel.IsOldPlayer = _isOldPlayer;
            _tabTip.Text = MLString.QING_XUAN_ZE_WU_JIANG;
        }
        else
        {
            var panel = base.CreatePanel<Assets.Project._Scripts.MainPage.QingBao.NoviceTask.NoviceConditionPage>(CreateTabPanelsRoot().transform, Vector3.zero);
            panel.SetData(_mianFeiWuJiangConfig);
            _tabTip.Text = MLString.DaCheng_HuoDe_WuJiang;
        }



    }
    /// <summary>
    /// Returns -1, which hides the tab, when no config is set or the current round has no novice
    /// info. Otherwise it counts tasks whose type is missing from the config or mapped to a value
    /// other than -1. Example: tasks of types 1, 2 and 3 with config {1:-1, 2:5} skip type 1 and
    /// count types 2 and 3, giving 2.
    /// </summary>
    private int GetMianFeiWuJiangNum()
    {
        if (_mianFeiWuJiangConfig == null)
        {
            return -1;
        }
        NoviceInfo noviceInfo;
        if (GameDataMng.GameInfo.TaskNovice.TryGetValue(GameDataMng.UserInfo.NoviceRound, out noviceInfo))
        {
            int count = 0;
            foreach (var pair in noviceInfo.Novice)
            {
                try
                {
                    // The dictionary indexer throws for an unknown type. The catch below lets that
                    // task fall through and be counted.
                    if (_mianFeiWuJiangConfig[pair.Value.Type] == -1)
                    {
                        continue;
                    }
                }
                catch (KeyNotFoundException)
                {
                    //_mianFeiWuJiangConfig中没有这个任务类型
                    //自己会创建统一奖励 继续增加count
                }
                ++count;
            }
            // A zero count becomes 1, so a round that exists yields a badge of at least 1.
            return count == 0 ? 1 : count;
        }
        return -1;
    }

    private void MeiRiQianDaoBtnCallback()
    {
        MyDebug.LogError("GameDataMng.UserInfo.LoginEveryDayIsComplete++++" + GameDataMng.UserInfo.LoginEveryDayIsComplete);
        if (GameDataMng.UserInfo.LoginEveryDayIsComplete == 0)
        {
            MeiRiQianDaoPanel qiandaopanel = base.CreatePanel<MeiRiQianDaoPanel>(CreateTabPanelsRoot().transform, Vector3.zero);//签到
            qiandaopanel.SetData(() =>
            {
                // Either panel's callback sets the count to 0, which removes the daily badge.
                CreateNum(null, ref _meiRiQianDaoNum, 0);
            });
        }
        else
        {
            MeiRiQianDaoTurnTablePanel turntablepanel = base.CreatePanel<MeiRiQianDaoTurnTablePanel>(CreateTabPanelsRoot().transform, Vector3.zero);//签到转盘
            turntablepanel.SetData(() =>
            {
                CreateNum(null, ref _meiRiQianDaoNum, 0);
            });
        }
        _tabTip.Text = MLString.JiangLi_QianDao_Title;

    }

    //财神屋
    private void CaiShenBtnCallback()
    {
        var panel = base.CreatePanel<CaiShenPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        // This callback sets no caption itself; the panel receives the caption label to fill in.
        panel.TabTip = this._tabTip;
        panel.ExtraAction = () =>
        {
            CreateNum(null, ref _caiShenNum, CaiShenPanel.CheckClickNum());
        };
    }

    private void MiZhaoBtnCallback()
    {
        var panel = base.CreatePanel<MiZhaoPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        // The caption label is given to the panel as its timer display.
        panel.MiZhaoTimer = this._tabTip;
        panel.ExtraAction = () =>
        {
            CreateNum(null, ref _miZhaoNum, MiZhaoPanel.CheckClickNum());
        };
    }

    private void SanGuMaoLuBtnCallback()
    {
        var panel = base.CreatePanel<BaoHuPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        panel.TabTip = _tabTip;
        panel.ExtraAction = () =>
        {
            int num = BaoHuPanel.CheckClickNum();
            // Unlike the other refreshes, this one passes the tab as parent, so a badge can be
            // created under it if none exists yet.
            CreateNum(this._sanGuMaoLuBtn.gameObject, ref _sanGuMaoLuNum, num);
        };
    }
    private void DuiHuanBtnCallback(int activityID, DuiHuanInfo duiHuanInfo)
    {
        // With null info no panel opens. The tab has already been highlighted by the click
        // wrapper, and the previous panel stays.
        if (duiHuanInfo != null)
        {
            var panel = base.CreatePanel<DuiHuanPage>(CreateTabPanelsRoot().transform, Vector3.zero);
            panel.configs = duiHuanInfo.DuiHuan;
            panel.tabTip = this._tabTip;
            panel.ID = activityID;
        }
    }

    private void JiZiHuoDongBtnCallback()
    {
        var panel = base.CreatePanel<WordsSetActivity>(CreateTabPanelsRoot().transform, Vector3.zero);
        panel.Timer = _tabTip;
    }

    private void MysticalShopBtnCallback()
    {
        // Uses the same RefineUnlockLv gate that SetBtnState checks before highlighting this tab.
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv)
        {
            ComUICtrl.CreatePopTip(MLString.ShenMiShangDian_DengJiBuZu);
            return;
        }
        base.CreatePanel<MysticalShopPage>(CreateTabPanelsRoot().transform, Vector3.zero);
        _tabTip.Text = MLString.ShenMiShangDian;
    }

    private void LeiJiChongBtnCallback()
    {
        var panel = base.CreatePanel<LeiJiChongZhiPage>(CreateTabPanelsRoot().transform, Vector3.zero);
        panel.TabTip = this._tabTip;
        // The panel's id comes from the cumulative top-up activity config. The single top-up
        // callback below uses its own config entry the same way.
        panel.ID = GameDataMng.UserInfo.Activity.Config.LeijiChongzhi.ID;
        panel.ExtraAction = () =>
        {
            int num=LeiJiChongZhiPage.CheckClickNum();
            CreateNum(null,ref _leiJiChongZhiNum,num);
        };
    }

    private void DanBiChongZhiBtnCallback()
    {
        var panel = base.CreatePanel<DanBiChongZhiPage>(CreateTabPanelsRoot().transform, Vector3.zero);
        panel.tabTip = this._tabTip;
        panel.ID = GameDataMng.UserInfo.Activity.Config.DanbiChongzhi.ID;
        panel.ExtraAction = () =>
        {
            int num=DanBiChongZhiPage.CheckClickNum();
            this.CreateNum(null,ref _danBiChongZhiNum,num);
        };
    }

    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame, so the old and new containers both
    /// exist briefly within the same frame.
    /// </summary>
    private GameObject CreateTabPanelsRoot()
    {
        if (_tabPanelsRoot != null)
        {
            UnityEngine.Object.Destroy(_tabPanelsRoot);
        }
        return _tabPanelsRoot = ComUICtrl.CreateObj(gameObject, Vector3.zero, "TabPanelsRoot");
    }
    private void SetBtnState(int tabIndex)
    {
        // A locked shop or destiny tab returns here, leaving the previous highlight unchanged. An
        // index at or past Count skips this check and highlights nothing.
        if (tabIndex < _btnList.Count)
        {
            var target = ((HuoDongTabBtn)_btnList.GetItem(tabIndex)).TexStateButton;
            if ((target == mysticalShopBtn && GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv) ||
                (target == wujiangyuanBtn && GameDataMng.UserInfo.Level < GameDataMng.GameInfo.JieYuanUnlockLv))
            {
                return;
            }
        }

        for (int timer = 0; timer < _btnList.Count; ++timer)
        {
            var tabBtn = ((HuoDongTabBtn)_btnList.GetItem(timer)).TexStateButton;
            if (tabBtn != null)
            {
                // State 2 marks the selected tab and state 1 the rest. Example: tabIndex 1 with
                // three tabs gives states 1, 2, 1.
                tabBtn.SetButtonState((timer == tabIndex ? 2 : 1));
                // Scrolling to the selected tab is skipped during the tutorial. It is called once
                // for each non-null button.
                if (!GuidePage.isGuiding)
                    _btnList.ScrollToItem(tabIndex);
            }
            else
            {
                MyDebug.LogError(string.Format("Button {0} is null!", timer));
            }
        }
    }

    /// <summary>
    /// 按钮右上角的小红点
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="numSprite"></param>
    /// <param name="num"></param>
    private void CreateNum(GameObject parent, ref NumberSprite numSprite, int num = 1)
    {
        // Zero or negative counts remove the badge. Unity's null comparison treats the destroyed
        // badge as null once the frame ends, so a later positive count creates a fresh one.
        if(num>0)
        {
            if(numSprite==null)
            {
                numSprite = ComUICtrl.CreateNumSprite(parent, new Vector3(9.449612f, 5.558685f, -5), "ImageNum/PinkNum", 19, NumberSprite.Align.Center);
                numSprite.transform.localScale = new Vector3(0.7f,0.7f,1f);
                numSprite.SetNumber(num.ToString());
            }
            numSprite.SetNumber(num.ToString());
            // Every positive call also adds a ring sprite under the badge, one frame unit in front
            // of it.
            var spriteNum=Goblin.CreateSimple(numSprite.transform,Vector3.forward,"MainPageInfo/quan_0");
            // The badge is scaled by 0.7, so a ring scaled by 0.7/0.49 (about 1.43) ends up at 0.7
            // × 1.43, about 1.0, relative to the badge's parent.
            spriteNum.transform.localScale=new Vector3(0.7f/0.49f,0.7f/0.49f,1f);
            numSprite.SetShader("myShader/White");
        }
        else if(numSprite!=null)
        {
              UnityEngine.Object.Destroy(numSprite.gameObject);
        }

    }

    /// <summary>
    /// 箭头动画
    /// </summary>
    protected override void Update()
    {
        base.Update();

        // Both flags are cleared after the refresh, so the word-activity badge is rebuilt only
        // once per change.
        if (WordsExchangeItem.GengXin || WordsSetActivity.FanPai_GenXin)
        {
            CreateJiZiHuoDongBtn();
            WordsExchangeItem.GengXin = false;
            WordsSetActivity.FanPai_GenXin = false;
        }

        //红点箭头动画
        if (_leftArrow != null && _rightArrow != null)
        {
            // Negating x mirrors the moving right arrow onto the left side.
            var temp = _rightArrow.transform.localPosition;
            temp.x = -temp.x;
            _leftArrow.transform.localPosition = temp;
        }
    }

    /// <summary>
    /// 引导前往每日签到按钮点击
    /// </summary>
    public void GuideToDailySignPanel()
    {
        if (GuidePage.isGuiding)
        {
            //引导的时候把每日签到之前的联盟奖励、免费元宝按钮数量相加
            int num = 0;
            // Each activity that would have a tab at or above -1 adds one position ahead of the
            // daily sign-in tab.
            if (UnionRewardPage.CheckClickNum() > -1)
                num = num + 1;
            if (LevelAwardPanel.CheckClickNum() > -1)
                num = num + 1;
            // The index counts only the tabs that come before daily sign-in in the unsorted order.
            // It depends on the tutorial skipping the sort. A null item ends the
            // step without a guide.
            var itemTabBtn = ((HuoDongTabBtn)_btnList.GetItem(num));
            if (null == itemTabBtn)
            {
                return;
            }
            // When the guide proceeds, this clicks the tab found above, which highlights it and
            // opens its panel through the wrapper from CreateOneBtn.
            GuidePage.CheckGuide(null, GuidePage.GuideType.GoDailySign, itemTabBtn.TexStateButton.Btn, () =>
            {
                itemTabBtn.TexStateButton.ButtonCallBack();
            });
        }
    }

    /// <summary>
    /// 引导领取免费将领按钮点击
    /// </summary>
    public void GuideToFreeGeneralPanel()
    {
        if (GuidePage.isGuiding)
        {
            //引导的时候把免费将领之前的按钮数量相加
            int num = 0;
            // Each count above -1 here means that activity's tab exists and sits ahead of the
            // free-generals tab.
            if (ShouChongPage.CheckClickNum() > -1)
                num = num + 1;
            if (LevelAwardPanel.CheckClickNum() > -1)
                num = num + 1;
            if (MeiRiQianDaoPanel.CheckClickNum() > -1)
                num = num + 1;
            if (BaoHuPanel.CheckClickNum() > -1)
                num = num + 1;
            // This counts the first-charge and level-award tabs, plus sign-in and the protection tab.
            // It assumes the union-reward, top-up and VIP tabs are not created during the
            // tutorial, because shops are listed after free generals.
            var itemTabBtn = ((HuoDongTabBtn)_btnList.GetItem(num));
            if (null == itemTabBtn)
            {
                return;
            }
            GuidePage.CheckGuide(null, GuidePage.GuideType.ClickFreeGeneral, itemTabBtn.TexStateButton.Btn, () =>
            {
                itemTabBtn.TexStateButton.ButtonCallBack();
            });
        }
    }
    /// <summary>
    /// Counts activities that have something to claim: one for an existing novice round, plus one
    /// for each listed activity whose count is above 0. Destiny and exchange activities are not
    /// checked. Example: a novice round exists, first charge reports 2, and all others report 0,
    /// which gives 2.
    /// </summary>
    public static int getRewardItemNum()
    {
        int btnNum = 0;
        if (GameDataMng.GameInfo.TaskNovice.ContainsKey(GameDataMng.UserInfo.NoviceRound))
            btnNum = btnNum + 1;
        if (ShouChongPage.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (LevelAwardPanel.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (MeiRiQianDaoPanel.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (CaiShenPanel.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (MiZhaoPanel.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (WordsSetActivity.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (BaoHuPanel.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (LeiJiChongZhiPage.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (DanBiChongZhiPage.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (MysticalShopPage.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (UnionRewardPage.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        if (VipWelfarePage.CheckClickNum() > 0)
            btnNum = btnNum + 1;
        return btnNum;
    }



}
