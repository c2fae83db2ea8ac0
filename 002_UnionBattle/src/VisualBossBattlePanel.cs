/*
 * Runs the boss battle screen from the VisualBossBattleInfo given to Init, which must be called
 * before Start, because Start builds the HP bar, boss image, attack buttons and sliding rank table
 * from it. Each frame, Update polls the server for attack info every 3 seconds, replays one queued
 * hit after a random short delay, relabels the attack button from the cooldown, checks the end
 * time and redraws the countdown. An attack goes through a confirmation dialog and a web request;
 * a successful reply then leads through a battle page and a reward chest before the panel is
 * reloaded. Defeat, timeout and release all go through ToResultPanel, whose isCheckEndWeb flag
 * stops repeated end handling while the reward request is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

internal class VisualBossBattlePanel : PageBase
{
    /// <summary>
    /// Seeded once from EndTime in Start and used only for the countdown text; CheckTimeOut reads
    /// battleInfo.EndTime instead.
    /// </summary>
    private CountdownTimer countdown = new CountdownTimer();
    private UIScrollList list;
    private VisualBossBattleInfo battleInfo;
    private ProChanged hPBarChange;
    private SpriteText hpText;
    /// <summary>
    /// Shown HP, separate from battleInfo.HpLeft: AttackEffect sets it to each replayed hit's key,
    /// and Init resets it to the server value on every poll.
    /// </summary>
    private int hpLeft;
    private int hpAll;
    private Goblin bossImage;
    private SpriteText countText;
    private TexButton attackBtn;
    private TexButton buffBtn;
    private GameObject buffObj;
    private SpriteText buffText;
    private Goblin buffArrow;
    private ImageButton openRankBtn;
    private ImageButton closeRankBtn;
    private Goblin rankTable;
    private List<RankItem> rankItemList;
    /// <summary>
    /// Starting below zero makes the first Update replay a queued hit at once; InfoDelay below does
    /// the same for the first poll.
    /// </summary>
    private float attackDelay;
    public float Max;
    public float Min;
    private float InfoDelay;
    /// <summary>
    /// True from the reward request until its reply, so the HP-zero and end-time checks do not fire
    /// ToResultPanel again every frame.
    /// </summary>
    private bool isCheckEndWeb;

    public VisualBossBattlePanel()
    {
        this.rankItemList = new List<RankItem>();
        this.attackDelay = -1f;
        this.Max = 0.2f;
        this.Min = 0.1f;
        this.InfoDelay = -1f;
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    private void ActivityEnd()
    {
        ComUICtrl.CreatePopTip(MLString.BigBoss_Defeated);
        this.ToResultPanel();
    }

    private void ActivityTimeOut()
    {
        ComUICtrl.CreatePopTip(MLString.BigBoss_End);
        this.ToResultPanel();
    }

    private void AddAttackPart(GameObject parent)
    {
        // While the cooldown runs, a normal attack costs 5 (paid in YuanBao by AttackBtnCallback
        // type 0); otherwise it is free and sent without a dialog.
        this.attackBtn = ComUICtrl.CreateTexButton(parent, new Vector3(-30f, -52f, -1f), () => { if (this.battleInfo.AttackCD > 0) this.AttackBtnCallback(5, 0); else this.AttackBtnCallback(0, 0); }, MLString.BigBoss_Attack, "CommonBtnUI/button_PVP", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        // Power attack is type 1, paid in energy at the configured cost.
        this.buffBtn = ComUICtrl.CreateTexButton(parent, new Vector3(30f, -52f, -1f), () => { this.AttackBtnCallback(GameDataMng.GameInfo.VisualBossGameInfo.Cost, 1); }, MLString.BigBoss_PowerAttack, "CommonBtnUI/button_PVP", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
    }

    private void AddBossPart(GameObject parent)
    {
        this.bossImage = Goblin.CreateSimple(parent.transform, new Vector3(0f, 37f, -1f), "Cards/" + this.battleInfo.BossInfo.Image, null, GBE_Anchor.MiddleCenter);
        this.bossImage.transform.localScale = new Vector3(1.68f, 1.68f, 1f);
        // Korean builds halve the scale, from 1.68 to 0.84.
        if (GameConfig.Language == LanguageType.KR)
        {
            this.bossImage.transform.localScale = this.bossImage.transform.localScale / 2f;
        }
        Goblin.CreateSimple(parent.transform, new Vector3(0f, 24.5f, 0f), "comm/firebg", null, GBE_Anchor.MiddleCenter);
        Goblin goblin = Goblin.CreateSimple(parent.transform, gbd_comm.TextBackCenter, new Rect(0f, 0f, 640f, 46f), "DetailBcak", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
        goblin.SetCellColor(new Color(0.5647059f, 0.02745098f, 0.02745098f, 0.627451f), 0, 0);
        goblin.transform.localPosition = new Vector3(0f, -16.5f, -3f);
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 0f, -1f), "DetailText", string.Format(MLString.BigBoss_Battle_Mine, this.battleInfo.AttackNum, this.battleInfo.AttackAll), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        Goblin.CreateSimple(parent.transform, new Vector3(0f, -12.4f, -3f), "BigBoss/font_bg", null, GBE_Anchor.MiddleCenter);
    }

    private void AddHpPart(GameObject parent)
    {
        ComUICtrl.CreatText(parent, new Vector3(0f, 75.5f, -1f), "BossName", string.Format("{0}(Lv{1})", this.battleInfo.BossInfo.Name, this.battleInfo.Level), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        if (GameConfig.Language == LanguageType.EN)
        {
            ComUICtrl.CreatText(parent, new Vector3(42f, 75.5f, -1f), "MyScore", string.Format("MyScore:{0}", this.battleInfo.AttackAll), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            ComUICtrl.CreatText(parent, new Vector3(39f, 69f, -1f), "MyRank", string.Format("MyRank:{0}", this.battleInfo.MyRank), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        }
        // The float cast avoids integer division, so 750 of 1000 HP gives 0.75 rather than 0.
        float perB = ((float) this.hpLeft) / this.hpAll;
        ImageProgressBar bar = ComUICtrl.CreatUIProgressBarBtn(parent, new Vector3(0f, 83.5f, -2f), "TiaoZhan/hp", 50f, ProgressBarType.red);
        this.hPBarChange = parent.AddComponent<ProChanged>();
        // Start and end ratios are equal, so the bar starts still; AttackEffect later moves
        // PerEnd.
        this.hPBarChange.Init(bar, perB, perB, 1f);
        this.hpText = ComUICtrl.CreatText(bar.gameObject, new Vector3(0f, 0f, -2f), "HPText", this.hpLeft + "/" + this.hpAll, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    private void AddRankPart(GameObject parent)
    {
        this.openRankBtn = ComUICtrl.CreateImageButton(parent, new Vector3(62f, 18f, -99f), "Union/Transport/jiantou_1", new Action(this.OpenRankCallback), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
        this.rankTable = Goblin.CreateSimple(parent.transform, gbd_HuoDong.BlackLace, new Rect(0f, 0f, 275f, 500f), "RankTable", new GBE_Anchor?(GBE_Anchor.UpperCenter));
        this.rankTable.transform.localPosition = new Vector3(73f, 18f, -100f);
        if (GameConfig.Language == LanguageType.EN)
        {
            this.rankTable.transform.localPosition = new Vector3(73f, 13f, -100f);
        }
        this.closeRankBtn = ComUICtrl.CreateImageButton(this.rankTable.gameObject, new Vector3(-1.7f, 0f, -1f), "Union/Transport/jiantou_2", new Action(this.RankCloseCallback), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
        ComUICtrl.CreatText(this.rankTable.gameObject, new Vector3(26.8f, 46f, -1f), "Rank", MLString.BigBoss_Rank, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        // Rows step 8.8 downward from 37.5, so row 9 sits at 37.5 - 79.2 = -41.7.
        float y = 37.5f;
        float num2 = 8.8f;
        // A fixed ten rows; OpenRankCallback fills at most this many.
        for (int i = 0; i < 10; i++)
        {
            this.rankItemList.Add(new RankItem(this.rankTable.gameObject, new Vector3(2f, y - (num2 * i), -1f), i));
        }
    }

    /// <summary>
    /// Type 0 pays cost in YuanBao: a shortage offers recharge, a positive cost asks for
    /// confirmation and zero sends at once. Any other type pays in energy and always confirms.
    /// </summary>
    private void AttackBtnCallback(int cost, int type)
    {
        if (type == 0)
        {
            if (cost > GameDataMng.UserInfo.YuanBao)
            {
                ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.BigBoss_ImmediateAttack_LackTip, cost), MLString.CHONG_ZHI, new Action(() => { MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing); }), MLString.QU_XIAO, null, -501f, false, string.Empty, false);
            }
            else if (cost > 0)
            {
                ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.BigBoss_ImmediateAttack_Tip, cost), MLString.QUE_DING, new Action(() => { this.SendAttackWebrequest(cost, type); }), null, null, -501f, false, string.Empty, false);
            }
            else
            {
                this.SendAttackWebrequest(cost, type);
            }
        }
        else if (cost > GameDataMng.UserInfo.Energy)
        {
            // Not enough energy shows the lack-of-item panel and sends nothing.
            ComUICtrl.createLackTipPanel(base.gameObject, DaoJuID.Energy, null);
        }
        else
        {
            ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.BigBoss_PowerAttack_Tip, cost), MLString.QUE_DING, new Action(() => { this.SendAttackWebrequest(cost, type); }), null, null, -501f, false, string.Empty, false);
        }
    }

    private void AttackEffect(KeyValuePair<int, int> attack)
    {
        // A queued hit's key is the boss HP left after it and its value is the damage, so the
        // shown HP follows the replay order.
        this.hpLeft = attack.Key;
        int num = attack.Value;
        // A hit leaving HP at or below zero ends the activity instead of showing damage.
        if ((this.hpLeft <= 0) && !this.isCheckEndWeb)
        {
            MyDebug.LogError("AttackEffect000");
            this.ActivityEnd();
        }
        else
        {
            // Setting PerEnd lets ProChanged animate the bar toward the new ratio.
            this.hPBarChange.PerEnd = ((float) this.hpLeft) / this.hpAll;
            this.hpText.Text = this.hpLeft + "/" + this.hpAll;
            // The int overload of Random.Range excludes its maximum, so x runs from -50 to 49; y
            // is a float from -12 to 65.
            Vector3 localPosition = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(-12f, 65f), -5f);
            NumberSprite sprite = ComUICtrl.CreateNumSprite(base.gameObject, localPosition, "ImageNum/NormalAttack", 0x17, NumberSprite.Align.Center);
            sprite.transform.localScale = this.GetScale(num);
            sprite.SetNumber("-" + num);
            // The number grows from 0.3 scale over one second, then DestroyObj on this panel
            // removes it.
            iTween.ScaleFrom(sprite.gameObject, iTween.Hash(new object[] { "x", 0.3f, "y", 0.3f, "time", 1, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "DestroyObj", "oncompletetarget", base.gameObject, "oncompleteparams", sprite.gameObject }));
        }
    }

    private void AttackQueue()
    {
        Dictionary<int, int> dictionary = this.battleInfo.Message;
        if (dictionary.Count > 0)
        {
            // This takes whichever entry the dictionary enumerates first, which is not guaranteed
            // to be the highest HP key.
            KeyValuePair<int, int> attack = dictionary.First<KeyValuePair<int, int>>();
            this.AttackEffect(attack);
            // Removing by key means each hit plays once; each call plays at most one hit.
            dictionary.Remove(attack.Key);
            MyDebug.LogError("count: " + dictionary.Count);
        }
    }

    private void BossRelease()
    {
        ComUICtrl.CreatePopTip(MLString.BisBoss_Release);
        this.ToResultPanel();
    }

    private void BuffBtnCallback(int cnt)
    {
        Dictionary<int, VisualBossBuffConfig> buffs = GameDataMng.GameInfo.VisualBossGameInfo.Buffs;
        VisualBossBuffConfig config;
        // Buffs are keyed by buff count. A missing entry for cnt means no further level exists, so
        // only a pop tip is shown.
        if ((buffs != null) && buffs.TryGetValue(cnt, out config))
        {
            ComUICtrl.CreateDialog(base.gameObject, string.Format("花费{0}元宝攻击力提升{1}", config.Cost, this.GetEffect(cnt)), MLString.QUE_DING, new Action(() =>
            {
                WebRequestHelper.VisualBossBuff((JsonData msg) =>
                {
                    // The reply's empty-key field is the new buff count; when no config exists for
                    // that count, the button is grayed.
                    this.battleInfo.BuffCnt = (int) msg[string.Empty];
                    if (!buffs.ContainsKey(this.battleInfo.BuffCnt))
                    {
                        this.buffBtn.SetGray();
                    }
                }, cnt);
            }), null, null, -501f, false, string.Empty, false);
        }
        else
        {
            ComUICtrl.CreatePopTip("加成效果已经最高");
        }
    }

    private void ShowBuffEffect(int cnt)
    {
        int effect = this.GetEffect(cnt);
        // GetEffect sums every level up to cnt, so a zero total hides the buff display.
        if (effect > 0)
        {
            this.buffObj.SetActive(true);
            this.buffText.Text = string.Format("{0}%", effect);
        }
        else
        {
            this.buffObj.SetActive(false);
        }
    }

    private void CheckTimeOut()
    {
        // EndTime is refreshed from the server on each poll through Init, not counted down
        // locally.
        if (!this.isCheckEndWeb)
        {
            if (this.battleInfo.EndTime <= 0)
            {
                this.BossRelease();
            }
        }
    }

    private void CreateUIs(GameObject parent)
    {
        this.countText = ComUICtrl.CreatText(parent, new Vector3(-61.5f, 75.5f, -1f), "CountDown", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        this.AddHpPart(parent);
        // The boss part sits under its own child object, offset 16 units down.
        this.AddBossPart(ComUICtrl.CreateObj(parent, new Vector3(0f, -16f, -1f), "BossObj", false));
        this.AddAttackPart(parent);
        this.AddRankPart(parent);
    }

    private void DestroyObj(GameObject obj)
    {
        if (obj)
        {
            UnityEngine.Object.Destroy(obj);
        }
    }

    private int GetEffect(int cnt)
    {
        Dictionary<int, VisualBossBuffConfig> dictionary = GameDataMng.GameInfo.VisualBossGameInfo.Buffs;
        // Sums Effect over all levels at or below cnt. For example, {1:10, 2:15, 3:20} with cnt 2
        // gives 25; null config gives 0.
        return ((dictionary != null) ? dictionary.Where(item => item.Key <= cnt).Sum(item => item.Value.Effect) : 0);
    }

    private Vector3 GetScale(int damage)
    {
        // Hits of 8000 or more get a 1.3 scale; all others keep normal size.
        if (damage >= 0x1f40)
        {
            return new Vector3(1.3f, 1.3f, 1f);
        }
        return Vector3.one;
    }

    /// <summary>
    /// Used both before Start and after every poll with a freshly parsed object, replacing
    /// battleInfo and resetting hpLeft and hpAll to the server values.
    /// </summary>
    public void Init(VisualBossBattleInfo battleInfo)
    {
        this.battleInfo = battleInfo;
        this.hpLeft = battleInfo.HpLeft;
        this.hpAll = battleInfo.HpAll;
    }

    private void OpenRankCallback()
    {
        WebRequestHelper.VisualBossGetRank((JsonData msg) =>
        {
            // Rows are filled in the order the parsed dictionary enumerates them, up to ten; rows
            // left over are cleared with null.
            Dictionary<int, VisualBossResultItemFormat> rankData = GameDataMng.JsonToObject<Dictionary<int, VisualBossResultItemFormat>>(msg["RankList"]);
            int num = 0;
            foreach (KeyValuePair<int, VisualBossResultItemFormat> pair in rankData)
            {
                if (num < this.rankItemList.Count)
                {
                    this.rankItemList[num].FillUIs(pair.Value);
                    num++;
                }
            }
            while (num < this.rankItemList.Count)
            {
                this.rankItemList[num].FillUIs(null);
                num++;
            }
            // Slides the table to x 9; RankCloseCallback returns it to x 73, where AddRankPart
            // placed it. The buttons are toggled so only one is active.
            iTween.MoveTo(this.rankTable.gameObject, iTween.Hash(new object[] { "x", 9f, "time", 0.1f, "easetype", iTween.EaseType.easeOutSine }));
            this.openRankBtn.controlIsEnabled = false;
            this.closeRankBtn.controlIsEnabled = true;
        });
    }

    private void RankCloseCallback()
    {
        iTween.MoveTo(rankTable.gameObject, iTween.Hash(new object[] { "x", 73f, "time", 0.1f, "easetype", iTween.EaseType.easeInSine }));
        this.openRankBtn.controlIsEnabled = true;
        this.closeRankBtn.controlIsEnabled = false;
    }

    private void SendAttackWebrequest(int cost, int type)
    {
        // Every attack reply, success or error code, goes to OnAttackResult.
        Action<JsonData> callback = new Action<JsonData>(this.OnAttackResult);
        WebRequestHelper.ViusalBossAttack(callback, cost, type);
    }

    private void SetBtnsState()
    {
        if (this.battleInfo.AttackCD <= 0)
        {
            this.attackBtn.Text = MLString.BigBoss_Attack;
        }
        else if (this.battleInfo.AttackCD > 0)
        {
            // Shows the remaining cooldown seconds on the button; the click handler uses the same
            // value to choose the paid attack.
            this.attackBtn.Text = string.Format(MLString.BigBoss_Battle_Relive, this.battleInfo.AttackCD);
        }
    }

    public override void Start()
    {
        base.Start();
        // Set once here; polls change battleInfo.EndTime but not this timer.
        this.countdown.Seconds = this.battleInfo.EndTime;
        this.CreateUIs(base.gameObject);
    }

    private void ToResultPanel()
    {
        // Set before the request and cleared only in its reply callback.
        this.isCheckEndWeb = true;
        WebRequestHelper.VisualBossGetReward((JsonData msg) =>
        {
            this.isCheckEndWeb = false;
            VisualBossResultPanel.ResultConfig data = GameDataMng.JsonToObject<VisualBossResultPanel.ResultConfig>(msg);
            VisualBossPage.Inst.SwitchPanel(VisualBossPage.PanelType.Result, new object[] { data });
        });
    }

    protected override void Update()
    {
        base.Update();
        // The poll runs first, so a reply handled this frame can queue hits that ShowAttack
        // replays on a later frame.
        this.UpdateGetAttackInfo();
        this.ShowAttack();
        this.SetBtnsState();
        this.CheckTimeOut();
        this.countText.Text =string.Format(MLString.JiangLi_MiZhao_CountDown,ChangeTimeForm.SetTimeInfo( (int)this.countdown.Seconds));
    }

    private void UpdateGetAttackInfo()
    {
        InfoDelay -= Time.deltaTime;
        if (InfoDelay < 0)
        {
            // Polls every 3 seconds no matter how many hits are still queued.
            InfoDelay = 3f;
            // Queued messages are carried over, and only hits below the shown HP are added from
            // the reply.
            WebRequestHelper.VisualBossGetAttackInfo((JsonData msg) =>
              {
                  var fresh = GameDataMng.JsonToObject<VisualBossBattleInfo>(msg);
                  // Only hits whose HP-left key is below the shown HP are kept, since those are
                  // newer than what has been played. With hpLeft 900 and keys {950, 880, 820},
                  // only 880 and 820 are merged in, and existing queued keys keep their values.
                  battleInfo.Message = fresh.Message.Where(item => item.Key < hpLeft).ToDictionary(item => item.Key, item => item.Value);
                  fresh.Message.Clear();
                  // The fresh object's own hits are cleared, and the merged queue is copied in, so
                  // Init takes the new server fields without losing unplayed hits.
                  fresh.Message = battleInfo.Message;
                  Init(fresh);
              }).bForceWait = false;
        }
    }

    private void ShowAttack()
    {
        attackDelay -= Time.deltaTime;
        if (this.attackDelay < 0f)
        {
            // The next replay waits a random time between Min and Max, 0.1 to 0.2 seconds by
            // default.
            this.attackDelay = UnityEngine.Random.Range(this.Min, this.Max);
            this.AttackQueue();
        }

    }

    private void OnAttackResult(JsonData msg)
    {
        // Error "1" shows the multi-attack tip, "2" ends the activity and "3" releases the boss;
        // any other error value falls through and is parsed as a battle result.
        if (msg.ContainsKey("error"))
        {
            string str = (string)msg["error"];
            if (str.Equals("1"))
            {
                ComUICtrl.CreatePopTip(MLString.BigBoss_MultiAttack_tip);
                return;
            }

            if (str.Equals("2"))
            {
                this.ActivityEnd();
                return;
            }

            if (str.Equals("3"))
            {
                this.BossRelease();
                return;
            }
        }
        BattleInfo fightResult = GameDataMng.JsonToObject<BattleInfo>(msg);
        // Captured now so the chest panel can be parented after the battle page has been created.
        Transform parent = base.transform.parent;
        // After the battle page finishes, a chest shows RewardMsg; closing it fetches attack info
        // and rebuilds the battle panel from that reply.
        PagesRoot.CreatePage<BattlePage>(true).init(fightResult, delegate
        {
            MyPanelBase.CreatePanel<BaoXiang>(parent, new Vector3(0f, 0f, -37f)).SetData(fightResult.RewardMsg, delegate
            {
                WebRequestHelper.VisualBossGetAttackInfo(delegate (JsonData msg2)
                {
                    VisualBossPage.Inst.SwitchPanel(VisualBossPage.PanelType.Battle, new object[] { msg2 });
                });
            });
        }, FightFromType.TiaoZhanBoss, true, false);
    }

    private class RankItem
    {
        private SpriteText rankText;
        private SpriteText nameText;
        private SpriteText damageText;

        public RankItem(GameObject parent, Vector3 pos, int idx)
        {
            // Odd rows use the cyan background and even rows the grey one, so adjacent rows
            // alternate.
            Goblin goblin = Goblin.CreateSimple(parent.transform, idx % 2 == 1 ? gbd_CommonBg.ItemBG_Cyan : gbd_CommonBg.ItemBG_Grey, new Rect(0f, 0f, 256f, 42f), "GB_BG", new GBE_Anchor?(GBE_Anchor.UpperCenter));
            goblin.transform.localPosition = pos;
            this.rankText = ComUICtrl.CreatText(goblin.gameObject, new Vector3(3f, 0f, -1f), "RankText", string.Empty, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this.nameText = ComUICtrl.CreatText(goblin.gameObject, new Vector3(6.5f, 0f, -1f), "NameText", string.Empty, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this.damageText = ComUICtrl.CreatText(goblin.gameObject, new Vector3(52.5f, 0f, -1f), "DamageText", string.Empty, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        }

        public void FillUIs(VisualBossResultItemFormat rankInfo)
        {
            // A null entry blanks the row, which is how rows beyond the returned ranking are
            // cleared.
            if (rankInfo == null)
            {
                this.rankText.Text = string.Empty;
                this.nameText.Text = string.Empty;
                this.damageText.Text = string.Empty;
            }
            else
            {
                this.rankText.Text = rankInfo.Rank.ToString();
                this.nameText.Text = rankInfo.Name;
                this.damageText.Text = rankInfo.Damage.ToString();
            }
        }
    }
}
