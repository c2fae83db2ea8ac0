/*
 * Builds and drives the union-war screen. Init compares the incoming UnionBattleInfo with a static
 * per-enemy Record of the minus points and resist counts already shown, and sets the starting
 * victory points from it. Start lays out a scroll list of the message, shield, bomb, buff and
 * ranking items. Update rewrites the countdown texts every frame and steps a Seq state machine
 * that plays, in turn, my bomb being resisted, my bomb hitting, the enemy's bomb being resisted
 * and the enemy's bomb hitting, each only when the server value differs from the Record. Each step
 * that plays writes its value back into the Record, so it is not replayed when the page is
 * reopened against the same enemy. Init must run before Start, and the button callbacks end in web
 * requests whose success handlers call Common.RefleshBattleInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnionBattle
{
	public class UnionBattlePage : UnionPageBase
	{
		// How far in front of its parent each text and button of the war screen sits.
		private const float len_dep_other = 1f;

		/// <summary>
		/// Steps of the result animation, each action state followed by its Wait state. Update
		/// starts a coroutine in an action state and increments, and the coroutine or tween
		/// callback later jumps to the next action state, so seq++ relies on this declaration
		/// order.
		/// </summary>
		enum Seq
		{
			Start,
			MyResist,
			WaitMyResist,
			MyBomb,
			WaitMyBomb,
			EnemyResist,
			WaitEnemyResist,
			EnemyBomb,
			WaitEnemyBomb,
			End,
		}

		/// <summary>
		/// Per-enemy memory of the minus points and resist counts whose animations have already
		/// played; it is compared with UnionBattleInfo to decide what still needs showing.
		/// </summary>
		class Record
		{
			public int MyMinusPoint;
			public int EnemyMinusPoint;
			public int EnemyResistTimes;
			public int MyResistTimes;
		}

		private UnionBattleInfo battleInfo;

		/// <summary>
		/// The battleRecords entry for the current enemy, held by reference, so writes through it
		/// stay in the dictionary.
		/// </summary>
		private Record curRecord;
		/// <summary>
		/// Victory points currently drawn on the compare bar. They trail the server value by the
		/// minus points not yet played and catch up when a bomb tween completes.
		/// </summary>
		private int myVictoryPoint;
		private int enemyVictoryPoint;
		private Seq seq;

		private UIScrollList scrollList;
		private DJText txtTimer;
		private CompareBar compareBar;
		private CountdownTimer bombTimer;
		private SpriteText txtBombTimer;
		private UIScrollList listMessage;
		private Goblin _dun;
		private SpriteText _dunText;        
		private ShowSynUnionsPanel showSynUnionsPanel;

        /// <summary>
        /// Static, so it outlives each page and is shared by every instance. It is keyed by enemy
        /// union name, so two enemies with the same name would share one record.
        /// </summary>
        static Dictionary<string, Record> battleRecords = new Dictionary<string, Record>();

        public override string BG_Name
        {
            get
            {
                return "QiangHua/bg";
            }
        }

        public override int BG_Botton_Y
        {
            get
            {
                return MAIN_BOTTON;
            }
        }

        /// <summary>
        /// Must run before Start, which reads battleInfo and the victory points set here.
        /// </summary>
        public void Init(UnionBattleInfo battleInfo)
        {
            this.battleInfo = battleInfo;
            // Known enemy: a server value lower than the stored one means the counter restarted,
            // so that stored field drops to 0 and the whole new value will be animated. For
            // example, stored MyMinusPoint 10 with incoming 5 becomes stored 0.
            if (battleRecords.ContainsKey(battleInfo.EnemyUnionName))
            {
                curRecord = battleRecords[battleInfo.EnemyUnionName];
                if (battleInfo.MyMinusPoint < curRecord.MyMinusPoint)
                {
                    curRecord.MyMinusPoint = 0;
                }
                if (battleInfo.EnemyMinusPoint < curRecord.EnemyMinusPoint)
                {
                    curRecord.EnemyMinusPoint = 0;
                }
                if (battleInfo.EnemyResistTimes < curRecord.EnemyResistTimes)
                {
                    curRecord.EnemyResistTimes = 0;
                }
                if (battleInfo.MyResistTimes < curRecord.MyResistTimes)
                {
                    curRecord.MyResistTimes = 0;
                }
            }
            else
            {
                // First visit: the record starts equal to the server state, so nothing that
                // happened before the page was first opened is animated.
                battleRecords.Add(battleInfo.EnemyUnionName, curRecord = new Record
                {
                    EnemyMinusPoint = battleInfo.EnemyMinusPoint,
                    EnemyResistTimes = battleInfo.EnemyResistTimes,
                    MyMinusPoint = battleInfo.MyMinusPoint,
                    MyResistTimes = battleInfo.MyResistTimes,
                });
            }

            // Example: MyVictoryPoint 100, stored MyMinusPoint 10, incoming MyMinusPoint 25 gives
            // 90 shown; enemyThrowBomb later tweens the bar to 75 and stores 25.
            myVictoryPoint = battleInfo.MyVictoryPoint - curRecord.MyMinusPoint;
            enemyVictoryPoint = battleInfo.EnemyVictoryPoint - curRecord.EnemyMinusPoint;

            // Bomb cooldown seeded from the server value; useBomb treats any positive Seconds as
            // still cooling down.
            bombTimer = new CountdownTimer
            {
                Seconds = battleInfo.BombCd,
            };            
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Title);

            // Builds the VS header and hands back the timer text and compare bar that Update and
            // the VP tweens write to.
            Common.CreateVsInfo(gameObject, battleInfo.MyUnionName, myVictoryPoint, battleInfo.EnemyUnionName, enemyVictoryPoint, string.Empty, -191f,
                out txtTimer, out compareBar);
            ImageButton btnRefresh = ComUICtrl.CreateImageButton(gameObject, new Vector3(42.92273f, 56.06273f, -192f), "TiaoZhan/PVP/shuaxin",
                new System.Action(
                delegate
                {
                    Common.RefleshBattleInfo(battleInfo.EnemyID);
                }),
                string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            // Spins the refresh button through one full turn over half a second, once, when the
            // page opens.
            iTween.RotateAdd(btnRefresh.gameObject, iTween.Hash("z", -360, "time", 0.5f, "easeType", iTween.EaseType.linear));
            
            float posY = 49.68872f;
            float botm = -100f;

            scrollList = CreateScrollList(posY, botm, "biglist", 135f, true, 1.2f);
            scrollList.spacingAtEnds = false;

            // Each of these appends to scrollList, so their call order is the order of the items
            // on screen.
            addMessageList();
            addBuffs();
            addTopOnes();

			// The message texts are added by Update on its first pass, not here.
			seq = Seq.Start;
        }

        private void addMessageList()
        {
			UIListItemContainer cont = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
			
            Goblin.Create(cont.transform, "ZhaoMuUI/txtbg", new Vector3(0, 0, -1f), gbd_ZhaoMu.Kuang);
            listMessage = ComUICtrl.CreateScrollList(cont.gameObject, new Vector3(0, 0, -2f), "message", new Vector2(135f, 23f), false, UIScrollList.ORIENTATION.VERTICAL);

            scrollList.AddItem(cont);
        }

        /// <summary>
        /// WarType 1, 2 or 3 selects an extra line; any other value leaves it empty. The line is
        /// appended to the second server message only, so with exactly one message it is not shown.
        /// Example: messages a, b, c with WarType 2 give the items a, then b followed by the line,
        /// then c.
        /// </summary>
        void addMessageTexts()
        {
            string message = string.Empty;
            if (battleInfo.WarType == 1)
            {
                message = MLString.Battle_Message1;
            }
            if (battleInfo.WarType == 2)
            {
                message = string.Format(MLString.Battle_Message2, battleInfo.EnemyUnionName, battleInfo.MyUnionName);
            }
            if (battleInfo.WarType == 3)
            {
                message = string.Format(MLString.Battle_Message3, battleInfo.MyUnionName, battleInfo.EnemyUnionName);
            }

            int count = battleInfo.Messages.Count;
            for (int i = 0; i < count; i++)
            {
                string text = battleInfo.Messages[i];
                if (i == 1)
                {
                    text = battleInfo.Messages[i] + "\n" + message;
                }
                addMessageText(listMessage, text);
            }
            // With no messages, a single default item is built, and the two union names are
            // substituted into the combined format string.
            if (count == 0)
            {
                string text = string.Format(MLString.UnionBattle_Message + "\n" + message, battleInfo.MyUnionName, battleInfo.EnemyUnionName);
                addMessageText(listMessage, text);
            }
        }
        
		private void addMessageText(UIScrollList list, string text)
		{
			UIListItemContainer cont = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
			
			ComUICtrl.CreatText(cont.gameObject, new Vector3(-60.37196f, 0, -len_dep_other), "mt",
				text, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 120f);	

			list.AddItem(cont);
		}

        /// <summary>
        /// RefreshEnemy must follow AddEnemy, because it writes to _dun and _dunText, which
        /// AddEnemy creates.
        /// </summary>
        private void addBuffs()
        {
            AddEnemy();
            RefreshEnemy();
            addBomb();
            AddShield();
            addSingleBuff();
            addGroupBuff();
        }

		/// <summary>
		/// Builds the shield card: the shield image, a half-transparent text strip holding
		/// _dunText, and the attack and switch-union buttons parented to the shield image.
		/// </summary>
		private void AddEnemy()
		{
			var con = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

			_dun = Goblin.CreateSimple(con.transform, Vector3.zero, "Union/Battle/dun", null, GBE_Anchor.MiddleCenter);
			var text = Goblin.CreateSimple(_dun.transform, gbd_comm.TextBackCenter, new Rect(0f, 0f, 200f, 70f), "TextBg", GBE_Anchor.MiddleCenter);
			text.transform.localPosition = Vector3.back;
			text.SetCellColor(new Color(1f, 1f, 1f, 0.5f));

            var textPosX = 0f;
            // For English, the shield text is moved slightly left here and scaled to 80 percent
            // below.
            if (GameConfig.Language == LanguageType.EN)
            {
                textPosX = -0.8f;
            }
            _dunText = ComUICtrl.CreatText(text.gameObject, new Vector3(textPosX, 0f, -len_dep_other), "DunText", string.Empty,
				Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f);

            if (GameConfig.Language == LanguageType.EN)
            {
                _dunText.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            }

            ComUICtrl.CreateTexButton(_dun.gameObject, new Vector3(-44f, 0f, -len_dep_other),
				onClickAttack, MLString.UnionBattle_Fight, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
				fontsize: (FontSize)30);
			ComUICtrl.CreateTexButton(_dun.gameObject, new Vector3(44f, 0f, -len_dep_other),
				onclickChangeTarget, MLString.UnionBattle_SwitchUnion, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
				fontsize: (FontSize)30);

			scrollList.AddItem(con);
		}

		/// <summary>
		/// A positive HudunNum shows the shield image in white with the remaining count. Otherwise
		/// the image is tinted clear and the not-opened text is shown. It runs once while the page
		/// is built, so it reflects the battleInfo given to Init.
		/// </summary>
		private void RefreshEnemy()
		{
			if (battleInfo.HudunNum > 0)
			{
				_dun.SetCellColor(Color.white);
				_dunText.Text = string.Format(MLString.UnionBattle_ShieldLeft, battleInfo.HudunNum);
			}
			else
			{
				_dun.SetCellColor(Color.clear);
				_dunText.Text = MLString.UnionBattle_ShieldNotOpened;
			}
		}

        /// <summary>
        /// The remaining-bomb count is formatted once here, so the label keeps the value from when
        /// the page was built. The timer text created below is rewritten by Update every frame.
        /// </summary>
        void addBomb()
        {
            int restNum = GameDataMng.UserInfo.Union.Bomb;
			BuffItem item = ComUICtrl.CreateComponent<BuffItem>(transform, Vector3.zero);

			string name = MLString.UnionBattle_Debuff_Name;
			string desc = MLString.UnionBattle_Debuff_Desc;
			string rest = string.Format(MLString.UnionBattle_Debuff_Rest, restNum);
			string btnText = MLString.UnionBattle_Debuff_Use;
            item.Init("Union/Battle/buff_bomb_1", name, desc, rest, btnText, useBomb, 0);

			txtBombTimer = ComUICtrl.CreatText(item.gameObject, new Vector3(-56.39598f, -12.53244f, -len_dep_other),
				"timer", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);

			scrollList.AddItem(item.gameObject);
        }

		/// <summary>
		/// The checks run in order. With no bombs left a tip is shown; with a running cooldown a
		/// dialog priced at CoolingCost offers clearBombCd. Only otherwise is the bomb request
		/// sent.
		/// </summary>
		private void useBomb()
		{
			if (GameDataMng.UserInfo.Union.Bomb <= 0)
			{
                ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_NoBomb);
                return;
			}
			
			if (bombTimer.Seconds > 0)
			{
				var msg = string.Format(MLString.UnionBattle_BombInCD, GameDataMng.GameInfo.UnionConfig.WarConfig.CoolingCost);
                ComUICtrl.CreateDialog(gameObject, msg, MLString.QUE_DING, () => clearBombCd(), null);
				return;
			}

			WebRequestHelper.UseBomb(
				delegate(LitJson.JsonData msg)
				{ 
					useBombCallback(msg);
				},
                battleInfo.EnemyID);
		}

		/// <summary>
		/// Checks that YuanBao covers CoolingCost, and if not, the dialog's confirm opens the
		/// recharge screen. Otherwise it sends the same bomb request with an extra true argument.
		/// </summary>
		private void clearBombCd()
		{
			if (GameDataMng.UserInfo.YuanBao < GameDataMng.GameInfo.UnionConfig.WarConfig.CoolingCost)
			{
                ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, () => MainMenuMeths.Inst.SetChongZhi(), null);
				return;
			}

			WebRequestHelper.UseBomb(
				delegate(LitJson.JsonData msg) 
					{ 
						useBombCallback(msg);
					},
                battleInfo.EnemyID,
				true);
		}

		/// <summary>
		/// Only a response whose result equals Succeed triggers the refresh; any other response, or
		/// one without result, is ignored.
		/// </summary>
		private void useBombCallback(LitJson.JsonData data)
		{
			if (data.ContainsKey("result") && (string)data["result"] == "Succeed")
            {
				Common.RefleshBattleInfo(battleInfo.EnemyID);
			}
		}

		/// <summary>
		/// cost is read once and captured by the click lambda, so the button keeps the price from
		/// build time. The description text is chosen by GameConfig.ThirdParty and has the layer
		/// count formatted in.
		/// </summary>
		void AddShield()
		{
			BuffItem item = ComUICtrl.CreateComponent<BuffItem>(transform, Vector3.zero);
			
			string name = MLString.UnionBattle_Shield;
            var addShieldLayers = GameInfoHelp.GetAddShieldLayers();
            string desc = string.Format(GameConfig.ThirdParty == ThirdPartyType.Fenvevia ? MLString.UnionBattle_ShieldDescr_ToTal : MLString.UnionBattle_ShieldDescr, addShieldLayers);
			int cost = GameDataMng.GameInfo.UnionConfig.WarConfig.HudunCost;
			item.Init("Union/Battle/buff_dun", name, desc, string.Empty, MLString.KAI_QI, 
			          () => OpenShield(cost),
			          cost);

			scrollList.AddItem(item);
		}

		/// <summary>
		/// Permission comes first: a member who cannot open the shield gets a pop tip whatever
		/// their balance. Next the balance is checked against cost, and the request is sent only
		/// after the dialog is confirmed.
		/// </summary>
		private void OpenShield(int cost)
		{
			if (GameDataMng.UserInfo.Union.UnionMember.CanOpenShield())
			{
				if (GameDataMng.UserInfo.YuanBao < cost)
				{
                    ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, () => MainMenuMeths.Inst.SetChongZhi(), null);
					return;
				}
				ComUICtrl.CreateDialog(gameObject, string.Format(MLString.UnionBattle_ShieldOpenTip, cost), 
				                       MLString.QUE_DING, () => WebRequestHelper.OpenShield(OpenShieldCallback, battleInfo.EnemyID), null);
			}
			else
			{
				ComUICtrl.CreatePopTip(MLString.UnionBattle_ShieldOpenLimit);
            }			
		}

		private void OpenShieldCallback(LitJson.JsonData msg)
		{
			if (msg.ContainsKey("result") && (string)msg["result"] == "Succeed")
            {
				Common.RefleshBattleInfo(battleInfo.EnemyID);
			}
		}

		/// <summary>
		/// The description shows the configured effect per purchase, and the rest text shows the
		/// effect already applied in this battle, taken from battleInfo.
		/// </summary>
		void addSingleBuff()
		{
			UnionBattle.WarConfig config = GameDataMng.GameInfo.UnionConfig.WarConfig;
			UnionBattle.WarBuffInfo warBuff = config.SingleBuff;
			
			BuffItem item = ComUICtrl.CreateComponent<BuffItem>(transform, Vector3.zero);
			
			string name = MLString.UnionBattle_Buff_Single_Name;
			string desc = string.Format(MLString.UnionBattle_Buff_Single_Desc, warBuff.BuffEffect);
			string rest = string.Format(MLString.UnionBattle_BuffAdd, battleInfo.SingleBuff.buffEffect);
			string btnText = MLString.UnionBattle_Buff_Use;
            item.Init("Union/Battle/buff_single_1", name, desc, rest, btnText, useSingleBuff, warBuff.Cost);

		    scrollList.AddItem(item.gameObject);
		}
		
		void addGroupBuff()
		{
		    UnionBattle.WarConfig config = GameDataMng.GameInfo.UnionConfig.WarConfig;
		    UnionBattle.WarBuffInfo warBuff = config.GroupBuff;
			
			BuffItem item = ComUICtrl.CreateComponent<BuffItem>(transform, Vector3.zero);
			
			string name = MLString.UnionBattle_Buff_Group_Name;
			string desc = string.Format(MLString.UnionBattle_Buff_Group_Desc, warBuff.BuffEffect);
			string rest = string.Format(MLString.UnionBattle_BuffAdd, battleInfo.GroupBuff.buffEffect);
			string btnText = MLString.UnionBattle_Buff_Use;
            item.Init("Union/Battle/buff_group_1", name, desc, rest, btnText, useGroupBuff, warBuff.Cost);

		    scrollList.AddItem(item.gameObject);
		}
		
		/// <summary>
		/// Unlike AddShield, this reads the cost from config at click time. The request is sent
		/// only after the balance check and the confirm dialog.
		/// </summary>
		private void useSingleBuff()
		{
		    int cost = GameDataMng.GameInfo.UnionConfig.WarConfig.SingleBuff.Cost;
			if (GameDataMng.UserInfo.YuanBao < cost)
			{
                ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, () => MainMenuMeths.Inst.SetChongZhi(), null);
				return;
			}
			ComUICtrl.CreateDialog(gameObject, string.Format(MLString.UnionBattle_BuffTip, MLString.UnionBattle_Buff_Single_Name, cost),
			                       MLString.QUE_DING, () => WebRequestHelper.AddBuff(BuffType.Single, useBuffCallback, battleInfo.EnemyID), null);
		}
		       
		private void useGroupBuff()
		{
		    int cost = GameDataMng.GameInfo.UnionConfig.WarConfig.GroupBuff.Cost;
			if (GameDataMng.UserInfo.YuanBao < cost)
			{
                ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, () => MainMenuMeths.Inst.SetChongZhi(), null);
				return;
			}
			ComUICtrl.CreateDialog(gameObject, string.Format(MLString.UnionBattle_BuffTip, MLString.UnionBattle_Buff_Group_Name, cost),
			                       MLString.QUE_DING, () => WebRequestHelper.AddBuff(BuffType.Group, useBuffCallback, battleInfo.EnemyID), null);
		}

		/// <summary>
		/// The buff type is told by which key the response holds. A response with neither key gets
		/// no tip and no refresh.
		/// </summary>
		private void useBuffCallback(LitJson.JsonData data)
		{
			if (data.ContainsKey("SingleBuff"))
            {
				ComUICtrl.CreatePopTip(MLString.UnionBattle_Use_SingleBuff);
				Common.RefleshBattleInfo(battleInfo.EnemyID);
			}
			else if (data.ContainsKey("GroupBuff"))
			{
				ComUICtrl.CreatePopTip(MLString.UnionBattle_Use_GroupBuff);
				Common.RefleshBattleInfo(battleInfo.EnemyID);
			}
		}

		/// <summary>
		/// Adds, in order, the top-one title and entry, the own-union title and entry, and then the
		/// rank and reward buttons.
		/// </summary>
		private void addTopOnes()
		{
			addTopOneTitle(MLString.UnionBattle_Reward_TopOne);

			ListItem item = ComUICtrl.CreateComponent<ListItem>(transform, Vector3.zero);
			item.Init(battleInfo.TopOne, false);
			scrollList.AddItem(item.gameObject);

			addTopOneTitle(MLString.UnionBattle_MyRank);

			item = ComUICtrl.CreateComponent<ListItem>(transform, Vector3.zero);
			item.Init(battleInfo.MyUnionTopOne, false);
			scrollList.AddItem(item.gameObject);

			addTopOneButtons();
		}

		private void addTopOneButtons()
		{
			UIListItemContainer cont = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

			ComUICtrl.CreateTexButton(cont.gameObject, new Vector3(-36f, 0f, -len_dep_other),
				() => viewRankList(battleInfo.EnemyID), MLString.UnionBattle_AllRank, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
				fontsize: (FontSize)30);
			ComUICtrl.CreateTexButton(cont.gameObject, new Vector3(36f, 0f, -len_dep_other),
				() => viewReward(), MLString.UnionBattle_ViewReward, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
				fontsize: (FontSize)30);

			scrollList.AddItem(cont.gameObject);
		}

		void addTopOneTitle(string title)
		{
			UIListItemContainer itemCont = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
			
			Goblin.CreateSimple(itemCont.transform, new Vector3(0f, 0f, -len_dep_other), "Union/Battle/ding", null, GBE_Anchor.MiddleCenter);
			ComUICtrl.CreatText(itemCont.gameObject, new Vector3(0f, 0f, -len_dep_other), "rank_text", title,
				Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);

			scrollList.AddItem(itemCont.gameObject);
		}

        /// <summary>
        /// Every frame this rewrites the round countdown and bomb cooldown texts, calls
        /// Common.CheckRoundEnd, and then advances seq.
        /// </summary>
        protected override void Update()
        {
            base.Update();

            txtTimer.Text = string.Format(MLString.UnionBattle_Countdown2, battleInfo.Round, MyTime.GetTimeStr((int)GameDataMng.UserInfo.Union.Countdown));
            txtBombTimer.Text = MyTime.GetTimeStr((int)bombTimer.Seconds);

			Common.CheckRoundEnd();

			// StartCoroutine runs a coroutine up to its first yield before returning. In
			// MyBombResisted, iThrowBomb and EnemyBombResisted, when there is nothing to play, the
			// coroutine increments seq at once and the seq++ here increments it again, so MyResist
			// becomes MyBomb in one frame. When something plays, seq++ only reaches the Wait
			// state, and the coroutine or tween callback moves on later.
			switch (seq)
			{
			case Seq.Start:
				addMessageTexts();
				seq++;
				break;
			case Seq.MyResist:
				StartCoroutine(MyBombResisted());
				seq++;
				break;
			case Seq.MyBomb:
				StartCoroutine(iThrowBomb());
				seq++;
				break;
			case Seq.EnemyResist:
				StartCoroutine(EnemyBombResisted());
				seq++;
				break;
			case Seq.EnemyBomb:
				StartCoroutine(enemyThrowBomb());
				seq++;
				break;
            case Seq.End:
                break;
			}
        }

        private void quit()
        {
			UnionPage.Inst.SwitchPanel(UnionPanel.Home);
        }

		private void viewReward()
		{
			Common.ViewReward();
		}

		private void viewRankList(int enemyId)
		{
			WebRequestHelper.PointRank(viewRankListCallback, enemyId);
		}

		/// <summary>
		/// Converts the whole response into a RankList and opens the rank panel with it.
		/// </summary>
		private void viewRankListCallback(LitJson.JsonData data)
        {
            var rankList = GameDataMng.JsonToObject<RankList>(data);
			UnionPage.Inst.SwitchPanel(UnionPanel.BattleRank, rankList);
		}

		/// <summary>
		/// Plays only when the server's MyMinusPoint is nonzero and differs from the stored one. It
		/// pops the message and waits, spawns an explosion at the negative-x spot and shakes the
		/// main camera, waits again, and then tweens the shown VP. isGuiding stays true until
		/// onEnemyThrowBombComplete.
		/// </summary>
		IEnumerator enemyThrowBomb()
		{
			if (battleInfo.MyMinusPoint != 0 && battleInfo.MyMinusPoint != curRecord.MyMinusPoint)
			{
				GuidePage.isGuiding = true;

				string message = string.Format(MLString.UnionBattle_Debuff_Message,
					"[#5FCEFC]" + battleInfo.EnemyUnionName + "[#ffffff]", "[#F66525]" + battleInfo.MyUnionName +"[#ffffff]");
				ComUICtrl.CreatePopTip(message);
				yield return new WaitForSeconds(1f);

				UnityEngine.Object.Instantiate(Resources.Load("Explosion/Prefabs/Explosion1"), new Vector3(-37.29247f, 78.28795f, -300), transform.rotation);

				iTween.ShakePosition(Camera.main.gameObject, new Vector3(10f, 10f, 0f), 1f);

				// iTween calls updateMyVP and onEnemyThrowBombComplete by name on this gameObject.
				// Renaming either method stops the bar update or leaves seq in WaitEnemyBomb with
				// isGuiding still true.
				yield return new WaitForSeconds(1f);

				// update my vp
				iTween.ValueTo(gameObject, iTween.Hash(
					"from", myVictoryPoint, 
					"to", battleInfo.MyVictoryPoint - battleInfo.MyMinusPoint,
					"time", 1f,
					"onupdate", "updateMyVP",
					"oncomplete", "onEnemyThrowBombComplete"
					));
			}
			else
			{
				seq = Seq.End;
			}
		}

		/// <summary>
		/// Tween step: redraws the bar with the interpolated own VP and the enemy's currently shown
		/// VP.
		/// </summary>
		void updateMyVP(int vp)
		{
			compareBar.UpdateValue(vp, enemyVictoryPoint);
		}

		/// <summary>
		/// Tween end: stores the played MyMinusPoint so it is not replayed, settles the shown VP on
		/// the server value, ends the sequence and lowers isGuiding.
		/// </summary>
		void onEnemyThrowBombComplete()
		{
			curRecord.MyMinusPoint = battleInfo.MyMinusPoint;
			myVictoryPoint = battleInfo.MyVictoryPoint - battleInfo.MyMinusPoint;
			seq = Seq.End;

			GuidePage.isGuiding = false;
		}

		/// <summary>
		/// Tween end for my bomb: the same bookkeeping for the enemy side, after which the sequence
		/// continues at EnemyResist.
		/// </summary>
		void onIThrowBombComplete()
		{
			curRecord.EnemyMinusPoint = battleInfo.EnemyMinusPoint;
			enemyVictoryPoint = battleInfo.EnemyVictoryPoint - battleInfo.EnemyMinusPoint;
			seq = Seq.EnemyResist;

			GuidePage.isGuiding = false;
		}

		void updateEnemyVP(int vp)
		{
			compareBar.UpdateValue(myVictoryPoint, vp);
		}

		/// <summary>
		/// Plays when the enemy's resist count is nonzero and differs from the stored one. It shows
		/// the message, an explosion and a shield effect at the positive-x spot, then stores the
		/// count and jumps to MyBomb.
		/// </summary>
		IEnumerator MyBombResisted()
		{
			if (battleInfo.EnemyResistTimes != 0 && curRecord.EnemyResistTimes != battleInfo.EnemyResistTimes)
			{
				GuidePage.isGuiding = true;

				string message = string.Format(MLString.UnionBattle_DebuffResisted_Message,
					"[#F66525]" + battleInfo.MyUnionName + "[#ffffff]", "[#5FCEFC]" + battleInfo.EnemyUnionName + "[#ffffff]");
				ComUICtrl.CreatePopTip(message);
				yield return new WaitForSeconds(1f);

				UnityEngine.Object.Instantiate(Resources.Load("Explosion/Prefabs/Explosion1"), new Vector3(37.29247f, 78.28795f, -300), transform.rotation);

				GameObject shield = 
					UnityEngine.Object.Instantiate(Resources.Load("Particles/scaleShield"), new Vector3(37.29247f, 78.28795f, -280), transform.rotation)
						as GameObject;
				// The as-cast yields null if the clone is not a GameObject, and then no
				// DestroyAtTime is attached.
				if(shield != null)
				{
					DestroyAtTime da = shield.gameObject.AddComponent<DestroyAtTime>();
					da.Init(2.0f);
				}

				yield return new WaitForSeconds(1f);

				GuidePage.isGuiding = false;
				curRecord.EnemyResistTimes = battleInfo.EnemyResistTimes;
				seq = Seq.MyBomb;
			}
			else
			{
				seq++;
			}
		}

		/// <summary>
		/// Mirror of MyBombResisted for the own resist count. It uses the negative-x spot and
		/// continues at EnemyBomb.
		/// </summary>
		IEnumerator EnemyBombResisted()
		{
			if (battleInfo.MyResistTimes != 0 && curRecord.MyResistTimes != battleInfo.MyResistTimes)
			{
				GuidePage.isGuiding = true;
				
				string message = string.Format(MLString.UnionBattle_DebuffResisted_Message,
					"[#F66525]" + battleInfo.EnemyUnionName + "[#ffffff]", "[#5FCEFC]" + battleInfo.MyUnionName + "[#ffffff]");
				ComUICtrl.CreatePopTip(message);
				yield return new WaitForSeconds(1f);				
				
				UnityEngine.Object.Instantiate(Resources.Load("Explosion/Prefabs/Explosion1"), new Vector3(-37.29247f, 78.28795f, -300), transform.rotation);
				
				GameObject shield = 
					UnityEngine.Object.Instantiate(Resources.Load("Particles/scaleShield"), new Vector3(-37.29247f, 78.28795f, -280), transform.rotation) 
						as GameObject;
				if(shield != null)
				{
					DestroyAtTime da = shield.gameObject.AddComponent<DestroyAtTime>();
					da.Init(2.0f);
				}
				
				yield return new WaitForSeconds(1f);
				
				GuidePage.isGuiding = false;
				curRecord.MyResistTimes = battleInfo.MyResistTimes;
				seq = Seq.EnemyBomb;
			}
			else
			{
				seq++;
			}
		}

		/// <summary>
		/// Mirror of enemyThrowBomb for EnemyMinusPoint at the positive-x spot. Its tween ends in
		/// onIThrowBombComplete, which moves on to EnemyResist instead of ending.
		/// </summary>
		IEnumerator iThrowBomb()
		{
			if (battleInfo.EnemyMinusPoint != 0 && battleInfo.EnemyMinusPoint != curRecord.EnemyMinusPoint)
			{
				GuidePage.isGuiding = true;
				
				string message = string.Format(MLString.UnionBattle_Debuff_Message,
					"[#F66525]" + battleInfo.MyUnionName + "[#ffffff]", "[#5FCEFC]" + battleInfo.EnemyUnionName +"[#ffffff]");
				ComUICtrl.CreatePopTip(message);
				yield return new WaitForSeconds(1f);
				
				UnityEngine.Object.Instantiate(Resources.Load("Explosion/Prefabs/Explosion1"), new Vector3(37.29247f, 78.28795f, -300), transform.rotation);
				
				iTween.ShakePosition(Camera.main.gameObject, new Vector3(10f, 10f, 0f), 1f);
				
				// updateEnemyVP and onIThrowBombComplete are called by name from the tween that
				// follows.
				yield return new WaitForSeconds(1f);
				
				// update enemy vp
				iTween.ValueTo(gameObject, iTween.Hash(
					"from", enemyVictoryPoint, 
					"to", battleInfo.EnemyVictoryPoint - battleInfo.EnemyMinusPoint,
					"time", 1f,
					"onupdate", "updateEnemyVP",
					"oncomplete", "onIThrowBombComplete"
					));
			}
			else
			{
				seq++;
			}
		}

		public override void HelpCallback()
		{
            ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_Help2);
		}

		/// <summary>
		/// Back first closes an open union-switch panel. After Destroy, Unity's overloaded null
		/// check reports the field as null, so the next back returns to Home.
		/// </summary>
		public override void BackCallback()
		{
			if (showSynUnionsPanel != null)
			{
				Destroy(showSynUnionsPanel.gameObject);
			}
			else
			{
				UnionPage.Inst.SwitchPanel(UnionPanel.Home);
			}
		}

		public override bool isTopAll()
		{
			return false;
		}

	    private void refleshComplete()
	    {
	        Common.RefleshBattleInfo(battleInfo.EnemyID);
	    }
	   

	    private void onClickAttack()
	    {
	        Common.Fight(battleInfo.EnemyID);
	    }       

	    /// <summary>
	    /// Fetches the list of war unions; the callback overlays a ShowSynUnionsPanel.
	    /// </summary>
	    void onclickChangeTarget()
	    {
	        WebRequestHelper.GetBattleUnionList(GetBattleListCallback);
	    }

	    /// <summary>
	    /// Sends the shield request directly, without the permission, balance and confirm steps
	    /// that OpenShield goes through.
	    /// </summary>
	    void onclickOpenShield()
	    {
	        WebRequestHelper.OpenShield(OpenShieldCallback, battleInfo.EnemyID);
	    }
	    
	    void onclickBuySingleBuff()
	    {
	        WebRequestHelper.AddBuff(BuffType.Single, useBuffCallback, battleInfo.EnemyID);
	    }
	    
	    void onclickBuyGroupBuff()
	    {
	        WebRequestHelper.AddBuff(BuffType.Group, useBuffCallback, battleInfo.EnemyID);
	    }
	    
	    /// <summary>
	    /// Reads the UnionBattleInfo key of the response as a dictionary and opens the panel at z
	    /// -195. The field is kept so BackCallback can close it.
	    /// </summary>
	    private void GetBattleListCallback(LitJson.JsonData msg)
	    {
	        var unionBattleInfos = GameDataMng.JsonToObject<Dictionary<int, UnionBattleInfo>>(msg["UnionBattleInfo"]);

			showSynUnionsPanel = MyPanelBase.CreatePanel<ShowSynUnionsPanel>(transform, new Vector3(0, 0, -195f));
			showSynUnionsPanel.Init(unionBattleInfos, false);
	    }
	}
}
