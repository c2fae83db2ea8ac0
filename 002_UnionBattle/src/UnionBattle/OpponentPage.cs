using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// Members of the enemy guild unionId, with their war points; back returns to the battle page.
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
            foreach (MemberInfo member in opponents.Values)
            {
                ComUICtrl.CreatText(gameObject, new Vector3(0f, y, -1f), "Opponent",
                    string.Format("{0}  {1}", member.Name, member.VictoryPoint));
                y -= 12f;
            }
        }

        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.UnionBattle);
        }
    }
}
