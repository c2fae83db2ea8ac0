/*
 * Builds the single left-anchored text of one announcement line, attached to this item's own
 * object rather than the passed parent.
 */
using UnityEngine;

class GongGaoMarqueeItem : MarqueeItem
{

    public override SpriteText GetText(GameObject parent)
    {
        return ComUICtrl.CreatText(gameObject, new Vector3(-58 + 3.83350f, 0f, 0), "GongGao", " ", Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 115f, 0f, true);
    }
}
