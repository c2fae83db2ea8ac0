/*
 * Shows a live boss fight panel: boss name and level, an HP bar with text, a countdown, attack and
 * power-attack buttons and a sliding top-10 damage rank table. Init must run before Start, because
 * Start builds every widget from battleInfo, hpLeft and hpAll. Each frame, Update polls the server
 * every 3 seconds, plays one queued hit every 0.1 to 0.2 seconds, refreshes the attack button
 * label and checks whether the session has left battle. Attacks go through a cost check, an
 * optional confirm dialog, the server call, a battle page, a reward chest and finally a fresh
 * Battle panel. Every end path funnels into ToResultPanel, which switches the page to the result
 * panel.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System;
using LitJson;

class BigBossBattlePanel : PageBase 
{
    UIScrollList list;

    BigBossBattleInfo battleInfo;

    ProChanged hPBarChange;
    SpriteText hpText;
    int hpLeft;
    int hpAll;

    Goblin bossImage;

    CountdownTimer countdown = new CountdownTimer();
    SpriteText countText;
    
    TexButton attackBtn, buffBtn;

    GameObject buffObj;
    SpriteText buffText;

    Goblin buffArrow;

    ImageButton openRankBtn, closeRankBtn;
    Goblin rankTable; 
    /// <summary>
    /// One row of the rank table: a background strip with rank, name and damage texts placed on it.
    /// </summary>
    class RankItem
    {
        SpriteText rankText,nameText, damageText;
        public RankItem(GameObject parent, Vector3 pos, int idx)
        {
            // Odd indexes get the cyan strip and even ones the grey strip, so adjacent rows
            // alternate colours.
            Goblin bg = Goblin.CreateSimple(parent.transform, idx % 2 == 1 ? gbd_CommonBg.ItemBG_Cyan :  gbd_CommonBg.ItemBG_Grey, new Rect(0, 0, 256, 42), "GB_BG", GBE_Anchor.UpperCenter);
            bg.transform.localPosition = pos;

            rankText = ComUICtrl.CreatText(bg.gameObject, new Vector3(3, 0, -1),
                "RankText", string.Empty, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left,
                SpriteText.Alignment_Type.Left, 100, 0);

            nameText = ComUICtrl.CreatText(bg.gameObject, new Vector3(6.5f, 0, -1),
                "NameText", string.Empty, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left,
                SpriteText.Alignment_Type.Left, 100, 0);

            damageText = ComUICtrl.CreatText(bg.gameObject, new Vector3(52.5f, 0, -1),
                "DamageText", string.Empty, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Right,
                SpriteText.Alignment_Type.Left, 100, 0);
        }

        public void FillUIs(BigBossResultItemFormat rankInfo)
        {
            // A null entry blanks the row; OpenRankCallback relies on this to clear rows past the
            // end of a short rank list.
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

	List<RankItem> rankItemList = new List<RankItem>();

    /// <summary>
    /// Seconds until the next queued hit is shown. Starting at -1 makes the first frame in
    /// ShowAttack play a hit at once.
    /// </summary>
    float attackDelay = -1;
    /// <summary>
    /// Max and Min bound the random wait between two shown hits, so a queue of 10 hits drains in
    /// roughly 1 to 2 seconds.
    /// </summary>
    public float Max = 0.2f;
    public float Min = 0.1f;

    /// <summary>
    /// Seconds until the next poll in UpdateGetAttackInfo. Starting at -1 makes the first poll
    /// happen on the first frame.
    /// </summary>
    float InfoDelay = -1;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Also called again from every poll reply, so hpLeft and hpAll follow the server after each
    /// reply.
    /// </summary>
    public void Init(BigBossBattleInfo battleInfo)
    {
        this.battleInfo = battleInfo;
        hpLeft = battleInfo.HpLeft;
        hpAll = battleInfo.HpAll;
    }
    public override void Start()
    {
        base.Start();

        // Uses EndCountdown while it is positive and otherwise falls back to EndCountdown2.
        countdown.Seconds = GameDataMng.UserInfo.BigBossSessionInfo.EndCountdown > 0 ?
                            GameDataMng.UserInfo.BigBossSessionInfo.EndCountdown : GameDataMng.UserInfo.BigBossSessionInfo.EndCountdown2;
        CreateUIs(this.gameObject);
    }

    void CreateUIs(GameObject parent)
    {
        countText = ComUICtrl.CreatText(parent, new Vector3(-61.5f, 75.5f , -1), "CountDown", string.Empty, Color.white, FontSize.BETWEEN,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        AddHpPart(parent);

        AddBossPart(ComUICtrl.CreateObj(parent, new Vector3(0, -16f, -1), "BossObj"));

        AddAttackPart(parent);

        AddRankPart(parent);

    }

    void AddHpPart(GameObject parent)
    {
        ComUICtrl.CreatText(parent, new Vector3(0, 75.5f, -1),
        "BossName", string.Format("{0}(Lv{1})", battleInfo.BossInfo.Name, battleInfo.Level), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left, 100, 0);
        // The score and rank labels are only created for English.
        if(GameConfig.Language == LanguageType.EN)
        {
            ComUICtrl.CreatText(parent, new Vector3(42f, 75.5f, -1),
            "MyScore", string.Format("MyScore:{0}",battleInfo.AttackAll), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left, 100, 0);

            ComUICtrl.CreatText(parent, new Vector3(39f, 69, -1),
            "MyRank", string.Format("MyRank:{0}",battleInfo.MyRank), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left, 100, 0);
        }

        // Start and end fractions are the same, so the bar does not animate at first. Example: 750
        // of 1000 HP gives 0.75. AttackEffect later moves only PerEnd.
        float per = (float)hpLeft / (float)hpAll;
        ImageProgressBar imgBarScript = ComUICtrl.CreatUIProgressBarBtn(parent, new Vector3(0, 83.5f, -2), "TiaoZhan/hp", 50, ProgressBarType.red);

        hPBarChange = parent.AddComponent<ProChanged>();
        hPBarChange.Init(imgBarScript, per, per, 1);
        
        hpText = ComUICtrl.CreatText(imgBarScript.gameObject, new Vector3(0, 0, -2),
       "HPText", hpLeft + "/" + hpAll, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left, 100, 0);
        
    }

    void AddBossPart(GameObject parent)
    {
        bossImage = Goblin.CreateSimple(parent.transform, new Vector3(0,37,-1),"Cards/" + battleInfo.BossInfo.Image,null, GBE_Anchor.MiddleCenter);
        bossImage.transform.localScale = new Vector3(1.68f, 1.68f, 1);

		// Korean halves the 1.68 scale to 0.84.
		if(GameConfig.Language == LanguageType.KR){
			bossImage.transform.localScale/=2;
		}

        Goblin.CreateSimple(parent.transform, new Vector3(0, 24.5f, 0), "comm/firebg", null, GBE_Anchor.MiddleCenter);

        Goblin backText = Goblin.CreateSimple(parent.transform, gbd_comm.TextBackCenter, new Rect(0, 0, 640, 46), "DetailBcak", GBE_Anchor.MiddleCenter);
        backText.SetCellColor(new Color(0.5647059f, 0.02745098f, 0.02745098f, 0.627451f), 0, 0);
        backText.transform.localPosition = new Vector3(0, -16.5f, -3);

        ComUICtrl.CreatText(backText.gameObject, new Vector3(0, 0, -1), "DetailText", string.Format(MLString.BigBoss_Battle_Mine, battleInfo.AttackNum, battleInfo.AttackAll), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left, 100, 0);

        Goblin.CreateSimple(parent.transform, new Vector3(0, -12.4f, -3), "BigBoss/font_bg", null, GBE_Anchor.MiddleCenter);

        
    }
    
    void AddAttackPart(GameObject parent)
    {
        // While AttackCD is above 0, the attack costs 5 and gets a confirm dialog; otherwise cost
        // 0 sends the request at once. The type argument 0 is matched against AttackBtnType.Attack
        // in AttackBtnCallback.
        attackBtn = ComUICtrl.CreateTexButton(parent, new Vector3(-30,-52,-1), () => {
            if (battleInfo.AttackCD > 0)
            {
                AttackBtnCallback(5, 0);
            }
            else
            {
                AttackBtnCallback(0, 0);
            }
        }, MLString.BigBoss_Attack, "CommonBtnUI/button_PVP", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
        buffBtn = ComUICtrl.CreateTexButton(parent, new Vector3(30, -52, -1), () => {
            // The power attack uses the configured Cost, which AttackBtnCallback checks against
            // Energy, not YuanBao.
            AttackBtnCallback(GameDataMng.GameInfo.BigBossGameInfo.Cost, (int)AttackBtnType.Buff);
        }, MLString.BigBoss_PowerAttack, "CommonBtnUI/button_PVP", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);


    }

    void BuffBtnCallback(int cnt)
    {
        var buffs = GameDataMng.GameInfo.BigBossGameInfo.Buffs;
        BigBossBuffConfig config;
        // cnt is the buff level to buy. When there is no config for it, the pop tip is shown
        // instead of the dialog.
        if (buffs != null && buffs.TryGetValue(cnt, out config))
        {
            ComUICtrl.CreateDialog(gameObject, "花费" + config.Cost + "元宝攻击力提升" + GetEffect(cnt), MLString.QUE_DING,
                () => {
                    WebRequestHelper.BigBossBuff((JsonData msg) => {
                        battleInfo.BuffCnt = (int)msg[""];
                        // After a purchase, the button is greyed once the new BuffCnt has no
                        // further entry in Buffs.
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

    void ShowBuffEffect(int cnt)
    {
        int effect = GetEffect(cnt);
        if (effect > 0)
        {
            // ShowBuffEffect writes to buffObj and buffText, so both must have been created before
            // it is called.
            buffObj.SetActive(true);
            buffText.Text = effect + "%";
        }
        else
        {
            buffObj.SetActive(false);
        }
    }

    int GetEffect(int cnt)
    {
        var buffs = GameDataMng.GameInfo.BigBossGameInfo.Buffs;
        if (buffs == null) return 0;
        // Buff tiers add up: every tier whose key is at or below cnt counts. Example: tiers {1:10,
        // 2:15, 3:20} and cnt 2 give 25, shown as "25%".
        return buffs.Where((item) => item.Key <= cnt).Select((item) => item.Value.Effect).Sum();
    }

    void AttackBtnCallback(int cost, int type)
    {
        // Attacks are paid in YuanBao. If the cost is too high, a recharge dialog opens and
        // nothing is sent. Any other type is paid in Energy and always asks for confirmation.
        if (type == (int)AttackBtnType.Attack)
        {
            if (cost > GameDataMng.UserInfo.YuanBao)
            {
                ComUICtrl.CreateDialog(gameObject, String.Format(MLString.BigBoss_ImmediateAttack_LackTip, cost), MLString.CHONG_ZHI, () => {
                    MainMenuMeths.CreateRechargePanel();
                },
                    MLString.QU_XIAO);
            }
            else if (cost > 0)
            {
                ComUICtrl.CreateDialog(gameObject, String.Format(MLString.BigBoss_ImmediateAttack_Tip, cost), MLString.QUE_DING, () => {
                    SendAttackWebrequest(cost, type);
                });
            }
            else
            {
                SendAttackWebrequest(cost, type);
            }
        }
        else
        {
            if (cost > GameDataMng.UserInfo.Energy)
            {
                ComUICtrl.createLackTipPanel(gameObject, DaoJuID.Pro_4);
            }
            else
            {
                ComUICtrl.CreateDialog(gameObject, String.Format(MLString.BigBoss_PowerAttack_Tip, cost),
                    MLString.QUE_DING, () => {
                        SendAttackWebrequest(cost, type);
                    });
            }
        }
    }

    void SendAttackWebrequest(int cost, int type)
    {
        WebRequestHelper.BigBossAttack((JsonData msg) => {
            // Error codes 1 to 3 stop here with a tip, the end of the activity, or the boss
            // release. Any other error value falls through and the reply is parsed as a battle
            // result.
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
                    BossRelease();
                    return;
                }
            }
            BattleInfo fightResult = GameDataMng.JsonToObject<BattleInfo>(msg);
            // The parent is read now, before the battle page is created, so the reward chest
            // created later in the callback is placed under it.
            Transform parent = this.transform.parent;
            PagesRoot.CreatePage<BattlePage>().init(fightResult, () => {
                // Once the chest closes, fresh attack info is fetched and the Battle panel is
                // rebuilt through BigBossPage.
                MyPanelBase.CreatePanel<BaoXiang>(parent, new Vector3(0, 0, -21.5f - 15.5f)).SetData(fightResult.RewardMsg, () => {
                    WebRequestHelper.BigBossGetAttackInfo((JsonData msg2) => {
                        BigBossPage.Inst.SwitchPanel(BigBossPage.PanelType.Battle, msg2);
                    });
                });
            }, FightFromType.TiaoZhanBoss);
        }, cost, type);
    }

    /// <summary>
    /// The key is the boss HP left after the hit and the value is that hit's damage. Example:
    /// (4200, 800) sets the bar to 4200/hpAll and pops "-800".
    /// </summary>
    void AttackEffect(KeyValuePair<int, int> attack)
    {
        hpLeft = attack.Key;
        int damage = attack.Value;
        // Reaching 0 HP ends the fight, unless a result request from ToResultPanel is already
        // pending. In that case the code carries on and draws the hit.
        if (hpLeft <= 0 && !isCheckEndWeb)
        {
            ActivityEnd();
            return;
        }

        hPBarChange.PerEnd = (float)hpLeft / (float)hpAll;
        hpText.Text = hpLeft + "/" + hpAll;

        // The damage number appears at a random point inside x -50 to 50 and y -12 to 65, in front
        // of the boss at z -5.
        Vector3 pos = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(-12f, 65f), -5);
        NumberSprite num = ComUICtrl.CreateNumSprite(gameObject, pos, "ImageNum/NormalAttack", 23, NumberSprite.Align.Center);
        num.transform.localScale = GetScale(damage);
        num.SetNumber("-" + damage);

        // The number grows from 0.3 scale, and DestroyObj on this panel removes it when the tween
        // ends.
        iTween.ScaleFrom(num.gameObject, iTween.Hash("x", 0.3f, "y", 0.3f, "time", 1,
            "easetype", iTween.EaseType.easeOutBack, "oncomplete", "DestroyObj", "oncompletetarget", this.gameObject, "oncompleteparams", num.gameObject));
    }

    void AddRankPart(GameObject parent)
    {
        openRankBtn = ComUICtrl.CreateImageButton(parent, new Vector3(62, 18, -99),
            "Union/Transport/jiantou_1", OpenRankCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, 100);

        // The table starts at x 73, mostly off to the side. OpenRankCallback slides it to x 9 and
        // RankCloseCallback returns it to 73.
        rankTable = Goblin.CreateSimple(parent.transform, gbd_HuoDong.BlackLace, new Rect(0,0,275, 500), "RankTable", GBE_Anchor.UpperCenter);
        rankTable.transform.localPosition = new Vector3(73, 18, -100);
		if(GameConfig.Language == LanguageType.EN)
        {
            rankTable.transform.localPosition = new Vector3(73, 13, -100);
        }

        closeRankBtn = ComUICtrl.CreateImageButton(rankTable.gameObject, new Vector3(-1.7f, 0, -1), "Union/Transport/jiantou_2", RankCloseCallback);

        ComUICtrl.CreatText(rankTable.gameObject, new Vector3(26.8f, 46, -1),"Rank",MLString.BigBoss_Rank, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left, 100, 0);


		// Ten rows spaced 8.8 apart: row 0 sits at y 37.5 and row 9 at 37.5 - 79.2 = -41.7.
		float firstY = 37.5f;
		float offset = 8.8f;
		for(int i=0;i<10;++i){
			rankItemList.Add(new RankItem(rankTable.gameObject,new Vector3(2, firstY - offset*i, -1),i));
		}
    }

	void OpenRankCallback(){
		WebRequestHelper.BigBossGetRank((JsonData msg)=>{
			// Rows are filled in the dictionary's enumeration order. Entries beyond ten are
			// ignored, and rows left over are blanked.
			Dictionary<int,BigBossResultItemFormat> data =  GameDataMng.JsonToObject<Dictionary<int,BigBossResultItemFormat>>(msg["RankList"]);
			int i = 0;
			foreach(var kv in data){
				if(i<rankItemList.Count){
					rankItemList[i].FillUIs(kv.Value);
					++i;
				}
			}
			for(;i<rankItemList.Count;i++){
				rankItemList[i].FillUIs(null);
			}
			iTween.MoveTo(rankTable.gameObject, iTween.Hash("x",9f, "time", 0.1f,  "easetype", iTween.EaseType.easeOutSine));
			// Only one of the two arrow buttons is enabled at a time, which matches the table's
			// open or closed position.
			openRankBtn.controlIsEnabled = false;
			closeRankBtn.controlIsEnabled = true;
		});
	}

    void RankCloseCallback()
    {
        iTween.MoveTo(rankTable.gameObject, iTween.Hash("x", 73f, "time", 0.1f, "easetype", iTween.EaseType.easeInSine));
        openRankBtn.controlIsEnabled = true;
        closeRankBtn.controlIsEnabled = false;
    }

    void DestroyObj(GameObject obj)
    {
        if (obj)
        {
            UnityEngine.Object.Destroy(obj);
        }
    }

    Vector3 GetScale(int damage)
    {
        // Hits of 8000 or more are drawn 30% larger.
        if (damage >= 8000)
        {
            return new Vector3(1.3f, 1.3f, 1);
        }
        return Vector3.one;
    }

    /// <summary>
    /// Plays at most one hit per call. Removing the hit by key keeps the same hit from being shown
    /// twice.
    /// </summary>
    void AttackQueue()
    {
        Dictionary<int, int> messages = battleInfo.Message;
        if (messages.Count > 0)
        {
            KeyValuePair<int, int> attack = messages.First();

            AttackEffect(attack);

            messages.Remove(attack.Key);
			MyDebug.LogError("count: " + messages.Count);
		}
    }

    protected override void Update()
    {
        base.Update();

        UpdateGetAttackInfo();

        ShowAttack();

        SetBtnsState();

        CheckTimeOut();

        // The countdown text is rebuilt every frame from the whole seconds left.
        countText.Text = string.Format(MLString.JiangLi_MiZhao_CountDown, ChangeTimeForm.SetTimeInfo((int)countdown.Seconds));
    }

    void SetBtnsState()
    {
        // The button shows the revive wait while AttackCD is positive, and the plain attack label
        // otherwise.
        if (battleInfo.AttackCD <= 0)
        {
            attackBtn.Text = MLString.BigBoss_Attack;
        }
        else if (battleInfo.AttackCD > 0)
        {
            attackBtn.Text = String.Format(MLString.BigBoss_Battle_Relive, battleInfo.AttackCD);
        }
    }

    void UpdateGetAttackInfo()
    {
        InfoDelay -= Time.deltaTime;
        if (InfoDelay < 0)
        {
            InfoDelay = 3;
            // Polls every 3 seconds without forcing a wait; each reply replaces battleInfo and
            // resets hpLeft and hpAll through Init. Queued messages are carried over, and only hits
            // below the shown HP are added from the reply.
            WebRequestHelper.BigBossGetAttackInfo(msg => {
                var fresh = GameDataMng.JsonToObject<BigBossBattleInfo>(msg);
                // The old queue is replaced by the reply's hits whose HP key is below the HP shown
                // now, so hits already drawn or older are dropped. Example: shown 5000, reply keys
                // {5200, 4500, 3000} keep 4500 and 3000.
                battleInfo.Message = fresh.Message.Where(item => item.Key < hpLeft).ToDictionary(item => item.Key, item => item.Value);
                fresh.Message.Clear();
                // The filtered queue is put on the fresh object so that Init, which swaps
                // battleInfo, keeps it.
                fresh.Message = battleInfo.Message;
                Init(fresh);
            }).bForceWait = false;
        }
    }

    void ShowAttack()
    {
        attackDelay -= Time.deltaTime;
        if (attackDelay < 0)
        {
            attackDelay = UnityEngine.Random.Range(Min, Max);
            AttackQueue();
        }
    }

    void BossRelease()
    {
        ComUICtrl.CreatePopTip(MLString.BisBoss_Release);
        ToResultPanel();
    }

    void ActivityEnd()
    {
        ComUICtrl.CreatePopTip(MLString.BigBoss_Defeated);
        ToResultPanel();
    }

    void CheckTimeOut()
    {
        // While a result request is pending, the check is skipped. This stops BossRelease from
        // firing on every frame until the reply arrives.
        if (isCheckEndWeb) return;

        if (!GameDataMng.UserInfo.BigBossSessionInfo.IsInBattle())
        {
            BossRelease();
        }
    }

    void ActivityTimeOut()
    {
        ComUICtrl.CreatePopTip(MLString.BigBoss_End);
        ToResultPanel();
    }

    bool isCheckEndWeb = false;
    void ToResultPanel()
    {
        // This flag is raised before the request is sent. It is what stops AttackEffect and
        // CheckTimeOut from starting a second result request meanwhile.
        isCheckEndWeb = true;
        WebRequestHelper.BigBossGetReward((JsonData msg) => {
            isCheckEndWeb = false;
            BigBossResultPanel.ResultConfig config = GameDataMng.JsonToObject<BigBossResultPanel.ResultConfig>(msg);
            BigBossPage.Inst.SwitchPanel(BigBossPage.PanelType.Result, config);
        });
    }
}
