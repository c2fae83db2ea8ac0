/*
 * Builds a sprite sheet of FrameNum frames from FrameSheetName under the timeline's parent and
 * applies the command's speed, scale, rotation and color. It registers the sheet's GameObject
 * under ObjectId for later commands.
 */
using UnityEngine;

public class BCCreateFrameSheet : BattleCommand
{
    public string FrameSheetName;
    public int FrameNum;
    public bool CanLoop;
    public int Speed;
	public BCCreateFrameSheet()
	{
	}

    public override void Execute()
    {
        SpriteSheet ss = ComUICtrl.CreateSpriteSheet(this.Timeline.Parent, this.Position, FrameSheetName, FrameNum, CanLoop, null);
        ss.speed = this.Speed;
        ss.transform.localScale = this.Scale;
        ss.transform.Rotate(Rotation);
        ss.name = FrameSheetName + this.ObjectId;
        ss.SetColor(Color);

        Timeline.RegistObject(this.ObjectId, ss.gameObject);
    }
}
