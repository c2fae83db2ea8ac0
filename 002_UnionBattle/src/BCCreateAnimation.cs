/*
 * Loads a prefab from Resources by AnimationName and places it under the timeline's parent with
 * the command's position, scale, rotation and color. It then registers the prefab under ObjectId
 * so later commands can find it.
 */
using UnityEngine;

public class BCCreateAnimation : BattleCommand
{
    public string AnimationName;
	public BCCreateAnimation()
	{
	}

    public override void Execute()
    {
        Transform parent = Timeline.Parent.transform;

        UnityEngine.Object res = Resources.Load(AnimationName);
        GameObject go = GameObject.Instantiate(res) as GameObject;

        go.transform.parent = parent;
        // This sets a world position, while BCCreateParticles sets localPosition.
        go.transform.position = this.Position;
        go.transform.localScale = this.Scale;
        go.transform.Rotate(Rotation);
        go.name = AnimationName + ObjectId;
        setColor(go, this.Color);

        Timeline.RegistObject(ObjectId, go);
    }
}
