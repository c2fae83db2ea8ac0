/*
 * Runs the union boss battle screen. It builds the boss portrait, HP bar, countdown and attack
 * buttons, then each frame polls the server for new hits, plays them back one at a time, and
 * leaves for the prepare panel when the boss is defeated or released. UnionBossBattleInfo holds
 * the polled state; its Message map, keyed by remaining HP with the damage as value, is a queue
 * that polling fills and AttackQueue drains. Init must run before Start, because Start and the UI
 * builders read battleInfo. Attack buttons go through AttackBtnCallback for cost checks and
 * confirmation, then SendAttackWebrequest, which handles server error codes or opens the battle
 * page and reward chest.
 */
using LitJson;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;

/// <summary>
/// Snapshot of one attack-info poll, built from the server JSON by GameDataMng.JsonToObject and
/// handed to the panel through Init.
/// </summary>
class UnionBossBattleInfo
{
    #region Base
    public int Level;
    public int HpLeft;
    public int HpAll;
    public int AttackNum;
    public int BossLevelTime;
    private CountdownTimer attackCdTimer = new CountdownTimer();
    #endregion
    #region New
    public int AttackAll;
    public int MyRank;
    public int BuffCnt;
    public string result;
    #endregion
    /// <summary>
    /// Truncates the timer's seconds to a whole number, so 2.7 reads as 2; the attack button uses a
    /// value above zero to pick the paid attack.
    /// </summary>
    public int AttackCD { get { return (int)attackCdTimer.Seconds; } set { attackCdTimer.Seconds = value; } }
    /// <summary>
    /// Not stored per snapshot: it always reads the boss from the global union boss session info.
    /// </summary>
    public OneCardInfo BossInfo { get { return GameDataMng.UserInfo.UnionBossSessionInfo.BossInfo; } }
    Dictionary<int, int> message = new Dictionary<int, int>();
    /// <summary>
    /// The setter merges rather than replaces: only keys not already present are added, existing
    /// entries are never overwritten, and nothing is removed. Assigning an empty dictionary
    /// therefore changes nothing.
    /// </summary>
    public Dictionary<int, int> Message 
    { 
        get { return message; }
        set {
            foreach (var item in value)
            {
                if (!message.ContainsKey(item.Key))
                {
                    message.Add(item.Key, item.Value);
                }
            }
        }
    }
}

/// <summary>
/// Page object for the battle view; it keeps its own hpLeft/hpAll copies for display and shares the
/// hit queue through battleInfo.Message.
/// </summary>
class UnionBossBattlePanel :PageBase
{
    #region UI变量
    //帮会信息相关界面变量
    UIScrollList list;
    #endregion
    #region 战斗界面
    UnionBossBattleInfo battleInfo;
    private ProChanged hPBarChange;
    private SpriteText hpText;
    /// <summary>
    /// Display copies of the boss HP, reset by Init on every poll and lowered by AttackEffect as
    /// queued hits play back.
    /// </summary>
    int hpLeft;
    int hpAll;
    Goblin bossImage;
    CountdownTimer countdown = new CountdownTimer();
    SpriteText countText;
    TexButton attackBtn;
    TexButton buffBtn;
    GameObject buffObj;
    SpriteText buffText;
    Goblin buffArrow;
    Goblin rankTable;
    List<RankItem> rankItemList = new List<RankItem>();
    /// <summary>
    /// One row of the ten-row damage ranking table: rank, name and damage text on a striped
    /// background.
    /// </summary>
    class RankItem
    {
        SpriteText rankText;
        SpriteText nameText;
        SpriteText damageText;

