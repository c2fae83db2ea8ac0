/*
 * Reactivates the object under ObjectId, if one exists, and registers this command as its motion.
 */
using UnityEngine;

public class BCUpdate : BattleCommand
{
    public int FrameNum;
    public BCUpdate()
    {
    }

    public override void  Execute()
    {
        GameObject obj = Timeline.getObjectById(ObjectId);
        if (obj != null)
            obj.SetActive(true);
        Timeline.RegistMotion(ObjectId, this);
    }
}
