/*
 * Holds data for one battle animation: resource, start frame, length, speed, loop flag, transform,
 * color and command. The copying constructor copies every field. Vector3 and Color are structs, so
 * the copy changes independently of ba.
 */
using UnityEngine;

public class BattleAnimation
{
    public string ResourceName;
    public int StartFrame;
    public int FrameNum;
    public int Speed;
    public int CanLoop;
    public Vector3 Position;
    public Vector3 Scale;
    public Vector3 Rotation;
    public Color Color;
    public string Command;

    public BattleAnimation()
    {
    }

    public BattleAnimation(BattleAnimation ba)
    {
        this.ResourceName = ba.ResourceName;
        this.StartFrame = ba.StartFrame;
        this.FrameNum = ba.FrameNum;
        this.Speed = ba.Speed;
        this.CanLoop = ba.CanLoop;
        this.Position = ba.Position;
        this.Scale = ba.Scale;
        this.Rotation = ba.Rotation;
        this.Color = ba.Color;
        this.Command = ba.Command;
    }
}
