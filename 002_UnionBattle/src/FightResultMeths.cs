/*
 * A battle result page. It plays victory or defeat music and stops it after a delay, then builds a
 * dialog on a background sprite. On a win the dialog shows a star effect; on a loss it shows an
 * advisor remark chosen from the two sides' power and a link to the advisor page. It also adds
 * confirm, replay and compare buttons, and SetResultData lists the rewards beneath them. Start
 * reads BattleInfo, FightFromType and FightingEndAction, so the caller must assign them before
 * Start runs. Confirm can pass through a reward chest panel, with end as its callback; end
 * destroys the page and then runs FightingEndAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class FightResultMeths : PageBase
{
    private UIProgressBar _expProgress;
    private SpriteText _expCurValue;
    private SpriteText _level;
    private SpriteText _levelValue;
    private SpriteText _gainExp;
    private SpriteText _gainExpValue;
    private SpriteText _getCity;
    private SpriteText _getCityValue;
    private SpriteText _getGold;
    private SpriteText _getGoldValue;
    private SpriteText _getExploit;
    private SpriteText _getExploitValue;
    private SpriteText _getPrestige;
    private SpriteText _getPrestigeValue;
    private SpriteText _getTreasureScrap;
    private SpriteText _getTreasureScrapValue;
    public FightFromType FightFromType;
    public BattleInfo BattleInfo;
    public Action FightingEndAction;
    /// <summary>
    /// Reward lines gathered by SetResultData in display order. Each entry becomes one label with
    /// an underline.
    /// </summary>
    List<string> _getJianLiStrList = new List<string>();
    private Goblin _tempBG;
    /// <summary>
    /// Color markup put before gained values; losses use _redValueStr, and the red-packet line
    /// closes the name with a white tag.
    /// </summary>
    private string _greenValueStr = "[#71d000]";
    private string _redValueStr = "[#ff5b02]";
    public override string BG_Name
    {
        get
        {
            return "QiangHua/bg";
        }
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }

    protected void Awake()
    {
        // Added in Awake, so the component is present before Start builds any UI.
        gameObject.AddComponent<BlockWebResult>();
    }
    
    void stopBGM()
    {
        BgmManager.StopPlay(true);
    }
    public override void Start()
    {
        base.Start();
        BgmManager.SetBgm(BattleInfo.IsWin() ? "battleVictory" : "battleFailure");
        // Invoke finds stopBGM by its name string, so renaming that method breaks this call. The
        // music stops after 3.8 s on a win and 7.8 s on a loss.
        Invoke("stopBGM", BattleInfo.IsWin() ? 3.8f : 7.8f);

        #region Title
        // Parent of every reward label and underline that CreatText creates, so it must exist
        // before SetResultData is called below.
        _tempBG = Goblin.CreateSimple(transform, new Vector3(0, 0, GameConst.UI_0), "CommonBg/MsgBoxBg_Big");

        ComUICtrl.CreatText(_tempBG.gameObject, new Vector3(0, 60.7867f, GameConst.UI_2), "Title",
            MLString.Result, Color.white, FontSize.SML);
        #endregion

        bool isWin = BattleInfo.IsWin();

        string Title = "";

        #region Star
        if (isWin)
        {
            var tempS = Goblin.CreateSimple(_tempBG.transform, new Vector3(0, 57.24289f, GameConst.UI_4), "comm/many_star");

            tempS.gameObject.AddComponent<FadeInAndOut>().speed = 1;

            Title = "WenZi/Suc_Title";
        }
        else
        {
            // Power is the sum of HP, Attack and Defense over both sides. acc is the attacker's
            // share in percent, and accSmall equals (defense − attack) / total × 100. With attack
            // 400 and defense 600, acc is 40 and accSmall is 20, which gives the WanBai remark.
            // With attack 490 and defense 510, accSmall is 2, which gives XiBai. If both totals
            // are zero, acc is NaN, both comparisons fail and the last remark is used.
            int Power_All = CalZhanLi(BattleInfo.attackCards) + CalZhanLi(BattleInfo.defenseCards);

            float acc = ((float)CalZhanLi(BattleInfo.attackCards)) * 100 / Power_All;

            float accSmall = 100 - acc * 2;

            GameObject tempObj = ComUICtrl.CreateObj(_tempBG.gameObject, new Vector3(0, -15.516f, GameConst.UI_2), "GuideObj");

            string ZY_Temp = "";

            if (accSmall <= 2)
            {
                ZY_Temp = MLString.JunShiZhuYan_XiBai;
            }
            else if (accSmall <= 5)
            {
                ZY_Temp = MLString.JunShiZhuYan_ZhanBai;
            }
            else
            {
                ZY_Temp = MLString.JunShiZhuYan_WanBai;
            }

            Title = "WenZi/Lose_Title";

            float ZY_x = -10;

            // Thai text needs the label shifted further left.
            if (GameConfig.Language == LanguageType.TH)
            {
                ZY_x = -37.5519f;
            }

            SpriteText ZhuYan = ComUICtrl.CreatText(tempObj.gameObject, new Vector3(ZY_x, 7.476f, 0), "zhuyan",
                MLString.JunShiZhuYan, Color.white, FontSize.SML);

            SpriteText ZhuYanMsg = ComUICtrl.CreatText(tempObj.gameObject, new Vector3(0, -6, 0), "zhuyanDetail",
               ZY_Temp, Color.white, FontSize.SML);

            // English moves both advisor labels up and forward, overriding the positions set just
            // above.
            if (GameConfig.Language == LanguageType.EN)
            {
                ZhuYan.transform.localPosition = new Vector3(-15, 13.74013f, -5);
                ZhuYanMsg.transform.localPosition = new Vector3(0, -1.070876f, -5);
            }

            float yy = -18.56658f;
            if (GameConfig.Language == LanguageType.TH)
            {
                yy = 15.4823f;
            }

            // Clickable text that opens the advisor page through toJunshi.
            SpriteText tt = ComUICtrl.CreateButtonText(tempObj.gameObject, new Vector3(0, yy, -GameConst.UI_2), toJunshi,
              MLString.JUN_SHI_JIN_NANG_0, Color.yellow);

            // Underline for the link: a yellow bar 0.2 high, scaled to the link text's measured
            // width.
            Goblin tempBgg = Goblin.CreateSimple(tt.transform, new Vector3(0, -2.59f), "comm/bg_Fang4");
            tempBgg.SetCellColor(Color.yellow, 0, 0);
            tempBgg.transform.localScale = new Vector3(tt.boundary.x, 0.2f);

            Debug.LogError("GameDataMng.UserInfo.firstFail+++++" + GameDataMng.UserInfo.firstFail);
            // The one-time defeat tutorial appears only when the user's firstFail is 0 and
            // WebRequestHelper.firstcontrol is false.
            if (GameDataMng.UserInfo.firstFail == 0 && !WebRequestHelper.firstcontrol)
            {
                firstFailed();
            }
        }
        #endregion

        #region Result BG
        // Title is the win or loss banner texture picked above.
        var Result = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 81, GameConst.UI_0), Title);

        // The banner starts 20 units lower and springs up to its place over 1 second with an
        // elastic ease.
        iTween.MoveFrom(Result.gameObject, iTween.Hash("y", Result.transform.position.y - 20, "time", 1, "easeType", iTween.EaseType.easeOutElastic));
        #endregion

        #region Confirm
        // Restores the main music first. A streak reward takes precedence over RewardMsg, and only
        // one chest panel opens. That panel receives end as its callback; with no reward, end runs
        // at once. The same delegate goes to the guide checks at the bottom.
        Action onConfirm = delegate () {

            BgmManager.SetBgm("BGM_Main");

            if (BattleInfo.StreakReward != null)
            {
                BaoXiang BX = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform);
                BX.SetData(BattleInfo.StreakReward, end);
                return;
            }
            else if (BattleInfo.RewardMsg != null)
            {
                BaoXiang BX = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform);
                BX.SetData(BattleInfo.RewardMsg, end);
                return;
            }
            else
            {
                end();
                return;
            }
        };
        TexButton OKBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(25, -49, -10), onConfirm, MLString.QUE_DING);
        #endregion

        #region Again
        // The icon button and the larger invisible hit area under it each start a new BattlePage.
        // They pass the same BattleInfo, end action and source type, so any change here must be
        // made in both lambdas.
        TexButton ReplayBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(45.5f, 43.8f, -10), () => this.CreatePage<BattlePage>(true).init(BattleInfo, FightingEndAction, this.FightFromType, true, true)
            ,MLString.Battle_Again, "CommonBtnUI/ico_replay", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.SML);
        ReplayBtn.spriteText.transform.localPosition = new Vector3(0, -8.5f);

        var ReplayBgBtn = ComUICtrl.CreateBGButton(ReplayBtn.gameObject, new Rect(0, 0, 20, 18), () => this.CreatePage<BattlePage>(true).init(BattleInfo, FightingEndAction, this.FightFromType, true, true), 0);

        ReplayBgBtn.transform.localPosition = new Vector3(0, -2.7884f, -1);
        #endregion

        #region Compare
        // Boss fights of these four types cannot be compared. The button is still created, but it
        // is grayed and its click does nothing.
        bool comparable = this.FightFromType != FightFromType.TiaoZhanBoss
            && this.FightFromType != FightFromType.ChuangGuanBoss && this.FightFromType != FightFromType.ChuangGuanBossDemo1 && this.FightFromType != FightFromType.ChuangGuanBossDemo2;
        TexButton CompareBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-25, -49, -10),
          delegate
        {
            if (comparable)
            {
                MilitaryComparePanel MC = MyPanelBase.CreatePanel<MilitaryComparePanel>(transform, new Vector3(0, 0, -190));
                MC.SetData(BattleInfo);
            }
        }, 
        MLString.COMPARE);

        if(GameConfig.Language == LanguageType.TH)
        {
            // Thai text tightens the line spacing on both text layers of the button label.
            CompareBtn.spriteText.st.SetLineSpacing(0.72f);
            CompareBtn.spriteText.st1.SetLineSpacing(0.72f);
        }

        if(!comparable)
        {
            CompareBtn.SetGray();
        }
        #endregion

        // Must run after _tempBG exists, because each reward label is parented to it.
        SetResultData();

        // The result of the victory guide check is ignored; only the check itself matters here.
        GuidePage.CheckGuide(null, GuidePage.GuideType.Victory);

        // While a tutorial guide is active, replay and compare are removed and the OK button moves
        // to the center. The second guide is checked only when the first one returns false.
        if (GuidePage.CheckGuide(null, GuidePage.GuideType.Chuang_Battle, null, onConfirm))
        {
            NGUITools.Destroy(ReplayBtn.gameObject);

            NGUITools.Destroy(CompareBtn.gameObject);

            OKBtn.transform.localPosition = new Vector3(0, -49, -10);
            GuidePage.mUpgradePageLv3 = false;
        }
        else if (GuidePage.CheckGuide(null, GuidePage.GuideType.Challenge_1_1_2_Over, null, onConfirm))
        {
            NGUITools.Destroy(ReplayBtn.gameObject);

            NGUITools.Destroy(CompareBtn.gameObject);

            OKBtn.transform.localPosition = new Vector3(0, -49, -10);
        }       
    }
    /// <summary>
    /// Builds a "Dialog" child holding a full-screen dark backdrop, a blinking prompt and the guide
    /// artwork with text. Depths from -350 to -470 stack these layers in front of the page. The
    /// prompt's callback destroys the whole dialog.
    /// </summary>
    void firstFailed()
    {
        GameObject go = new GameObject("Dialog");
        go.transform.parent = gameObject.transform;
        
        ComUICtrl.CreatBlackBgFullScreen(go.gameObject, new Vector3(0f, 0f, -350f));

        ComUICtrl.CreateBlinkBase(go, delegate
        {
            UnityEngine.GameObject.Destroy(go);
        }, 0, 1, MLString.DIAN_JI_PING_MU_JI_XU, new Vector3(1f, 1f, 1f), -400, -45);

        Goblin Ggg = Goblin.CreateSimple(go.transform, new Vector3(0, 0, -460), "Help/newPlayerGuide");
        
        Goblin.CreateSimple(Ggg.transform, new Vector3(-49, 0, -470), "Help/newPlayerGuide1", new Rect(30, 0, 235, 250));

        ComUICtrl.CreatText(Ggg.gameObject, new Vector3(17.8f, -5, -1), "HelpTitle",  
           MLString.FirstFail_Content, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
          SpriteText.Alignment_Type.Left, 81);
    }
    /// <summary>
    /// Opens the advisor page in its power-raising mode.
    /// </summary>
    void toJunshi()
    {
        JunShiZhuYanPage page = PagesRoot.CreatePage<JunShiZhuYanPage>();
        page.ZhuYanType = JunShiZhuYanType.TiShengShiLi;
    }

    /// <summary>
    /// Sums HP + Attack + Defense over every card and ignores the keys; an empty dictionary gives
    /// 0. For example, cards (100, 20, 10) and (80, 30, 5) give 245.
    /// </summary>
    public int CalZhanLi(Dictionary<int, BattleCardInfo> cards)
    {
        int num = 0;

        foreach (KeyValuePair<int, BattleCardInfo> item in cards)
        {
            BattleCardInfo bo = item.Value;

            num += bo.HP;
            num += bo.Attack;
            num += bo.Defense;
        }

        return num;
    }


    /// <summary>
    /// The page destroys itself before the end callback runs, so the callback sees this page
    /// already torn down.
    /// </summary>
    void end()
    {
        DestroySelf();

        if(FightingEndAction!=null)
        {
            FightingEndAction();
        }
    }
  

    /// <summary>
    /// The first matching branch decides which lines appear. Any battle type not caught by the
    /// three branches above it takes the UnionTransQD branch whenever ZiZhong &gt; 0. The default
    /// branch adds a line only for each reward whose flag is set. A non-negative amount gives gain
    /// wording in green; a negative amount gives loss wording in red with its absolute value.
    /// </summary>
    void SetResultData()
    {
        if (FightFromType == FightFromType.WanJiaQieCuo)
        {
            _getJianLiStrList.Add(MLString.INTERCHARGE_REWARD);

        }
        else if (FightFromType == FightFromType.BossWithoutResult)
        {
            if (BattleInfo.IsWin())
            {
                _getJianLiStrList.Add(MLString.JieDongFeng_Win);
            }
            else
            {
                _getJianLiStrList.Add(MLString.JieDongFeng_Defeated);
            }

        }
        else if (FightFromType == FightFromType.UnionBattle)
        {
            // In union battles the war-streak line is always shown, even when the two lines after
            // it are skipped.
            _getJianLiStrList.Add(string.Format(MLString.PVP_LianSheng_Add, GameDataMng.UserInfo.Union.WarStreak));
            if (BattleInfo.VictoryPoint > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.UnionBattle_GetVP, BattleInfo.VictoryPoint));
            }

            if (BattleInfo.GongXian > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.UnionBattle_GetGongXian, BattleInfo.GongXian));
            }
        }
        else if (FightFromType == FightFromType.UnionTransQD || BattleInfo.ZiZhong > 0)
        {
            _getJianLiStrList.Add(string.Format(MLString.UnionBattle_GetZiZhong, BattleInfo.ZiZhong));
            if (BattleInfo.Hunshi1 > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.UnionBattle_GetHunshi1, BattleInfo.Hunshi1));
            }

            if (BattleInfo.Hunshi2 > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.UnionBattle_GetHunshi2, BattleInfo.Hunshi2));
            }
        }
        else
        {
            //获得金币
            if (BattleInfo.reward.Gold)
            {
                if (BattleInfo.reward.AddGold >= 0)
                {
                    _getJianLiStrList.Add(MLString.FIGHTRESULT_GAINGOLD + "         " + _greenValueStr + BattleInfo.reward.AddGold);
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_TONG_QIAN + "         " + _redValueStr + Mathf.Abs(BattleInfo.reward.AddGold));
                }
            }

            //获得经验
            if (BattleInfo.reward.Exp)
            {
                if (BattleInfo.reward.AddExp >= 0)
                {
                    _getJianLiStrList.Add(MLString.FIGHTRESULT_GAINEXP + "         " + _greenValueStr + BattleInfo.reward.AddExp);
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_JING_YAN + "         " + _redValueStr + Mathf.Abs(BattleInfo.reward.AddExp));
                }
            }

            //获得体力
            if (BattleInfo.reward.AddEnergy > 0)
            {
                _getJianLiStrList.Add(MLString.FIGHTRESULT_ENERGY + "         " + _greenValueStr + BattleInfo.reward.AddEnergy);
            }

            //获得功勋
            if (BattleInfo.reward.Exploit)
            {
                if (BattleInfo.reward.AddExploit >= 0)
                {
                    string a = MLString.FIGHTRESULT_GAINEXPLOIT + "      " + _greenValueStr + BattleInfo.reward.AddExploit;
                    _getJianLiStrList.Add(a);
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_GONG_XUN + "         " + _redValueStr + Mathf.Abs(BattleInfo.reward.AddExploit));
                }
            }

            //获得声望
            if (BattleInfo.reward.Prestige)
            {
                if (BattleInfo.reward.AddPrestige >= 0)
                {
                    _getJianLiStrList.Add(MLString.HUO_DE_SHENG_WANG + "         " + _greenValueStr + BattleInfo.reward.AddPrestige);
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_SHENG_WANG + "         " + _redValueStr + Mathf.Abs(BattleInfo.reward.AddPrestige));
                }
            }

            //获得城池
            if (BattleInfo.reward.City)
            {
                if (BattleInfo.reward.AddCity >= 0)
                {
                    // The absolute value of AddCity is the key into AreaCityInfo; the sign only
                    // chooses gain or loss wording. For example, -7 shows a loss of city 7's name.
                    _getJianLiStrList.Add(MLString.HUO_DE_CHENG_CHI + "         " + _greenValueStr + GameDataMng.GameInfo.AreaCityInfo[Mathf.Abs(BattleInfo.reward.AddCity)].Name);
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_CHENG_CHI + "         " + _redValueStr + GameDataMng.GameInfo.AreaCityInfo[Mathf.Abs(BattleInfo.reward.AddCity)].Name);
                }
            }


            if (BattleInfo.reward.TreasureScrap)
            {
                if (BattleInfo.reward.AddTreasureScrap >= 0)
                {
                    // Works like the city line: the absolute value selects the scrap entry and the
                    // sign selects the wording.
                    _getJianLiStrList.Add(MLString.HUO_DE_SUI_PIAN + "         " + _greenValueStr + GameDataMng.GameInfo.TreasureScrap[Mathf.Abs(BattleInfo.reward.AddTreasureScrap)].Name);
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_SUI_PIAN + "         " + _redValueStr + GameDataMng.GameInfo.TreasureScrap[Mathf.Abs(BattleInfo.reward.AddTreasureScrap)].Name);
                }
            }

            if (BattleInfo.hongBao > 0)
            {
                OneItemInfo item = null;
                // hongBao is cast to an item ID. If no item has that ID, no line is added.
                int ItemID = (int)BattleInfo.hongBao;
                if (GameDataMng.GameInfo.Item.TryGetValue(ItemID, out item))
                {
                    _getJianLiStrList.Add(string.Format(MLString.HONG_BAO_3, (_greenValueStr + item.Name + "[#ffffff]")));
                }
            }

            if (BattleInfo.intergral > 0)
            {
                // Points are appended without a color prefix, so they keep the default text color.
                _getJianLiStrList.Add(MLString.HUO_DE_JI_FEN + "         " + BattleInfo.intergral);
            }

            if (BattleInfo.reward.AddLastStreakNum)
            {
                // The two conditions are complements, so exactly one streak line appears. Last 5
                // and current 0 gives the streak-ended text; last 2 and current 3 gives the
                // streak-continued text.
                if (BattleInfo.reward.LastStreakNum >= GameDataMng.UserInfo.PVPWin)
                {
                    _getJianLiStrList.Add(string.Format(MLString.PVP_LianSheng_Del, GameDataMng.UserInfo.PVPWin));
                }
                else if (BattleInfo.reward.LastStreakNum < GameDataMng.UserInfo.PVPWin)
                {
                    _getJianLiStrList.Add(string.Format(MLString.PVP_LianSheng_Add, GameDataMng.UserInfo.PVPWin));
                }
            }

            //增加本次战功
            if (BattleInfo.HarmSorceIntergral > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.PVP_JiSha_ZhanGong2, BattleInfo.HarmSorceIntergral));
            }

            if (BattleInfo.PvPIntergral > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.PVP_LianSheng_ZhanGong, BattleInfo.PvPIntergral));
            }
            // The total line appears if either part is positive. For example, 30 kill merit and 20
            // streak merit gives 50.
            if (BattleInfo.HarmSorceIntergral > 0 || BattleInfo.PvPIntergral > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.PVP_ZongZhanGong, BattleInfo.HarmSorceIntergral + BattleInfo.PvPIntergral));
            }

            JunXianInfo xianinfo;
            // When GetMilitary matches a rank, a promotion line is added and the rank-change panel
            // opens in UP mode as a side effect.
            if (GameDataMng.GameInfo.MILITARYRANK.TryGetValue(BattleInfo.GetMilitary, out xianinfo))
            {
                _getJianLiStrList.Add(string.Format(MLString.PVP_JunXian_TiSheng, ComUICtrl.ColorMilitaryRank(xianinfo.MID) + xianinfo.Name));
                var abc = MyPanelBase.CreatePanel<JunXianChangePanel>(transform, new Vector3(0, 0, -200));
                abc.PanelType = JunXianChangePanel.ChangeType.UP;
            }
        }

        // Lines start at y = 46 and step down 11 each, so the third line sits at y = 24.
        float xx = 0;
        float yy = 46;

        float max = 0;

        List<SpriteText> _getGGG = new List<SpriteText>();

        for (int i = 0; i < _getJianLiStrList.Count; i++)
        {
            _getGGG.Add(CreatText(new Vector3(xx, yy, -5), _getJianLiStrList[i]));
            yy += -11;

            // Tracks the widest label, because the centering below needs the width of the whole
            // block.
            if (_getGGG[i].boundary.x > max)
            {
                max = _getGGG[i].boundary.x;
            }
        }

        // The labels are left-anchored, so shifting each one left by half the widest width centers
        // the block on x = 0. With a widest width of 80, every line starts at x = -40.
        for (int i = 0; i < _getGGG.Count; i++)
        {
            _getGGG[i].transform.localPosition -= new Vector3(max / 2, 0);
        }
    }

    /// <summary>
    /// Wraps text at width 78, or 92 for English. The underline goes at x = 0, 0.6 of the text
    /// height plus 1 below the label's center. Only the text is returned, so the centering in
    /// SetResultData does not move the underline.
    /// </summary>
    SpriteText CreatText(Vector3 pos, string str)
    {
        float maxWidth = 78;

        if (GameConfig.Language == LanguageType.EN)
        {
            maxWidth = 92;
        }

        SpriteText text= ComUICtrl.CreatText(_tempBG.gameObject, pos, "getV", str, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left, maxWidth);

        Goblin BgLine = Goblin.CreateSimple(_tempBG.transform, new Vector3(0, 
            text.transform.localPosition.y - (text.boundary.y * 0.6f) - 1, -5), "CommonBtnUI/BaiXian");

        BgLine.transform.localScale = new Vector3(0.7f, 0.5f, 1);

        return text;
    }
}
