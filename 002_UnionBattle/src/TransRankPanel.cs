/*
 * Builds a union transport panel with two tabs: a list of ZiZhong reward tiers and a stage ranking
 * of unions. Start creates the header totals, the tab buttons and one scroll list, then presses
 * the tab chosen by StartPanel. Both tabs share that scroll list. The reward tab refills it with
 * TransRewardItem rows, while the rank tab puts a header frame at index 0 and the union rows
 * fetched for the selected stage after it. _transStage is shared by the stage header, the stage
 * toggle and the rank request, and the tab and stage buttons are disabled while the list moves.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class TransRankPanel : UnionPageBase
{
    /// <summary>
    /// Values double as indexes into _tabBtns, so Reward selects tab 0 and Rank selects tab 1; this
    /// order must match _tabNames.
    /// </summary>
    public enum PanelType 
    { 
        Reward, Rank 
    }

    private TexStateButton[] _tabBtns;
    /// <summary>
    /// Tab labels in button order; index 0 opens the reward list and any other index opens the rank
    /// view (see SetTabState).
    /// </summary>
    private string[] _tabNames = new string[] { MLString.UnionTransport_ZiZhong_Reward,
												MLString.UnionTransport_Rank_Reward };

    private UIScrollEffectList _unionRankList;

    private SpriteText _geRenZiZhong;
    private SpriteText _junTuanZiZhong;

    private SpriteText _myRank;

    private SpriteText _reward1;
    private SpriteText _reward2;
    private SpriteText _reward3;

    private SpriteText _stageText;
    private ImageButton _changStageBtn;

    private float _z = -200;
    /// <summary>
    /// -1 means no tab is selected yet, so the first SetTabState call is never skipped by its
    /// same-tab check.
    /// </summary>
    private int _tabIndex = -1;

    /// <summary>
    /// Selected stage, toggled between 1 and 2 by ChangeStageCallback; read from the user's union
    /// data here and again in CreateRankUIs.
    /// </summary>
    private int _transStage = GameDataMng.UserInfo.Union.TransStage;
    /// <summary>
    /// Indexed by stage; slot 0 is never shown because RefreashRankFirstItem clamps the stage to
    /// 1..2.
    /// </summary>
    private string[] _stageNames = new string[] { string.Empty, MLString.UnionTransport_Rank_Primary, MLString.UnionTransport_Rank_Senior };

    /// <summary>
    /// Must be set before Start runs, since Start presses this tab's button.
    /// </summary>
    public PanelType StartPanel = PanelType.Rank;

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.YunLiang);
    }

    public override string HelpStr
    {
        get { return MLString.UnionTransport_RankHelp; }
    }

    public override void Start()
    {
        base.Start();
        var title = Goblin.CreateSimple(transform, new Vector3(0, 85.5F, _z), "CommonBg/close_titleBg");

        _geRenZiZhong = ComUICtrl.CreatText(title.gameObject, new Vector3(-64, 0.3F, -1F), "GeRenZiZhong", string.Format(MLString.UnionTransport_ZiZhong_Individual, GameDataMng.UserInfo.Union.UnionMember.BuyZiZhong), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        _junTuanZiZhong = ComUICtrl.CreatText(title.gameObject, new Vector3(64, 0.3F, -1F), "JunTuanZiZhong", string.Format(MLString.UnionTransport_ZiZhong_Common, GameDataMng.UserInfo.Union.UnionZiZhong), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);

        #region TransRankBtns

        _tabBtns = new TexStateButton[_tabNames.Length];
        for (int i = 0; i < _tabNames.Length; i++)
        {
            // Copy of i for the lambda; capturing i itself would make every button call
            // SetTabState with the loop's final value, 2.
            int temp = i;
            // Tabs are spaced 33.176 apart: tab 0 sits at x -49.945 and tab 1 at -16.769.
            _tabBtns[i] = ComUICtrl.CreateTexStateButton(gameObject, new Vector3(-49.945F + 33.176F*i, 74F, _z), "CommonBtnUI/Tab", () => SetTabState(temp), _tabNames[i]);
            if (GameConfig.Language == LanguageType.EN)
            {
                _tabBtns[i].spriteText.transform.localScale = new Vector3(0.85f, 0.85f, 1);
            }
        }

        float x = 60;
        if(GameConfig.Language == LanguageType.KR)
        {
            x = 67.81212f;
        }

        ComUICtrl.CreatText(gameObject, new Vector3(x, 74, _z), "ShuaXinTip", ComUICtrl.ColorTransform(255, 216, 36) + MLString.UnionTransport_Rank_Time
        , Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);

        Goblin.CreateSimple(transform, new Vector3(0, 66.58987F, _z), "CommonBtnUI/bg_xian");

        #endregion

        _unionRankList = CreateScrollEffectList<UIScrollEffectList>(67f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "UnionList", 405f, true, 1.2f);
        _unionRankList.snap = true;
        _unionRankList.minSnapDuration = 0.5f;
        // The buttons are disabled while the list moves and re-enabled by CheckBtnEnable when it
        // stops.
        _unionRankList.MoveStartDelegate = BtnDisabled;
        _unionRankList.MoveEndDelegate = CheckBtnEnable;

        // Runs the same callback as a tap, so SetTabState fills the list for the starting tab.
        _tabBtns[(int)StartPanel].ButtonCallBack();
    }

    private void SetTabState(int tabIndex)
    {
        // Tapping the active tab does nothing; GetStageInfo also sets _tabIndex to 1, so the rank
        // tab counts as active after a stage change.
        if (_tabIndex == tabIndex)
            return;
        _tabIndex = tabIndex;

        foreach (var btn in _tabBtns)
            btn.SetButtonState((int)StateButton.BUTTON_STATE.NORMAL);

        _tabBtns[tabIndex].SetButtonState((int)StateButton.BUTTON_STATE.HIGHLIGHT);

        // Tab 0 shows reward tiers; the rank tab always rebuilds its header frame.
        if (tabIndex == 0)
        {
            GetZiZhongInfo();
        }
        else
        {
            GetStageInfo(_transStage, true);
        }

    }

    private void GetZiZhongInfo()
    {
        ResetZiZhongItems();
    }

    private void ResetZiZhongItems()
    {
        _unionRankList.ClearList(true);
        // Each key of ZiZhongReward becomes one row, in the dictionary's enumeration order; rows
        // already in the list are reused and new ones are added as needed.
        var items = new List<int>(GameDataMng.GameInfo.YunLiang.ZiZhongReward.Keys);
        int i = 0;
        for (int j = 0; j < items.Count; j++)
        {
            if (i >= _unionRankList.Count)
            {
                var item = ComUICtrl.CreateComponent<TransRewardItem>();
                _unionRankList.AddItem(item);
            }
            var reward = _unionRankList.GetItem(i) as TransRewardItem;
            if (reward != null)
            {
                var ConsumeAmout = items[j];
                reward.FillUIs(ConsumeAmout, GameDataMng.GameInfo.YunLiang.ZiZhongReward[ConsumeAmout]);
            }
            ++i;
        }
        // Drops rows beyond the number of keys; removing at index i shifts the next row down to i,
        // so the loop ends when Count equals i.
        while (i < _unionRankList.Count)
        {
            _unionRankList.RemoveItem(i, true, true);
        }
    }

    public void SetRewardState()
    {
        // Rows that are not TransRewardItem, such as the rank header, fail the cast and are
        // skipped.
        for (int i = 0; i < _unionRankList.Count; i++)
        {
            var reward = _unionRankList.GetItem(i) as TransRewardItem;
            if (reward != null)
            {
                reward.SetState();
            }
        }
    }

    /// <summary>
    /// Builds the rank tab's header frame and adds it as the list's only item, so it sits at index
    /// 0, which ResetRankItems keeps.
    /// </summary>
    private void CreateRankUIs()
    {
        _unionRankList.ClearList(true);

        // Re-reads the stage from user data; GetStageInfo then overwrites it with its own
        // argument.
        _transStage = GameDataMng.UserInfo.Union.TransStage;
        var frame = ComUICtrl.CreateComponent<UIListItemContainer>();

        var verOffset = -28F;
        var stageBg = Goblin.CreateSimple(frame.transform, new Vector3(0, 62.5F + verOffset), "CommonBg/tiaotiao_bg");
        _stageText = ComUICtrl.CreatText(stageBg.gameObject, new Vector3(0, 0,-1), "GroupText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        _changStageBtn = ComUICtrl.CreateImageButton(stageBg.gameObject, new Vector3(58.5F, 0, -1), "TiaoZhan/jiantou", ChangeStageCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);

        Rect pemCoord = new Rect(0f,0f,256f,190f);
        Vector3 pscale = new Vector3(1f, 1f, 1f);

        // HD art has twice the pixel size, so the 512x380 rect at 0.5 scale matches the 256x190
        // rect at full scale.
        if (GameConfig.IsHdVer)
        {
            pemCoord = new Rect(0f, 0f, 512f, 380F);
            pscale = new Vector3(0.5f, 0.5f, 1f);
        }

        var pem = Goblin.CreateSimple(frame.transform, new Vector3(0, 0, -1), "Cards/yuji", pemCoord, GBE_Anchor.LowerCenter);

        pem.transform.localPosition = new Vector3(-36, 28F + verOffset, -1);
        pem.transform.localScale =pscale;

        Goblin.CreateSimple(frame.transform, new Vector3(0, 28F + verOffset, -2), "CommonBtnUI/bg_xian");
        _myRank = ComUICtrl.CreatText(frame.gameObject, new Vector3(32, 53.5F + verOffset, 0F), "MyRank", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

        var goblinTexBG = Goblin.CreateSimple(frame.transform, gbd_comm.TextBackRight, new Rect(0, 0, 400, 100), "TextBg", GBE_Anchor.MiddleCenter);
        goblinTexBG.transform.localPosition = new Vector3(25f, 38.8F + verOffset, 0f);
        
        goblinTexBG.SetCellColor(new Color(1f, 1f, 1f, 0.235f), 0, 0);
        var vContainer = ComUICtrl.CreateObj(goblinTexBG.gameObject, new Vector3(6, 0F), "TextObj", false);

        float itemDistY = 6f;
        var RankUI = ComUICtrl.CreatText(vContainer, new Vector3(0, itemDistY, -1), "Rank1", MLString.UnionTransport_Rank_Reward1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        // Width of the widest of the three rank labels; the reward column starts 2 units past it.
        var RankMaxWidth = RankUI.boundary.x;
        RankUI = ComUICtrl.CreatText(vContainer, new Vector3(0, 0, -1), "Rank2", MLString.UnionTransport_Rank_Reward2, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        if (RankMaxWidth < RankUI.boundary.x)
            RankMaxWidth = RankUI.boundary.x;
        RankUI = ComUICtrl.CreatText(vContainer, new Vector3(0, -itemDistY, -1), "Rank3", MLString.UnionTransport_Rank_Reward3, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        if (RankMaxWidth < RankUI.boundary.x)
            RankMaxWidth = RankUI.boundary.x;

        var rewardX = RankMaxWidth + 2f;

        _reward1 = ComUICtrl.CreatText(vContainer, new Vector3(rewardX, itemDistY, -1), "Reward1", string.Format(MLString.UnionTransport_Rank_RewardFormat, 0), new Color(1f, 0.7411765f, 0.1803922f), FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        // From here RankMaxWidth is the right edge of the widest reward text.
        RankMaxWidth = rewardX + _reward1.boundary.x;
        _reward2 = ComUICtrl.CreatText(vContainer, new Vector3(rewardX, 0F, -1), "Reward2", string.Format(MLString.UnionTransport_Rank_RewardFormat, 0), new Color(1f, 0.7411765f, 0.1803922f), FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        if (RankMaxWidth < rewardX + _reward2.boundary.x)
            RankMaxWidth = rewardX + _reward2.boundary.x;
        _reward3 = ComUICtrl.CreatText(vContainer, new Vector3(rewardX, -itemDistY, -1), "Reward3", string.Format(MLString.UnionTransport_Rank_RewardFormat, 0), new Color(1f, 0.7411765f, 0.1803922f), FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        if (RankMaxWidth < rewardX + _reward3.boundary.x)
            RankMaxWidth = rewardX + _reward3.boundary.x;

        // Shifts the block left by half its width to centre it: labels 20, 24 and 22 wide give
        // rewardX 26, and rewards 10, 12 and 8 wide give a width of 38 and a shift of 19.
        vContainer.transform.localPosition -= new Vector3(RankMaxWidth / 2, 0);

        _unionRankList.AddItem(frame.gameObject);
    }

    private void RefreashRankFirstItem(string myRank)
    {
        // The name is clamped to stages 1..2 (stage 0 shows the primary name), but the reward
        // lookup below uses the raw stage.
        _stageText.Text = _stageNames[Mathf.Clamp(_transStage, 1, 2)];

        _myRank.Text = ComUICtrl.ColorTransform(171, 234, 255) + string.Format(MLString.UnionTransport_Rank_Current, myRank);
        // A KeyNotFoundException from the reward lookup, such as no entry for this stage, sets all
        // three rewards to 0.
        try
        {
            var reward = GameDataMng.GameInfo.YunLiang.StageReward[_transStage];
            _reward1.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, reward[1]);
            _reward2.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, reward[2]);
            _reward3.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, reward[3]);
        }
        catch (KeyNotFoundException)
        {
            _reward1.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, 0);
            _reward2.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, 0);
            _reward3.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, 0);
        }
    }

    private void ChangeStageCallback()
    {
        // Toggles between stage 1 and stage 2; any other value goes to 1.
        _transStage = _transStage == 1 ? 2 : 1;
        GetStageInfo(_transStage);
    }

    /// <summary>
    /// Rebuilds the header only when createNew is true; a stage toggle reuses the existing header
    /// and refreshes it and the rows.
    /// </summary>
    private void GetStageInfo(int transStage, bool createNew = false)
    {
        if (createNew)
        {
            CreateRankUIs();
        }

        _tabIndex = 1;
        // The argument expression assigns transStage to _transStage before the request is sent, so
        // the field matches the stage being requested.
        WebRequestHelper.UnionTransGetRank(msg =>
        {
            // On the response, the ZiZhong totals are refreshed, the reply is parsed into unions
            // keyed by int, and the user's union rank is found by ID.
            RefreshZiZhongInfo();
            var rankInfo =
            GameDataMng.JsonToObject<Dictionary<int, UnionTransRankInfo>>(msg);

            // Shown when the user's union is not in the ranking; if several entries match, the
            // last one wins.
            var myRank = MLString.NOTHING;
            foreach (var info in rankInfo)
            {
                var union = info.Value;
                if (union.ID == GameDataMng.UserInfo.Union.ID)
                {
                    myRank = union.Rank.ToString();
                }
            }
            RefreashRankFirstItem(myRank);
            // Rows follow the dictionary's Values order, not Rank.
            ResetRankItems(new List<UnionTransRankInfo>(rankInfo.Values));
        }, _transStage = transStage);
    }

    private void ResetRankItems(List<UnionTransRankInfo> unions)
    {
        // Keeps only the header at index 0, so every union gets a new row after it.
        while (1 < _unionRankList.Count)
            _unionRankList.RemoveItem(1, true, true);
        int i = 0;
        for (; 0 + i < unions.Count; i++)
        {
            // Union i goes to list index i + 1, one past the header.
            if (0 + i + 1 >= _unionRankList.Count)
            {
                var item = ComUICtrl.CreateComponent<TransUnionRankItem>();
                _unionRankList.AddItem(item);
            }
            var union = _unionRankList.GetItem(i + 1) as TransUnionRankItem;
            if (union != null)
                union.FillUIs(unions[i]);
        }
        while (0 + i + 1 < _unionRankList.Count)
            _unionRankList.RemoveItem(i, true, true);
    }

    private void BtnDisabled()
    {
        foreach (var btn in _tabBtns)
        {
            btn.controlIsEnabled = false;
        }
        // The stage button exists only after the rank header has been built.
        if(_changStageBtn != null){
            _changStageBtn.controlIsEnabled = false;
        }
    }

    private void CheckBtnEnable()
    {
        foreach (var btn in _tabBtns)
        {
            btn.controlIsEnabled = true;
        }
        if(_changStageBtn != null){
            _changStageBtn.controlIsEnabled = true;
        }
    }

    /// <summary>
    /// Re-formats both header totals from current user data; called on each rank response.
    /// </summary>
    public void RefreshZiZhongInfo()
    {
        _geRenZiZhong.Text = string.Format(MLString.UnionTransport_ZiZhong_Individual, GameDataMng.UserInfo.Union.UnionMember.BuyZiZhong);
        _junTuanZiZhong.Text = string.Format(MLString.UnionTransport_ZiZhong_Common, GameDataMng.UserInfo.Union.UnionZiZhong);
    }
}
