/*
 * Creates the left-anchored text for one guild news line, attached to this item's own object.
 */
using UnityEngine;
class UnionGongGaoMarqueeItem : MarqueeItem
{

    public override SpriteText GetText(GameObject parent)
    {
        return ComUICtrl.CreatText(gameObject, new Vector3(-58 + 3.83350f, 0f, 0), "GongGao", " ", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 120f, 0f, true);
    }
}
