/*
 * Instantiates the prefab at resourcePath under the timeline's parent at the command's local
 * position, scale and rotation, then registers it under ObjectId. It does not set a name or color.
 */
using UnityEngine;

public class BCCreateParticles : BattleCommand
{
    public string resourcePath;
    public int FrameNum;

    public BCCreateParticles()
    {
    }

    public override void Execute()
    {
        UnityEngine.Object res = Resources.Load(resourcePath);
        GameObject go = GameObject.Instantiate(res) as GameObject;
        go.transform.parent = Timeline.Parent.transform;
        go.transform.localPosition = this.Position;
        go.transform.localScale = this.Scale;
        go.transform.Rotate(Rotation);

        Timeline.RegistObject(this.ObjectId, go);
    }
}
