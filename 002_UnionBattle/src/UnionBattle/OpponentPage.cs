using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// Members of the enemy guild unionId, with their war points, each to attack; back returns to
    /// the battle page.
    /// </summary>
    public class OpponentPage : UnionPageBase
    {
        private OpponentList opponents;
        private int unionId;

        public override bool IsHelpBtnActive { get { return false; } }

        public void Init(OpponentList opponents, int unionId)
        {
            this.opponents = opponents;
            this.unionId = unionId;
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Opponent);
            float y = 60f;
            // The list is keyed by the members' user IDs, which the attack names.
            foreach (var opponent in opponents)
            {
                MemberInfo member = opponent.Value;
                int userId = opponent.Key;
                ComUICtrl.CreatText(gameObject, new Vector3(0f, y, -1f), "Opponent",
                    string.Format("{0}  {1}", member.Name, member.VictoryPoint));
                ComUICtrl.CreateTexButton(gameObject, new Vector3(50f, y, -1f), () => Attack(userId),
                    MLString.UnionBattle_Attack, "CommonBtnUI/button_H").gameObject.name = "Attack_" + userId;
                y -= 12f;
            }
        }

        /// <summary>
        /// The reply is the fight, played and shown as a war fight; after its result the war comes
        /// back refreshed.
        /// </summary>
        private void Attack(int userId)
        {
            WebRequestHelper.Attack(userId, msg =>
            {
                // A refused attack has no fight to show.
                if (msg.ContainsKey("error"))
                {
                    return;
                }
                BattleInfo fightResult = GameDataMng.JsonToObject<BattleInfo>(msg);
                PagesRoot.CreatePage<BattlePage>(true).init(fightResult, () =>
                {
                    Common.RefleshBattleInfo(unionId);
                }, FightFromType.UnionBattle, true);
            });
        }

        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.UnionBattle);
        }
    }
}
