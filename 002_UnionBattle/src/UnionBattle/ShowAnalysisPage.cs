/*
 * Shows a battle analysis: a header with a fixed title and the first message, then a scrolling
 * list of the remaining messages on cells of alternating color. Back returns to the BattleGroup
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;
namespace UnionBattle
{
    public class ShowAnalysisPage : UnionPageBase
    {
        private List<string> msgs;
        private UIScrollList msgList;
        public ShowAnalysisPage()
        {

        }

        /// <summary>
        /// No help button is offered on this page.
        /// </summary>
        public override bool IsHelpBtnActive
        {
            get { return false; }
        }

        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleGroup);
        }

        /// <summary>
        /// Must run before Start. The list needs at least one entry, since msgs[0] becomes the
        /// header summary.
        /// </summary>
        public void Init(List<string> msgs)
        {
            this.msgs = msgs;
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionUnion_ShowAnalysis);
            Goblin bg = Goblin.CreateSimple(base.transform, new Vector3(0, -6.895142f, 1), "Union/Battle/result_bg3", null, GBE_Anchor.MiddleCenter);           
            Goblin vsBg = Goblin.CreateSimple(base.transform, new Vector3(0, 74.35866f, -200), "Union/Battle/vs_bg", null, GBE_Anchor.MiddleCenter);
            ComUICtrl.CreatText(vsBg.gameObject, new Vector3(0, 4.852173f, -1), "Title", MLString.UnionBattle_Analysis_Title, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

            //我方总结
            ComUICtrl.CreatText(vsBg.gameObject, new Vector3(0, -4.852158f, -1), "Total", msgs[0], Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0, true);
            msgList = CreateScrollList(58.52546f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "MsgList", 133.3f, true);

            // Starts at 1 because msgs[0] is already in the header. Odd indices get the blue cell
            // and even ones red, so the first listed message (i = 1) is blue and the second is
            // red.
            for (int i = 1; i < msgs.Count; i++)
            {
                UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
                var subBg = Goblin.CreateSimple(item.transform, gbd_Union.ResultCell, new Rect(0, 0, 640, 68), "GbBg");
                subBg.SetCellTexture("Union/Battle/result_cell_" + (i % 2 == 0 ? "red" : "blue"), 0, 0, 0.5f);
                ComUICtrl.CreatText(subBg.gameObject, new Vector3(0, 0, -1), "Msg", msgs[i], Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0, true);
                msgList.AddItem(item);
            }
        }
    }
}
