/*
 * Builds the union battle sign-up page. It shows a map title bar and the map with an optional
 * battle button, plus an enemy-list button when enemy data was supplied. Below that comes either a
 * versus panel with a countdown, or a tip with either a status line or an apply button, and reward
 * and history buttons at the bottom. One of the Init overloads supplies signUpInfo, which Start
 * reads throughout, so it has to come first. Update then rewrites the status text every frame
 * according to the battle stage. A plain StrongholdInfo data class is declared alongside.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace UnionBattle
{
    public class SignUpPage : UnionPageBase
    {
        private SignUpInfo signUpInfo;
        private MapInfo mapInfo;

        private TexButton btnApply;
        private DJText txtTimer;

        /// <summary>
        /// Stays null when the one-argument Init is used, and then no enemy button or effect is
        /// made.
        /// </summary>
        private List<UnionEnemyItem.EnemyInfo> _enemyList;

        /// <summary>
        /// Frame counter for the dot animation, kept in 0..39.
        /// </summary>
        private int frameCnt;

        public SignUpPage()
        {
        }

        public void Init(SignUpInfo signUpInfo, List<UnionEnemyItem.EnemyInfo> enemyList)
        {
            this.signUpInfo = signUpInfo;
            this._enemyList = enemyList;
        }

        public void Init(SignUpInfo signUpInfo)
        {
            this.signUpInfo = signUpInfo;
        }

        public override void Start()
        {
            base.Start();

            UnionPage.Inst.SetTitle(MLString.UnionBattle_Title);

            // 地图名称
            Goblin bgTitle = Goblin.CreateSimple(transform, new Vector3(0f, 11.3169f, 1f), "Union/Battle/bg");
            bgTitle.transform.localScale = new Vector3(1f, 1.002f, 1f);
            ComUICtrl.CreateTextDJ(bgTitle.gameObject, new Vector3(0, 75.2711f, -1f), "title", MLString.UnionBattle_Map, Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

            // 地图背景，带有战斗按钮
            bool hasBtn = (signUpInfo.IsApply && (int)signUpInfo.Stage == (int)BattleStage.Wait);
            Common.CreateMap(gameObject, hasBtn);

            // 战图，联盟红人
            bool isEnemy = false;
            if (_enemyList != null && _enemyList.Count != 0)
            {
                // Sorts the passed list in place so that the current opponent comes first and the
                // rest follow by descending Addition.
                _enemyList.Sort(compareEnemy);

                // 敌人列表
                TexButton enemyBtn = ComUICtrl.CreateTexButton(bgTitle.gameObject, new Vector3(0f, 0f, -1f), showEnemyList, 
                    MLString.UnionBattle_Enemy, "CommonBtnUI/button_H",
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None);

                // 红人特效
                for (int i = 0; i < _enemyList.Count; ++i)
                {
                    UnionEnemyItem.EnemyInfo enemy = _enemyList[i];
                    // Only the first entry whose name matches the opponent is examined, and the
                    // loop stops there.
                    if (enemy.Name.Equals(signUpInfo.OpponentName))
                    {
                        if (enemy.Addition > 0)
                        {
                            // The effect is loaded from Resources and parented to the enemy
                            // button. The null check covers a failed load or cast.
                            GameObject redTeam = (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Particles/fx_kuang_round1", typeof(GameObject))) as GameObject);
                            if (redTeam != null)
                            {
                                redTeam.transform.parent = enemyBtn.transform;
                                redTeam.transform.localPosition = new Vector3(0, 0, -1f);
                            }
                        }
                        // Marks the opponent as found in the enemy list, which adds a marker on
                        // the versus panel.
                        isEnemy = true;
                        break;
                    }
                }
            }

            // 显示匹配界面或者刷新报名按钮
            if (signUpInfo.Stage == BattleStage.Wait && signUpInfo.IsApply)
            {
                // Applied and waiting: show the matchup and the countdown.
                createVsInfo(isEnemy);
                createTimer();
            }
            else
            {
                // Otherwise the tip is shown. Applied unions get the status line, and unapplied
                // ones get the apply button.
                createTip();
                if (signUpInfo.IsApply)
                {
                    createTimer();
                }
                else
                {
                    createApplyButton();
                }
            }

            // 底部信息
            createLastResult();
        }

        /// <summary>
        /// Does nothing until createTimer has made txtTimer. In Wait it shows the countdown from
        /// the shared union data. In Match and Settlement it animates trailing dots, and any other
        /// stage leaves the text unchanged.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            if (txtTimer != null)
            {
                if (signUpInfo.Stage == BattleStage.Wait)
                {
                    // 计时器
                    string format = MLString.UnionBattle_Countdown;
                    // The countdown comes from the global union data, not from signUpInfo, and is
                    // truncated to an int before formatting.
                    int duration = (int)GameDataMng.UserInfo.Union.Countdown;
                    string timeStr = MyTime.GetTimeStr(duration);
                    txtTimer.Text = string.Format(format, timeStr);
                }
                else if (signUpInfo.Stage == BattleStage.Match)
                {
                    // 匹配进度
                    if (frameCnt >= 40)
                    {
                        frameCnt = 0;
                    }
                    string format = MLString.UnionBattle_Matching;
                    string tem = string.Empty;
                    // A dot is added every 10 frames. frameCnt 0–9 gives none, 25 gives two and 39
                    // gives three, then the counter wraps at 40.
                    int cnt = frameCnt / 10;
                    for (int i = 0; i < cnt; ++i)
                    {
                        tem += ".";
                    }
                    txtTimer.Text = string.Format(format, tem);
                    frameCnt++;
                }
                else if (signUpInfo.Stage == BattleStage.Settlement)
                {
                    // 收算界面
                    if (frameCnt >= 40)
                    {
                        // Same 40-frame cycle as the Match branch. frameCnt is shared, so a stage
                        // change carries on from its current value.
                        frameCnt = 0;
                    }
                    string format = MLString.UnionBattle_Settling;
                    string tem = string.Empty;
                    int cnt = frameCnt / 10;
                    for (int i = 0; i < cnt; ++i)
                    {
                        tem += ".";
                    }
                    txtTimer.Text = string.Format(format, tem);
                    frameCnt++;
                }
            }
            
        }

        private void createTimer()
        {
            // 倒计时背景
            Goblin timerBg = Goblin.CreateSimple(this.transform, new Vector3(0, -33.0f, -1), "Union/Battle/signup_txt_bg");
            // Starts empty. Update fills it every frame.
            txtTimer = ComUICtrl.CreateTextDJ(timerBg.gameObject, new Vector3(0, 0, -1), "timer", string.Empty, Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        }

        /// <summary>
        /// Shows this union's name right-aligned left of the vs sprite and the opponent's name
        /// left-aligned to its right.
        /// </summary>
        private void createVsInfo(bool isEnemy)
        {
            Goblin vs = Goblin.CreateSimple(this.transform, new Vector3(0, -16f, -1), "Union/Battle/vs");

            ComUICtrl.CreateTextDJ(vs.gameObject, new Vector3(-15f, 0, -1), "my union", GameDataMng.UserInfo.Union.Name, Color.white, FontSize.BIG,
                SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f);

            ComUICtrl.CreateTextDJ(vs.gameObject, new Vector3(15f, 0, -1), "enemy union", signUpInfo.OpponentName, Color.white, FontSize.BIG,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f);

            if (isEnemy)
            {
                // Extra marker on the vs panel, drawn only when the opponent appears in the enemy
                // list.
                Goblin chou = Goblin.CreateSimple(vs.transform, new Vector3(10.5f, 3.3f, -2), "Union/Battle/chou");
                chou.transform.localScale = new Vector3(0.85f, 0.85f, 1);
            }
        }

        private void createLastResult()
        {
            // The reward and history buttons mirror each other about x 0. The reward button is
            // flipped and its label offset mirrors the history label.
            TexButton btnReward = ComUICtrl.CreateTexButton(gameObject, new Vector3(-44.02325f, -58f, -200), viewReward,
                    MLString.UnionBattle_ViewReward, "Union/Battle/button",
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None);
            btnReward.spriteText.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
            btnReward.spriteText.transform.localPosition = new Vector3(-4.149738f, 0.485199f, -1f);
            btnReward.Flip();
            TexButton btnHistory = ComUICtrl.CreateTexButton(gameObject, new Vector3(44.02325f, -58f, -200), viewHistory,
                MLString.UnionBattle_ViewHistory, "Union/Battle/button",
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None);
            btnHistory.spriteText.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
            btnHistory.spriteText.transform.localPosition = new Vector3(4.149738f, 0.485199f, -1f);

            ComUICtrl.CreateTextDJ(gameObject, new Vector3(0f, -44, -1f), "prev", MLString.UnionBattle_Prev, Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

            Goblin textBg = Goblin.CreateSimple(this.transform, new Vector3(0f, -58f, -190f), "Union/Battle/txt_bg");
            // Picks the result texture by appending LastResult to the path, so the image shown
            // follows that string directly.
            Goblin text = Goblin.CreateSimple(textBg.transform, new Vector3(0f, 0, -1f), "Union/Battle/txt_" + signUpInfo.LastResult);
        }

        private void createApplyButton()
        {
            // The label reflects whether the union has already applied. The button itself is
            // greyed just below when it can't be used.
            btnApply = ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -20, -200), apply,
                signUpInfo.IsApply ? MLString.UnionBattle_Applied : MLString.UnionBattle_Apply, "CommonBtnUI/button_PVP_2",
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 35);
            btnApply.spriteText.transform.localPosition = new Vector3(0 , 0.7428f, -1f);

            //已报名或不处于匹配阶段时禁用该按钮
            if (signUpInfo.IsApply || (int)signUpInfo.Stage != (int)BattleStage.Match)
                btnApply.SetGray();
        }

        private void createTip()
        {
            // 操作提示-背景
            Goblin bgTip = Goblin.CreateSimple(this.transform, new Vector3(0, 75.1667f, -1), "Union/Battle/signup_txt_bg");

            // 操作提示-文本
            ComUICtrl.CreatText(bgTip.gameObject, new Vector3(0f, 0f, -1f), "tip", MLString.UnionBattle_Tip,
                    Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f);
        }

        /// <summary>
        /// LastResult "none" means there is no previous battle to show. The Settlement stage also
        /// blocks viewing until it ends.
        /// </summary>
        private void viewReward()
        {
            if (signUpInfo.LastResult == "none")
            {
                Tip tips = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
                tips.SetData(MLString.UnionBattle_NotApply2, 2.5f);
                return;
            }

            if (signUpInfo.Stage == BattleStage.Settlement)
            {
                Tip tips = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
                tips.SetData(MLString.UnionBattle_Settling2, 2.5f);
                return;
            }

            Common.ViewReward();
        }

        /// <summary>
        /// Runs the checks in order (already applied, wrong stage, no permission, too few members),
        /// and each failure shows a dialog and returns.
        /// </summary>
        private void apply()
        {
            if (signUpInfo.IsApply)
            {
                ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_Applied2);
                return;
            }

            if ((int)signUpInfo.Stage != (int)BattleStage.Match)
            {
                ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_NotApply);
                return;
            }

            if (!GameDataMng.UserInfo.Union.UnionMember.CanDeclareBattle)
            {
                ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_NoPermission);
                return;
            }

            // The required member count comes from the war config and is inserted into the
            // message.
            if (GameDataMng.UserInfo.Union.MemberNum < GameDataMng.GameInfo.UnionConfig.WarConfig.ApplyNum)
            {
                ComUICtrl.CreateDialogTip(gameObject, string.Format(MLString.UnionBattle_NoCondition, GameDataMng.GameInfo.UnionConfig.WarConfig.ApplyNum));
                return;
            }
        }

        /// <summary>
        /// Reacts only to a "result" of "Succeed": it pops a tip, marks the union as applied, and
        /// greys and relabels btnApply, which createApplyButton creates.
        /// </summary>
        private void applyCallback(JsonData data)
        {
            string result = (string)data["result"];
            if (result == "Succeed")
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.UnionBattle_Apply2, 2.5f);
                signUpInfo.IsApply = true;
                btnApply.SetGray();
                btnApply.Text = MLString.UnionBattle_Applied;
            }
        }

        /// <summary>
        /// Same guards as viewReward, then opens the history view with argument 0.
        /// </summary>
        private void viewHistory()
        {
            if (signUpInfo.LastResult == "none")
            {
                Tip tips = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
                tips.SetData(MLString.UnionBattle_NotApply2, 2.5f);
                return;
            }

            if (signUpInfo.Stage == BattleStage.Settlement)
            {
                Tip tips = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
                tips.SetData(MLString.UnionBattle_Settling2, 2.5f);
                return;
            }

            Common.ViewHistory(0);
        }

        /// <summary>
        /// Back returns to the union home panel.
        /// </summary>
        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Home);
        }

        public override void HelpCallback()
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_Help1);
        }

        /// <summary>
        /// The opponent sorts ahead of everyone, and the others go by descending Addition. Addition
        /// 5 against 2 gives -5 + 2 = -3, so the 5 comes first.
        /// </summary>
        private int compareEnemy(UnionEnemyItem.EnemyInfo enemy1, UnionEnemyItem.EnemyInfo enemy2)
        {
            if (enemy1.Name.Equals(signUpInfo.OpponentName) && enemy2.Name.Equals(signUpInfo.OpponentName))
                return 0;
            if (enemy1.Name.Equals(signUpInfo.OpponentName))
                return -1;
            else if (enemy2.Name.Equals(signUpInfo.OpponentName))
                return 1;
            return -enemy1.Addition + enemy2.Addition;
        }

        private void showEnemyList()
        {
            // Passes the sorted list and the opponent name to the enemy panel.
            UnionPage.Inst.SwitchPanel(UnionPanel.ShowEnemy, _enemyList, signUpInfo.OpponentName);
        }

    }

    /// <summary>
    /// Plain data holder for a stronghold's name and position and a road's name and position.
    /// </summary>
    public class StrongholdInfo
    {
        public string StrongholdName;
        public Vector3 Position;
        public string RoadName;
        public Vector3 RoadPosition;
    }
}