        public RankItem(GameObject parent, Vector3 pos, int idx)
        {
            // Odd indexes get the cyan background and even ones grey, so rows alternate: 0 grey, 1
            // cyan, 2 grey.
            Goblin frame = Goblin.CreateSimple(parent.transform, (idx % 2 == 1) ? gbd_CommonBg.ItemBG_Cyan : gbd_CommonBg.ItemBG_Grey, new Rect(0, 0, 256, 42), "GB_BG", GBE_Anchor.UpperLeft);
            frame.transform.localPosition = pos;
            rankText = ComUICtrl.CreatText(frame.gameObject, new Vector3(3f, 0, -1), "RankText", string.Empty,
                Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left);
            nameText = ComUICtrl.CreatText(frame.gameObject, new Vector3(6.5f, 0, -1), "NameText", string.Empty,
                Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left);
            damageText = ComUICtrl.CreatText(frame.gameObject, new Vector3(52.5f, 0, -1), "DamageText", string.Empty,
                Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Right);
        }

        public void FillUIs(UnionBossResultItemFormat rankInfo)
        {
            // A null entry blanks the row, so rows past the end of a shorter ranking show empty.
            if (rankInfo == null)
            {
                rankText.Text = string.Empty;
                nameText.Text = string.Empty;
                damageText.Text = string.Empty;
            }
            else
            {
                rankText.Text = rankInfo.Rank.ToString();
                nameText.Text = rankInfo.Name;
                damageText.Text = rankInfo.Damage.ToString();
            }
        }
    }
    #endregion
    #region Inter
    public override int BG_Top_Y { get { return MAIN_TOP; } }
    /// <summary>
    /// Must be called before Start, since Start reads BossLevelTime and the UI builders read
    /// BossInfo, Level and the HP values.
    /// </summary>
    public void Init(UnionBossBattleInfo battleInfo)
    {
        this.battleInfo = battleInfo;
        this.hpLeft = battleInfo.HpLeft;
        this.hpAll = battleInfo.HpAll;
    }
    /// <summary>
    /// Set by ToResultPanel; once true, AttackEffect and CheckTimeOut stop triggering the switch
    /// again on later frames.
    /// </summary>
    bool isCheckEndWeb = false;
    #endregion
    #region funcs

    public override void Start()
    {
        base.Start();
        // The countdown starts from the level time of the snapshot passed to Init.
        countdown.Seconds = battleInfo.BossLevelTime;
        MyDebug.LogError("LLLLLLLLLLL+" + battleInfo.BossLevelTime);
        CreateUIs(gameObject);
    }
    #region CreateUI
    private void CreateUIs(GameObject parent)
    {
        countText = ComUICtrl.CreatText(parent
            , new Vector3(-61.5f, 75.5f, -1)
            , "CountDown"
            , string.Empty
            , Color.white
            , FontSize.BETWEEN
            , SpriteText.Anchor_Pos.Middle_Left);
        AddHpPart(parent);
        AddBossPart(ComUICtrl.CreateObj(parent, new Vector3(0, -15 - 1f, -1), "BossObj", false));
        AddAttackPart(parent);
    }

