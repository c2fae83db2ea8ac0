/*
 * Hands the card action named ActionName for ObjectId to the timeline.
 */
using UnityEngine;

public class BCCardAction : BattleCommand
{
    public string ActionName;

    public BCCardAction()
    {
    }

    public override void  Execute()
    {
        Timeline.DoCardAction(ObjectId, ActionName);
    }
}
