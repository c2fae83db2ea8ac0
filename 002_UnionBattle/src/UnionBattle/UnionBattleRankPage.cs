/*
 * Shows the union battle ranking as a scrolling list of UnionBattleRankItem rows, or an empty-list
 * tip when there are none. Init must supply the list before Start. Start sorts the list, adds one
 * row for each union and slides the rows in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionBattle
{
    public class UnionBattleRankPage : UnionPageBase
    {
        /// <summary>
        /// Data for one ranking row. A DailyRank of 0 is displayed as no rank for today.
        /// </summary>
        public class UnionConfig
        {
            public int ID;
            public string Name;
            public int MainCard;
            public int Level;
            public int DailyRank;
            public string MarshalName;
        }

        private List<UnionBattleRankPage.UnionConfig> unions;

        private UIScrollEffectList unionList;

        public override bool IsHelpBtnActive
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Going back returns to the battle apply panel.
        /// </summary>
        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleApply, new object[0]);
        }

        public void Init(List<UnionBattleRankPage.UnionConfig> unions)
        {
            this.unions = unions;
        }

        public override void Start()
        {
            this.unionList = base.CreateScrollEffectList<UIScrollEffectList>(90f, this.BG_Botton_Y / UIManager.ScreenPos2LocalPos, "UnionList", 399.90002f, false, 0f);
            // Sorts the caller's list in place, ascending by DailyRank, so unranked entries (0)
            // come first. For example, ranks 3, 0, 1 become 0, 1, 3.
            this.unions.Sort((UnionBattleRankPage.UnionConfig union1, UnionBattleRankPage.UnionConfig union2) => union1.DailyRank - union2.DailyRank);
            foreach (UnionBattleRankPage.UnionConfig current in this.unions)
            {
                this.AddUnion(current);
            }
            if (this.unionList.Count > 0)
            {
                this.unionList.MoveFromRight(0.1f, 0.5f);
            }
            else
            {
                this.CreateEmptyTip();
            }
        }

        private void AddUnion(UnionBattleRankPage.UnionConfig union)
        {
            // Each row is added to the list before FillUIs writes its text.
            UnionBattleRankItem component = ComUICtrl.CreateComponent<UnionBattleRankItem>(null, Vector3.zero);
            this.unionList.AddItem(component);
            component.FillUIs(union);
        }

        private void CreateEmptyTip()
        {
            ComUICtrl.CreatBlackBg(base.gameObject, new Vector3(0f, 57.70885f, 0f), 20f, 10f, 0.5f, true);
            ComUICtrl.CreatText(base.gameObject, new Vector3(0f, 59.6738f, -1f), "tip", MLString.UnionBattle_Rank_Empty, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
        }
    }
}
