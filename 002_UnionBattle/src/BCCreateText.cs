/*
 * Creates a text sprite under the timeline's parent, named Text plus ObjectId and drawn in Color.
 * The sprite is tilted by -BattleField.RotationX, skips its fade-in and is registered under
 * ObjectId.
 */
using UnityEngine;

public class BCCreateText : BattleCommand
{
    public string Text;
    public BCCreateText()
    {
    }

    public override void Execute()
    {
        SpriteText text = ComUICtrl.CreatText(Timeline.Parent, Position, Text + ObjectId, Text, Color, 
            FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        text.transform.localScale = this.Scale;
        text.transform.Rotate(-BattleField.RotationX, 0f, 0f); 
        text.GetComponent<FadeIn>().FadeInTime = 0.0f;
        // The material's _OLColor is always white, whatever the command's Color is.
        text.GetComponent<MeshRenderer>().material.SetColor("_OLColor", Color.white);

        Timeline.RegistObject(this.ObjectId, text.gameObject);
    }
}
