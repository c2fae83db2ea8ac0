/*
 * Hosts the union screens as one page that shows one child panel at a time, with a shared header
 * (title, member and contribution texts, rank button) and two corner buttons above it. SwitchPanel
 * creates the requested panel, initialises it from its params or cached battle state, and assigns
 * it to CurrentPanel. The CurrentPanel setter destroys the previous panel, picks the header layout
 * and shows or hides the corner buttons for the new one. The Battle entry first asks the server
 * for the war stage, and GetWarStageCallback stores sign-up or battle info before calling
 * SwitchPanel again with the matching screen. CommonUIs builds the header once and must run before
 * any header setter; Start runs it, and Inst runs Start on first access.
 */
using System;
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class UnionPage : UnionPageBase
{
    /// <summary>
    /// Singleton instance, set by Inst on first use and again by Start, so a page started any other
    /// way also becomes the instance.
    /// </summary>
    static UnionPage _inst;

    /// <summary>
    /// Cache for UnionStd, built on the first read.
    /// </summary>
    static UnionInfo _unionStd;

    /// <summary>
    /// Panel SelectPanel returns for a player who is in a union; UnionPanel.Null makes it fall back
    /// to Home.
    /// </summary>
    UnionPanel _startPanel;

    UnionPageBase _currentPanel;

    /// <summary>
    /// Sign-up state from the last war-stage reply, assigned only in GetWarStageCallback; the
    /// BattleGroup and BattleSignUp cases pass whatever is stored here to their panels.
    /// </summary>
    UnionBattle.SignUpInfo _signUpInfo;

    /// <summary>
    /// Last battle info; the UnionBattle case reuses it when it is called without params.
    /// </summary>
    UnionBattle.UnionBattleInfo _battleInfo;

    SpriteText _txtTitle;

    SpriteText _txtLeft;
    SpriteText _txtRight;
    SpriteText _txtCenter;
    ImageButton _rankBtn;

    TexButton _backBtn;
    TexButton _helpbtn;

    /// <summary>
    /// Guard that makes CommonUIs build the header only once, even though both Start and ResetTop
    /// call it.
    /// </summary>
    bool _mUIsCreated = false;

    SpriteText _topTitle;
    GameObject _comObj;

    public override bool BG_Black { get { return false; } }

    public iTween.EaseType Type = iTween.EaseType.linear;
    public iTween.EaseType Type2 = iTween.EaseType.linear;
    public float Time = 1.0f;

    public static UnionPage Inst
    {
        get
        {
            // On first access the page is created at the root and Start is called at once, so the
            // header exists before the caller switches panels.
            if (_inst == null)
            {
                _inst = PagesRoot.CreatePageAtRoot<UnionPage>();
                _inst.Start();
            }
            return _inst;
        }
    }

    public static UnionInfo UnionStd
    {
        get
        {
            // Built once from constant values and stored in _unionStd; every later read returns
            // the same object.
            UnionInfo res = _unionStd;

            if (res == null)
            {
                res = new UnionInfo()
                {
                    ID = 1,
                    Name = "去死去死团",
                    Level = 5,
                    ChairmanName = "作死之王",
                    CommonDevote = 20000,
                    IndividualDevote = 40000,
                    MemberNum = 20,
                    Notice = "不作死就不会死"
                };

                _unionStd = res;
            }
            return res;
        }
    }

    public override void Start()
    {
        base.Start();

        _inst = this;

        CommonUIs();
    }

    public UnionPage()
    { }

    /// <summary>
    /// A union ID of 0 means the player has no union, so FindUnion wins over any _startPanel;
    /// otherwise _startPanel is used unless it is Null, in which case Home is used.
    /// </summary>
    UnionPanel SelectPanel()
    {
        UnionInfo unionInfo = GameDataMng.UserInfo.Union;

        if (unionInfo.ID == 0)
            return UnionPanel.FindUnion;

        if(_startPanel != UnionPanel.Null)
            return _startPanel;
        else
            return UnionPanel.Home;
    }

    /// <summary>
    /// Every assignment replaces the visible screen: the old panel is destroyed, the header layout
    /// and left label are reset, and the corner buttons are recreated if needed and shown per the
    /// new panel.
    /// </summary>
    UnionPageBase CurrentPanel
    {
        get { return _currentPanel; }
        set
        {
            if (_currentPanel != null)
            {
                // The previous panel's GameObject is destroyed here, so anything that must be read
                // from it (see the BattleReward case) has to be read before the assignment.
                Destroy(_currentPanel.gameObject);
                _currentPanel = null;
            }

            _currentPanel = value;

            if (_currentPanel.isTopAll())
                SetTopAll();
            else
                SetTopTitle();

            // Resets the left button label on every switch; a panel that wants another label must
            // set it after it becomes current.
            SetLeftBtnText(MLString.QIU_ZHU);

            // The buttons are rebuilt here if a panel removed them through DestroyLeftBtn or
            // DestroyRightBtn. Their callbacks read CurrentPanel at click time, so they always
            // reach the panel that is active then.
            if (_backBtn == null)
            {
                _backBtn = ComUICtrl.CreateTexButton(_comObj,
                                        new Vector3(55.259f, 95.238f, -1f),
                                        () => { CurrentPanel.BackCallback(); },
                                        MLString.FAN_HUI, "CommonBtnUI/half_button",
                                        SpriteText.Anchor_Pos.Middle_Center,
                                        SpriteText.Alignment_Type.Center);
                _backBtn.spriteText.transform.localPosition = new Vector3(2.17095f, 0.4852f, -1);
            }

            _backBtn.gameObject.SetActive(CurrentPanel.IsBackBtnActive);


            if (_helpbtn == null)
            {
                _helpbtn = _helpbtn = ComUICtrl.CreateTexButton(_comObj,
                                        new Vector3(-55.2719f, 95.238f, -1f),
                                        () => { CurrentPanel.HelpCallback(); },
                                        MLString.QIU_ZHU, "CommonBtnUI/half_button",
                                        SpriteText.Anchor_Pos.Middle_Center,
                                        SpriteText.Alignment_Type.Center);
                _helpbtn.spriteText.transform.localPosition = new Vector3(-1.8933f, 0.4852f, -1);
                // Rotating the texture 180 degrees about Y mirrors the half-button art for the
                // left side.
                _helpbtn.Btn.texture.transform.Rotate(0f, 180f, 0f);
            }

            _helpbtn.gameObject.SetActive(CurrentPanel.IsHelpBtnActive);


        }
    }

    /// <summary>
    /// Each case expects a fixed layout in param; a missing entry or an entry of the wrong type
    /// makes the cast or index throw, except where a case checks param.Length first.
    /// </summary>
    public void SwitchPanel(UnionPanel panelType, params object[] param)
    {
        switch (panelType)
        {
            case UnionPanel.Create:
                CurrentPanel = MyPanelBase.CreatePanel<UnionCreatePage>(transform, Vector3.zero);
                break;
            case UnionPanel.FindUnion:
                CurrentPanel = MyPanelBase.CreatePanel<UnionFindPage>(transform, Vector3.zero);
                break;
            case UnionPanel.Home:
                CurrentPanel = MyPanelBase.CreatePanel<UnionHomePage>(transform, Vector3.zero);
                break;
            case UnionPanel.Battle:
			// If the union level is below WarConfig.OpenLevel, only a tip is shown and the current
			// panel stays. Otherwise the war stage is requested, and the panel changes only later,
			// in GetWarStageCallback.
			if(GameDataMng.UserInfo.Union.Level < GameDataMng.GameInfo.UnionConfig.WarConfig.OpenLevel)
			{
				ComUICtrl.CreateDialogTip(gameObject,MLString.UnionBattle_NoLevel );
				break;
			}
                WebRequestHelper.GetWarStage(GetWarStageCallback);
                break;
            case UnionPanel.ShowEnemy:
                UnionBattle.UnionEnemyPage _enemyPage =
                    MyPanelBase.CreatePanel<UnionBattle.UnionEnemyPage>(transform, Vector3.zero);
                // Expects param[0] to be the enemy list and param[1] a string.
                _enemyPage.Init((List<UnionBattle.UnionEnemyItem.EnemyInfo>)param[0], (string)param[1]);
                CurrentPanel = _enemyPage;
                break;
            case UnionPanel.BattleGroup:
                UnionBattleGroupPage _groupPage =
                    MyPanelBase.CreatePanel<UnionBattleGroupPage>(transform, Vector3.zero);
                // Uses the cached _signUpInfo, which GetWarStageCallback fills before it switches
                // here.
                _groupPage.Init(_signUpInfo);
                CurrentPanel = _groupPage;
                break;
            case UnionPanel.BattleApply:
                CurrentPanel = MyPanelBase.CreatePanel<UnionBattle.UnionBattleApplyPage>(transform, Vector3.zero);
                break;
            case UnionPanel.BattleCityInfo:
                UnionBattle.UnionBattleRankPage _cityRankPage =
                    MyPanelBase.CreatePanel<UnionBattle.UnionBattleRankPage>(transform, Vector3.zero);
                _cityRankPage.Init((List<UnionBattle.UnionBattleRankPage.UnionConfig>)param[0]);
                CurrentPanel = _cityRankPage;
                break;
            case UnionPanel.BattleSignUp:
                UnionBattle.SignUpPage _signupPage =
                    MyPanelBase.CreatePanel<UnionBattle.SignUpPage>(transform, Vector3.zero);
                // An optional enemy list is passed through when exactly one param is given.
                if (param.Length == 1)
                    _signupPage.Init(_signUpInfo, (List<UnionBattle.UnionEnemyItem.EnemyInfo>)param[0]);
                else
                    _signupPage.Init(_signUpInfo);
                CurrentPanel = _signupPage;
                break;
            case UnionPanel.UnionBattle:
                UnionBattle.UnionBattlePage _battlePage =
                    MyPanelBase.CreatePanel<UnionBattle.UnionBattlePage>(transform, Vector3.zero);
                // Caches the passed info so a later call with no params reopens the page with the
                // same data; `as` leaves null when param[0] is another type.
                if (param.Length != 0)
                    _battleInfo = param[0] as UnionBattle.UnionBattleInfo;
                _battlePage.Init(_battleInfo);
                CurrentPanel = _battlePage;
                break;
            case UnionPanel.BattleResult:
                UnionBattle.ResultPage _resultPage =
                    MyPanelBase.CreatePanel<UnionBattle.ResultPage>(transform, Vector3.zero);
                _resultPage.Init((UnionBattle.ResultInfo)param[0]);
                CurrentPanel = _resultPage;
                break;
            case UnionPanel.ShowAnalysis:
                UnionBattle.ShowAnalysisPage _analysisPage =
                    MyPanelBase.CreatePanel<UnionBattle.ShowAnalysisPage>(transform, Vector3.zero);
                _analysisPage.Init((List<string>)param[0]);
                CurrentPanel = _analysisPage;
                break;
            case UnionPanel.BattleReward:
                UnionBattle.RewardPage _rewardPage =
                    MyPanelBase.CreatePanel<UnionBattle.RewardPage>(transform, Vector3.zero);
                // Picks the panel the reward page returns to: UnionBattle if the reward was opened
                // from the battle page, otherwise BattleSignUp. The check must run before the
                // CurrentPanel assignment destroys the battle page.
                UnionPanel upPanel = UnionPanel.BattleSignUp;
                if (_currentPanel is UnionBattle.UnionBattlePage)
                    upPanel = UnionPanel.UnionBattle;
                _rewardPage.Init((param[0] as UnionBattle.Rewards), upPanel);
                CurrentPanel = _rewardPage;
                break;
            case UnionPanel.BattleRank:
                UnionBattle.RankPage _rankPage =
                    MyPanelBase.CreatePanel<UnionBattle.RankPage>(transform, Vector3.zero);
                _rankPage.Init((UnionBattle.RankList)param[0]);
                CurrentPanel = _rankPage;
                break;
            case UnionPanel.BattleOpponent:
                UnionBattle.OpponentPage _opponentPage =
                    MyPanelBase.CreatePanel<UnionBattle.OpponentPage>(transform, Vector3.zero);
                // param[1] must be a boxed int, since the unboxing cast accepts no other numeric
                // type.
                _opponentPage.Init((UnionBattle.OpponentList)param[0], (int)param[1]);
                CurrentPanel = _opponentPage;
                break;
            case UnionPanel.Member:
                CurrentPanel = MyPanelBase.CreatePanel<UnionMemberPage>(transform, Vector3.zero);
                break;
            case UnionPanel.Affairs:
                CurrentPanel = MyPanelBase.CreatePanel<UnionMissionPage>(transform, Vector3.zero);
                break;
            case UnionPanel.Temple:
                CurrentPanel = MyPanelBase.CreatePanel<UnionTemplePage>(transform, Vector3.zero);
                break;
            case UnionPanel.Appoint:
                CurrentPanel = MyPanelBase.CreatePanel<UnionAppointPage>(transform, Vector3.zero);
                break;
            case UnionPanel.YunLiang:
                CurrentPanel = MyPanelBase.CreatePanel<UnionTransportPage>(transform, Vector3.zero);
                break;
            case UnionPanel.Rank:
                UnionRankPage _rankInst = MyPanelBase.CreatePanel<UnionRankPage>(transform, Vector3.zero);
                if (param.Length > 0)
                {
                  
                    // param[0] must be a boxed int (unboxed, then cast to UnionPanel) and param[1]
                    // a bool. A failed cast or a missing index is only logged, and the panel is
                    // still shown with whatever was assigned before the failure.
                    try
                    {
                         _rankInst.FromPanel = (UnionPanel)(int)param[0];
                         _rankInst.IsTodayRank = (bool)param[1];
                    }
                    catch (Exception ex)
                    {
                        MyDebug.LogError(ex.Message);
                    }

                }
                CurrentPanel = _rankInst;
                break;
            case UnionPanel.Notice:
                CurrentPanel = MyPanelBase.CreatePanel<UnionNoticePage>(transform, Vector3.zero);
                break;
            case UnionPanel.Shop:
                CurrentPanel = MyPanelBase.CreatePanel<UnionShopPage>(transform, Vector3.zero);
                break;
            case UnionPanel.Chat:
                UnionInfo union = GameDataMng.UserInfo.Union;
                // A null union sends ID 0 to the chat request instead of throwing.
                int id = union == null ? 0 : union.ID;
                // The chat panel is created only inside the reply callback, so the current panel
                // stays visible until the reply arrives; param[0] is read there and must be a
                // string.
                WebRequestHelper.UpdateUnionLiaoTian(id, 0, (msg) =>
                    {
                        ChatUnionContext liaotian = GameDataMng.JsonToObject<ChatUnionContext>(msg);
                        UnionLiaoTianPage page =
                            MyPanelBase.CreatePanel<UnionLiaoTianPage>(transform, Vector3.zero);
                        page.SetData(liaotian, (string)param[0]);
                        CurrentPanel = page;
                    });
                break;
            case UnionPanel.Apply:
                UnionApplyPage _applyPage =
                    MyPanelBase.CreatePanel<UnionApplyPage>(transform, Vector3.zero);
                _applyPage.SetData((UnionApplyItemSet)param[0]);
                CurrentPanel = _applyPage;
                break;
            case UnionPanel.TransRank:
                TransRankPanel transRankPanel = MyPanelBase.CreatePanel<TransRankPanel>(transform, Vector3.zero);
                // An optional start tab, given as a boxed int, is used only when exactly one param
                // is passed.
                if (param.Length == 1)
                {
                    transRankPanel.StartPanel = (TransRankPanel.PanelType)(int)param[0];
                }
                CurrentPanel = transRankPanel;
                break;
        }
    }

    /// <summary>
    /// Maps the server's stage string to a screen. apply, settlement and wait rebuild _signUpInfo
    /// and open BattleGroup; warin opens the battle page; timeout and NoEnemyUnion only show a tip;
    /// any other stage does nothing.
    /// </summary>
    void GetWarStageCallback(JsonData data)
    {
        string stage = (string)data["stage"];
        if (stage == "apply")
        {
            _signUpInfo = new UnionBattle.SignUpInfo();
            // "1" means applied; any other value gives false, and a missing key keeps the default.
            if (data.ContainsKey("isApply"))
                _signUpInfo.IsApply = (string)data["isApply"] == "1";
            if (data.ContainsKey("lastResult"))
                _signUpInfo.LastResult = (string)data["lastResult"];
            _signUpInfo.Stage = UnionBattle.BattleStage.Apply;
            SwitchPanel(UnionPanel.BattleGroup);
        }
        else if (stage == "warin")
        {
            UnionBattle.UnionBattleInfo battleInfo =
                GameDataMng.JsonToObject<UnionBattle.UnionBattleInfo>(data);

            // Copies the countdown and round numbers into the player's union before the battle
            // page opens, and resets the round-end check for the new round data.
            GameDataMng.UserInfo.Union.Countdown = battleInfo.countdown;
            GameDataMng.UserInfo.Union.Round = battleInfo.Round;
            GameDataMng.UserInfo.Union.MaxRound = battleInfo.MaxRound;
            UnionBattle.Common.ResetCheckRoundEnd();
            SwitchPanel(UnionPanel.UnionBattle, battleInfo);

        }
        else if (stage == "timeout")
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.UnionUnion_NotApply, null, null, string.Empty);
        }
        else if (stage == "settlement")
        {
            // Settlement is treated as already applied, with a fixed LastResult marker instead of
            // a server value.
            _signUpInfo = new UnionBattle.SignUpInfo()
            {
                IsApply = true,
                LastResult = "jiesuan",
                Stage = UnionBattle.BattleStage.Settlement
            };
            SwitchPanel(UnionPanel.BattleGroup);
        }
        else if (stage == "wait")
        {
            _signUpInfo = new UnionBattle.SignUpInfo();
            _signUpInfo.IsApply = true;
            if (data.ContainsKey("lastResult"))
                _signUpInfo.LastResult = (string)data["lastResult"];
            if (data.ContainsKey("EnemyUnionName"))
                _signUpInfo.OpponentName = (string)data["EnemyUnionName"];

            _signUpInfo.Stage = UnionBattle.BattleStage.Wait;
            // A countdown that does not parse leaves time at 0; for example "12.5" gives 12.5f and
            // "abc" gives 0.
            float time = 0;
            float.TryParse((string)data["countdown"], out time);
            GameDataMng.UserInfo.Union.Countdown = time;
            SwitchPanel(UnionPanel.BattleGroup);
        }
        else if (stage == "NoEnemyUnion")
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_NoEnemy, null, null, string.Empty);
        }
    }

    void CommonUIs()
    {
        if (_mUIsCreated)
            return;
        _mUIsCreated = true;

        // Every shared header element is a child of _comObj.
        _comObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0f, -200), "ComObj");

        _topTitle = ComUICtrl.CreateTitle2(_comObj, 0, string.Empty, string.Empty);

        // Upper and Bottom share one position; _goBottom holds the side texts, the rank button and
        // the center text, so SetTopAll and SetTopTitle can toggle them as a group.
        _goUpper = ComUICtrl.CreateObj(_comObj, new Vector3(0, 88.38093f, 0), "Upper");
        _goBottom = ComUICtrl.CreateObj(_comObj, new Vector3(0, 88.38093f, 0), "Bottom");

        _txtLeft = ComUICtrl.CreatText(_goBottom, new Vector3(-40.2f, -3.85f, -1), "UnionMember", string.Empty);
        _txtRight = ComUICtrl.CreatText(_goBottom, new Vector3(40.2f, -3.85f, -1), "Idio-BuyPoint", string.Empty);
        // The y offset -132 / 22f evaluates to -6, the same spot as _txtCenter below.
        _rankBtn = ComUICtrl.CreateImageButton(_goBottom, new Vector3(0f, -132 / 22f, -1), "Union/botton_top", () =>
        {
            Inst.SwitchPanel(UnionPanel.Rank);
        }, string.Format(MLString.RankFormat,GameDataMng.UserInfo.Union.Rank));
        // The center text sits on top of the rank button, so only one of them is shown at a time:
        // SetTitleInfo shows the text, and ResetTop shows the button again.
        _txtCenter = ComUICtrl.CreatText(_goBottom, new Vector3(0, -132 / 22f, -1), "txtCenter", string.Empty, Color.white, FontSize.MID);
        _txtCenter.gameObject.SetActive(false);

        _backBtn = ComUICtrl.CreateTexButton(_comObj,
                                        new Vector3(55.259f, 95.238f, -1f),
                                        () => { CurrentPanel.BackCallback(); },
                                        MLString.FAN_HUI, "CommonBtnUI/half_button",
                                        SpriteText.Anchor_Pos.Middle_Center,
                                        SpriteText.Alignment_Type.Center);
        _backBtn.spriteText.transform.localPosition = new Vector3(2.17095f, 0.4852f, -1);

        _helpbtn = ComUICtrl.CreateTexButton(_comObj,
                                        new Vector3(-55.2719f, 95.238f, -1f),
                                        () => { CurrentPanel.HelpCallback(); },
                                        "帮助", "CommonBtnUI/half_button",
                                        SpriteText.Anchor_Pos.Middle_Center,
                                        SpriteText.Alignment_Type.Center);
        _helpbtn.spriteText.transform.localPosition = new Vector3(-1.8933f, 0.4852f, -1);
        // For English the help label is narrowed to 85% of its width.
        if (GameConfig.Language == LanguageType.EN)
        {
            _helpbtn.spriteText.transform.localScale = new Vector3(0.85f,1f,1f);
        }
        _helpbtn.Btn.texture.transform.Rotate(0f, 180f, 0f);

        // The header starts in the full layout, with the title hidden and the bottom row shown.
        SetTopAll();
    }

    GameObject _goUpper;
    GameObject _goBottom;
    /// <summary>
    /// Full header shows the bottom row and hides the title; SetTopTitle does the reverse.
    /// CurrentPanel picks one of them through isTopAll.
    /// </summary>
    public void SetTopAll()
    {
        _topTitle.gameObject.SetActive(false);
        _goBottom.SetActive(true);
    }
    public void SetTopTitle()
    {
        _topTitle.gameObject.SetActive(true);
        _goBottom.SetActive(false);
    }
    public void SetTitle(string title)
    {
        _topTitle.Text = title;
    }
    /// <summary>
    /// A null or empty argument keeps the current text. A non-empty center replaces the rank button
    /// until ResetTop restores it.
    /// </summary>
    public void SetTitleInfo(string left, string right, string center)
    {
        if (!string.IsNullOrEmpty(left))
            _txtLeft.Text = left;
        if (!string.IsNullOrEmpty(right))
            _txtRight.Text = right;
        if (!string.IsNullOrEmpty(center))
        {
            _txtCenter.gameObject.SetActive(true);
            _rankBtn.gameObject.SetActive(false);
           
            _txtCenter.Text = center;
        }
           
    }
    /// <summary>
    /// An empty text hides the help button instead of showing a blank label.
    /// </summary>
    public void SetLeftBtnText(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            _helpbtn.gameObject.SetActive(false);
            return;
        }

        if (_helpbtn != null)
        {
            _helpbtn.gameObject.SetActive(true);
            _helpbtn.spriteText.Text = text;
        }
    }
    /// <summary>
    /// The CurrentPanel setter recreates the button on the next panel switch.
    /// </summary>
    public void DestroyLeftBtn()
    {
        Destroy(_helpbtn.gameObject);
        _helpbtn = null;
    }
    public void DestroyRightBtn()
    {
        Destroy(_backBtn.gameObject);
        _backBtn = null;
    }

    /// <summary>
    /// Rebuilds the header from the player's union data; CommonUIs runs first in case the header
    /// does not exist yet. A panel must already be current, since the last lines read CurrentPanel.
    /// </summary>
    public void ResetTop()
    {
        CommonUIs();

        UnionInfo unionInfo = GameDataMng.UserInfo.Union;

        if (unionInfo != null && unionInfo.ID != 0)
        {
            _topTitle.gameObject.SetActive(true);
            _txtLeft.gameObject.SetActive(true);
            _txtRight.gameObject.SetActive(true);
            // Title shows the union name followed by its level in parentheses.
            _topTitle.Text = string.Format("{0}({1}级)", GameDataMng.UserInfo.Union.Name, GameDataMng.UserInfo.Union.Level);
            // Shows the member count as current over maximum, for example 12 and 30 give "12/30".
            _txtLeft.Text = string.Format("军团成员：{0}/{1}", GameDataMng.UserInfo.Union.MemberNum, GameDataMng.UserInfo.Union.MemberNumMax);
            _txtRight.Text = string.Format("军团贡献：{0}", GameDataMng.UserInfo.Union.UnionMember.BuyPoint);
            _txtCenter.gameObject.SetActive(false);
            _rankBtn.gameObject.SetActive(true);
            _rankBtn.Text = string.Format("排名：{0}",GameDataMng.UserInfo.Union.Rank);
        }
        else
        {
            // With no union, only the rank button stays visible, labelled without a number.
            _topTitle.gameObject.SetActive(false);
            _txtLeft.gameObject.SetActive(false);
            _txtRight.gameObject.SetActive(false);
            _txtCenter.gameObject.SetActive(false);
            _rankBtn.gameObject.SetActive(true);
            _rankBtn.Text = "排名";
        }

        _backBtn.gameObject.SetActive(CurrentPanel.IsBackBtnActive);
        _helpbtn.gameObject.SetActive(CurrentPanel.IsHelpBtnActive);
    }
}
