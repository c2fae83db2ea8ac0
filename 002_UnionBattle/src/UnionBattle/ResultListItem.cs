/*
 * Fills a three-column result row from either a member's record or a bomb record. Both Init
 * overloads first call build, which creates the three texts, and then only overwrite the texts'
 * contents.
 */
using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// Row of the war result list: a member's record or a bomb record, in three columns.
    /// </summary>
    public class ResultListItem : UIListItemContainer
    {
        private SpriteText nameText;
        private SpriteText middleText;
        private SpriteText rightText;

        private void build()
        {
            // nameText doubles as the built flag, so a row given another record reuses its texts
            // instead of adding a second set.
            if (nameText != null)
                return;
            nameText = ComUICtrl.CreatText(gameObject, new Vector3(-42.57215f, 0f, -1f), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
            middleText = ComUICtrl.CreatText(gameObject, new Vector3(5.258137f, 0f, -1f), "Middle", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
            rightText = ComUICtrl.CreatText(gameObject, new Vector3(48.63569f, 0f, -1f), "Right", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        }

        public void Init(MemberInfo info)
        {
            build();
            nameText.Text = info.Name;
            middleText.Text = string.Format(MLString.UnionBattle_Item_WIN_LOSE, info.Win, info.Lose);
            rightText.Text = info.VictoryPoint.ToString();
        }

        public void Init(BombInfo info)
        {
            build();
            nameText.Text = info.UserName;
            // For a bomb, the middle column holds the destroy points and the right column holds
            // the time from GetTimeStr, where a member row shows win/loss and victory points.
            middleText.Text = info.DestroyPoint.ToString();
            rightText.Text = info.GetTimeStr();
        }
    }
}
