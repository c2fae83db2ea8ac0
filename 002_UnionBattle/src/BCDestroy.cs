/*
 * Asks the timeline to destroy the object registered under ObjectId.
 */
using UnityEngine;

public class BCDestroy : BattleCommand
{
    public BCDestroy()
    {
    }

    public override void Execute()
    {
        Timeline.DestroyObject(this.ObjectId);
    }
}
