/*
 * Lists the RankList given to Init as stacked text lines, one for each entry, each showing the
 * key, the name and the victory points. Init has to run before Start, since Start reads rankList
 * directly.
 */
using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// Guild-war point ranking of the members, by rank; back returns to the battle page.
    /// </summary>
    public class RankPage : UnionPageBase
    {
        private RankList rankList;

        public override bool IsHelpBtnActive { get { return false; } }

        public void Init(RankList rankList)
        {
            this.rankList = rankList;
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_AllRank_Title);
            // Rows start at y 60 and step down 12 each, so the tenth entry sits at -48. Their
            // order is the dictionary's enumeration order, with no sort of the keys.
            float y = 60f;
            foreach (var pair in rankList)
            {
                ComUICtrl.CreatText(gameObject, new Vector3(0f, y, -1f), "Rank",
                    string.Format("{0}  {1}  {2}", pair.Key, pair.Value.Name, pair.Value.VictoryPoint));
                y -= 12f;
            }
        }

        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.UnionBattle);
        }
    }
}
