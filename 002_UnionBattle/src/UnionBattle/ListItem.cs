/*
 * Builds one war-page row from a MemberInfo. It lays a list background behind three texts: the
 * name and the win/loss line, anchored left at x -55, and the victory points, anchored right at x
 * 55.
 */
using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// Row of the war page showing one member's record; a highlighted row shows the name in yellow.
    /// </summary>
    public class ListItem : UIListItemContainer
    {
        /// <summary>
        /// Each call creates new children and keeps no reference to them, so a row is built by
        /// calling this once.
        /// </summary>
        public void Init(MemberInfo info, bool highlight)
        {
            Goblin.CreateSimple(transform, new Vector3(0f, 0f, -1f), "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);
            ComUICtrl.CreatText(gameObject, new Vector3(-55f, 5f, -2f), "Name", info.Name, highlight ? Color.yellow : Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
            ComUICtrl.CreatText(gameObject, new Vector3(-55f, -5f, -2f), "WinLose", string.Format(MLString.UnionBattle_Item_WIN_LOSE, info.Win, info.Lose), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
            ComUICtrl.CreatText(gameObject, new Vector3(55f, 0f, -2f), "VP", string.Format(MLString.UnionBattle_Item_VP, info.VictoryPoint), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
        }
    }
}