    private void AddHpPart(GameObject parent)
    {
        ComUICtrl.CreatText(parent
            , new Vector3(17f, 75f + 0.5f, -1)
            , "BossName"
            , string.Format("{0}(Lv{1})", battleInfo.BossInfo.Name, battleInfo.Level)
            , Color.white
            , FontSize.SML
            , SpriteText.Anchor_Pos.Middle_Center);
        // The float cast avoids integer division: 750/1000 would give 0 in ints, but gives 0.75
        // here.
        float perEnd = hpLeft / (float)hpAll;
        ImageProgressBar bloodBar = ComUICtrl.CreatUIProgressBarBtn(parent
            , new Vector3(8.9f, 83f + 0.5f, -2)
            , "TiaoZhan/hp", 50, ProgressBarType.red);
        bloodBar.transform.localScale = new Vector3(0.8f, 1, 1);
        this.hPBarChange = parent.AddComponent<ProChanged>();
        // Passes the same ratio as both values; AttackEffect later moves only PerEnd as HP falls.
        this.hPBarChange.Init(bloodBar, perEnd, perEnd, 1f);
        hpText = ComUICtrl.CreatText(bloodBar.gameObject
            , new Vector3(0, 0, -2)
            , "HPText", hpLeft + "/" + hpAll
            , Color.white
            , FontSize.MID);
        var notice = ComUICtrl.CreatText(bloodBar.gameObject
            , new Vector3(-78.9f, 0, -2)
            , "YLHP"
            , MLString.UnionBossHp
            , Color.red
            , FontSize.MID);
        notice.transform.localScale = new Vector3(1.3f, 1.2f, 1);
        // English text gets its normal 1x scale instead of the enlarged label.
        if (GameConfig.Language == LanguageType.EN)
        {
            notice.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    private void AddBossPart(GameObject parent)
    {
        bossImage = Goblin.CreateSimple(parent.transform
            , new Vector3(0, 37, -1)
            , "Cards/" + battleInfo.BossInfo.Image
            , null
            , GBE_Anchor.UpperCenter);
        bossImage.transform.localScale = new Vector3(1.68f, 1.68f, 1);
        // For Korean the boss art is halved from 1.68 to 0.84.
        if (GameConfig.Language == LanguageType.KR)
        {
            bossImage.transform.localScale /= 2;
        }
        Goblin.CreateSimple(parent.transform
            , new Vector3(0, 21 + 3.3f + 0.2f, 0)
            , "comm/firebg"
            , null
            , GBE_Anchor.UpperCenter);

        var detailBcak = Goblin.CreateSimple(parent.transform
            , gbd_comm.TextBackCenter
            , new Rect(0, 0, 640, 46)
            , "DetailBcak"
            , GBE_Anchor.UpperCenter);
        detailBcak.SetCellColor(new Color32(144, 7, 7, 160));
        detailBcak.transform.localPosition = new Vector3(0, -16.5f, -3);
        ComUICtrl.CreatText(detailBcak.gameObject
            , new Vector3(0, 0, -1)
            , "DetailText"
            , MLString.UnionBossComplete
            , Color.white
            , FontSize.SML);
        var fframe = Goblin.CreateSimple(parent.transform
           , new Vector3(0, -12.4f, -3)
           , "BigBoss/font_bg"
           , null
           , GBE_Anchor.UpperCenter);
    }

    private void AddAttackPart(GameObject parent)
    {
        attackBtn = ComUICtrl.CreateTexButton(parent
            , new Vector3(-30, -52, -1)
            , () =>
            {
                // During cooldown the button offers an immediate attack for 5 currency, which
                // AttackBtnCallback confirms; otherwise the attack is free.
                if (battleInfo.AttackCD > 0)
                {
                    AttackBtnCallback(5, 0, GameDataMng.UserInfo.Union.ID);
                }
                else
                {
                    AttackBtnCallback(0, 0, GameDataMng.UserInfo.Union.ID);
                }

            }
            , MLString.BigBoss_Attack
            , "CommonBtnUI/button_PVP"
            , SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        buffBtn = ComUICtrl.CreateTexButton(parent
            , new Vector3(30, -52, -1)
            , () =>
            {
                // Type 1 is the power attack, priced by the configured cost and paid in Energy
                // rather than currency.
                AttackBtnCallback(GameDataMng.GameInfo.UnionBossGameInfo.Cost, 1, GameDataMng.UserInfo.Union.ID);
            }
            , MLString.BigBoss_PowerAttack
            , "CommonBtnUI/button_PVP"
            , SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
    }

    private void BuffBtnCallback(int cnt)
    {
        // Looks up the config for the requested buff level; a missing level means no further
        // upgrade is available.
        Dictionary<int, BigBossBuffConfig> buffs = GameDataMng.GameInfo.BigBossGameInfo.Buffs;
        BigBossBuffConfig buff;
        if (buffs != null && buffs.TryGetValue(cnt, out buff))
        {
            ComUICtrl.CreateDialog(gameObject, string.Format("花费{0}元宝攻击力提升{1}", buff.Cost, GetEffect(cnt)), MLString.QUE_DING
           , () =>
           {
               WebRequestHelper.BigBossBuff((msg) =>
               {
                   // Stores the new buff level from the server reply and grays the button when no
                   // config exists for it.
                   battleInfo.BuffCnt = (int)msg[string.Empty];
                   if (!buffs.ContainsKey(battleInfo.BuffCnt))
                   {
                       buffBtn.SetGray();
                   }
               }, cnt);
           });
        }
        else
        {
            ComUICtrl.CreatePopTip("加成效果已经最高");
        }
    }

    /// <summary>
    /// Shows the buff badge with the total percent up to this level, or hides it when the total is
    /// zero.
    /// </summary>
    private void ShowBuffEffect(int cnt)
    {
        int effect = GetEffect(cnt);
        if (effect > 0)
        {
            buffObj.SetActive(true);
            buffText.Text = string.Format("{0}%", effect);
        }
        else
        {
            buffObj.SetActive(false);
        }
    }

    private int GetEffect(int cnt)
    {
        Dictionary<int, BigBossBuffConfig> buffs = GameDataMng.GameInfo.BigBossGameInfo.Buffs;
        // Sums the Effect of every buff level at or below cnt: with levels {1:10, 2:15, 3:20} and
        // cnt 2 the result is 25. A null table or cnt below every key gives 0.
        return buffs == null ? 0 : buffs.Where(item => item.Key <= cnt).Sum(item => item.Value.Effect);
    }

    private void AttackBtnCallback(int cost, int type, int unionid)
    {
        // Type 0 is paid in currency (YuanBao): too little opens a recharge dialog, a positive
        // cost asks for confirmation, and a zero cost sends at once. With cost 5 and a balance of
        // 3, the recharge dialog appears.
        if (type == 0)
        {
            if (cost > GameDataMng.UserInfo.YuanBao)
            {
                ComUICtrl.CreateDialog(gameObject
                , string.Format(MLString.BigBoss_ImmediateAttack_LackTip, cost)
                , MLString.CHONG_ZHI
                , () => MainMenuMeths.CreateRechargePanel()
                , MLString.QU_XIAO
                );
            }
            else if (cost > 0)
            {
                ComUICtrl.CreateDialog(gameObject
                    , string.Format(MLString.BigBoss_ImmediateAttack_Tip, cost)
                    , MLString.QUE_DING
                    , () => SendAttackWebrequest(cost, type, unionid)
                  );
            }
            else
            {
                SendAttackWebrequest(cost, type, unionid);
            }
        }
        else
        {
            // The power attack always checks Energy and always confirms before sending.
            if (cost > GameDataMng.UserInfo.Energy)
            {
                ComUICtrl.createLackTipPanel(gameObject, DaoJuID.Energy, null);
            }
            else
            {
                ComUICtrl.CreateDialog(gameObject
                , string.Format(MLString.BigBoss_PowerAttack_Tip, cost)
                , MLString.QUE_DING
                , () => SendAttackWebrequest(cost, type, unionid)
                );
            }
        }
    }

    private void SendAttackWebrequest(int cost, int type, int unionid)
    {
        WebRequestHelper.UnionBossAttack((msg) =>
        {
            // Error "1" only shows a tip and keeps the panel. "2" and "3" end the battle. Any
            // other error code falls through and is parsed as a battle result.
            if (msg.ContainsKey("error"))
            {
                string errorCode = (string)msg["error"];
                if (errorCode.Equals("1"))
                {
                    ComUICtrl.CreatePopTip(MLString.BigBoss_MultiAttack_tip);
                    return;
                }
                else if (errorCode.Equals("2"))
                {
                    ActivityEnd();
                    return;
                }
                else if (errorCode.Equals("3"))
                {
                    MyDebug.LogError("attack1111111");
                    BossRelease();
                    return;
                }
            }
            BattleInfo fightResult = GameDataMng.JsonToObject<BattleInfo>(msg);
            // The parent is captured before the battle page opens, so the reward chest created
            // later in the callback attaches where this panel lived.
            var parent = transform.parent;
            PagesRoot.CreatePage<BattlePage>(isNeedBack: true).init(fightResult, () =>
            {
                MyPanelBase.CreatePanel<BaoXiang>(parent, new Vector3(0, 0, -37)).SetData(fightResult.RewardMsg, () =>
                      {
                          // After the chest closes, fresh attack info is fetched and the union
                          // boss page is switched to its battle panel with that data.
                          WebRequestHelper.UnionBossGetAttackInfo((msg2
                              ) => { UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.Battle, msg2); }, GameDataMng.UserInfo.Union.ID);
                      });
            }, FightFromType.TiaoZhanBoss, true);
        }, cost, type, unionid);
    }

    private void AttackEffect(KeyValuePair<int,int> attack)
    {
        // Each queued entry holds the boss HP left after the hit as Key and that hit's damage as
        // Value.
        hpLeft = attack.Key;
        int offerDamage = attack.Value;
        // A hit that drops HP to zero or below ends the battle once and shows no damage number.
        if (hpLeft <= 0 && !isCheckEndWeb)
        {
            ActivityEnd();
            return;
        }
        // Only the target ratio is set; for example 300 of 1000 HP gives 0.3.
        hPBarChange.PerEnd = hpLeft / (float)hpAll;
        hpText.Text = hpLeft + "/" + hpAll;
        // The integer Range excludes its upper bound, so x runs from -50 to 49; the float y spans
        // -12 to 65.
        Vector3 pos = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(-12f, 65f), -5);
        NumberSprite sprite = ComUICtrl.CreateNumSprite(gameObject, pos, "ImageNum/NormalAttack", 23,
            NumberSprite.Align.Center);
        sprite.transform.localScale = GetScale(offerDamage);
        sprite.SetNumber("-" + offerDamage);
        // The number grows from 0.3 of its set scale with an elastic ease over one second. iTween
        // then calls DestroyObj by name on this panel's object, passing the sprite, so renaming
        // that method would leave the numbers undestroyed.
        iTween.ScaleFrom(sprite.gameObject, iTween.Hash("x", 0.3f, "y", 0.3f, "time", 1,
            "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "DestroyObj",
            "oncompletetarget", gameObject, "oncompleteparams", sprite.gameObject));
    }

    private void AddRankPart(GameObject parent)
    {
        rankTable = Goblin.CreateSimple(parent.transform
        , gbd_HuoDong.BlackLace
        , new Rect(0, 0, 275, 500)
        , "RankTable"
        , GBE_Anchor.UpperRight);
        rankTable.transform.localPosition = new Vector3(64 + 9, 20 - 2, -100);
        if (GameConfig.Language == LanguageType.EN)
        {
            rankTable.transform.localPosition = new Vector3(64 + 9, 20 - 7, -100);
        }
        ComUICtrl.CreatText(rankTable.gameObject
            , new Vector3(26.8f, 46, -1)
            , "Rank"
            , MLString.BigBoss_Rank
            , Color.white
            , FontSize.SML);
        const float offY = 37.5f;
        const float lineHei = 8.8f;
        // Builds ten rows stepped 8.8 down from 37.5, so the last row (i = 9) sits at y -41.7.
        for (int i = 0; i < 10; i++)
        {
            rankItemList.Add(new RankItem(rankTable.gameObject, new Vector3(2, offY - lineHei * i, -1), i));
        }
    }
    #endregion
    /// <summary>
    /// The check skips objects already destroyed, since Unity's bool conversion is false for them.
    /// </summary>
    void DestroyObj(GameObject obj)
    {
        if (obj)
        {
            Destroy(obj);
        }
    }
    /// <summary>
    /// Hits below 8000 keep normal size; 8000 and above are drawn 1.3 times larger, for example
    /// 12000.
    /// </summary>
    Vector3 GetScale(int damage)
    {
        if (damage < 8000)
        { return Vector3.one; }
        return new Vector3(1.3f, 1.3f, 1f);
    }

    /// <summary>
    /// Plays back one queued hit per call, removing it by key so the same HP value is not replayed.
    /// </summary>
    void AttackQueue()
    {
        Dictionary<int, int> message = battleInfo.Message;
        if (message.Count > 0)
        {
            // First() takes whichever entry the dictionary enumerates first.
            var attack = message.First();
            AttackEffect(attack);
            message.Remove(attack.Key);
            MyDebug.LogError("count: "+message.Count);
        }
    }
    /// <summary>
    /// Both timers start at -1, so the first poll and first playback happen on the first frame. Min
    /// and Max bound the random gap between hit playbacks in seconds.
    /// </summary>
    float attackDelay = -1;
    public float Max = 0.2f;
    public float Min = 0.1f;
    /// <summary>
    /// Order each frame: poll the server, play a hit, refresh the button text, check for timeout,
    /// then redraw the countdown.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        UpdateGetAttackInfo();
        ShowAttack();
        SetBtnsState();
        CheckTimeOut();
        countText.Text = string.Format(MLString.UnionBossLeftTime, ChangeTimeForm.SetTimeInfo((int)countdown.Seconds));
    }
    void SetBtnsState()
    {
        // With cd at 3 the button shows the relive text with 3; at zero or below it shows the
        // normal attack label.
        int cd = battleInfo.AttackCD;
        if (cd <= 0)
        {
            attackBtn.Text = MLString.BigBoss_Attack;
        }
        else if (cd > 0)
        {
            attackBtn.Text = string.Format(MLString.BigBoss_Battle_Relive, cd);
        }
    }
    float InfoDelay = -1;
    void UpdateGetAttackInfo()
    {
        // Polls at once on the first frame and then every 3 seconds.
        InfoDelay -= Time.deltaTime;
        if (InfoDelay < 0)
        {
            InfoDelay = 3;
            WebRequestHelper.UnionBossGetAttackInfo((msg) =>
            {
                // Init replaces battleInfo with the fresh object. Queued Message entries from the
                // previous object are carried over, and only hits below the shown HP are added.
                // The cooldown and BossLevelTime come from the new poll.
                var fresh = GameDataMng.JsonToObject<UnionBossBattleInfo>(msg);
                // Only hits leaving less HP than currently shown are queued: with hpLeft 500 and
                // polled keys 600 and 450, only 450 is kept.
                battleInfo.Message = fresh.Message.Where(item => item.Key < hpLeft).ToDictionary(item => item.Key, item => item.Value);
                // Clearing first matters because the merge setter only adds missing keys; without
                // it the fresh snapshot would keep entries the filter dropped.
                fresh.Message.Clear();
                fresh.Message = battleInfo.Message;
                Init(fresh);
            }, GameDataMng.UserInfo.Union.ID).bForceWait = false;
        }
    }

    void ShowAttack()
    {
        attackDelay -= Time.deltaTime;
        if (attackDelay < 0)
        {
            // Each expiry waits a random 0.1–0.2 seconds with the defaults before the next hit
            // plays.
            attackDelay = UnityEngine.Random.Range(Min, Max);
            AttackQueue();
        }
    }
    void BossRelease()
    {
        ComUICtrl.CreatePopTip(MLString.UnionBoss_Release);
        ToResultPanel();
    }
    void ActivityEnd()
    {
        ComUICtrl.CreatePopTip(MLString.UnionBoss_Defeated);
        ToResultPanel();
    }
    void CheckTimeOut()
    {
        // After the switch has started, this stops the popup and panel switch from repeating every
        // frame.
        if (isCheckEndWeb) { return; }
        // Reads the level time from the latest poll, not the local countdown, so the release
        // triggers when the server reports 0.
        if (battleInfo.BossLevelTime == 0)
        {
            BossRelease();
        }
    }

    void ToResultPanel()
    {
        // The flag is set before the switch so per-frame checks stop at once.
        isCheckEndWeb = true;
        UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.Prepare);
    }
    #endregion
}
