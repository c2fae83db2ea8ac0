/*
 * Base for battle commands. Each command carries its timeline, start frame, target object id,
 * transform and color, and Execute applies it to the timeline.
 */
using UnityEngine;

public abstract class BattleCommand
{
    public BattleTimeline Timeline;
    public int StartFrame;
    public int ObjectId;
    public Vector3 Position;
    public Vector3 Scale;
    public Vector3 Rotation;
    public Color Color;

    protected BattleCommand()
    {
    }

    /// <summary>
    /// A negative StartFrame marks a command as removable.
    /// </summary>
    public static bool CanRemove(BattleCommand cmd)
    {
        return cmd.StartFrame < 0;
    }

    public abstract void Execute();

    /// <summary>
    /// Sets the color of every material on every MeshRenderer under go, including go itself.
    /// </summary>
    protected void setColor(GameObject go, Color color)
    {
        MeshRenderer[] mrs = go.GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer mr in mrs)
        {
            foreach (Material mtl in mr.materials)
            {
                mtl.color = color;
            }
        }
    }
}
