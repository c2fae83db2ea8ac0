/*
 * Creates a single-texture Goblin under the timeline's parent, anchored middle-left and tilted by
 * -BattleField.RotationX. The command's Rotation is not used. The Goblin shows at once with no
 * fade-in, is tinted with Color and is registered under ObjectId.
 */
using UnityEngine;

public class BCCreateGoblin : BattleCommand
{
    public string TextureName;
    public BCCreateGoblin()
    {
    }

    public override void Execute()
    {
        Transform parent = Timeline.Parent.transform;

        Goblin obj = Goblin.CreateSimple(parent, Position, TextureName, null, GBE_Anchor.MiddleLeft);

        obj.transform.localScale = this.Scale;
        obj.transform.Rotate(-BattleField.RotationX, 0f, 0f); 
        obj.SetFadeInTime(0.0f);
        obj.SetCellColor(Color, 0, 0);

        obj.name = TextureName + this.ObjectId;
        Timeline.RegistObject(this.ObjectId, obj.gameObject);
    }
}
