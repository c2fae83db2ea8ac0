/*
 * Delays a callback by frames. Each Execute decrements StartFrame and runs Action once StartFrame
 * is below zero, and again on every later call. Callers therefore drop it once CanRemove holds.
 */
using System;
public class BattleAction
{
    public int StartFrame;
    public Action Action;

    public BattleAction(int startFrame, Action action)
    {
        this.StartFrame = startFrame;
        this.Action = action;
    }

    public bool Execute()
    {
        bool flag = false;
        this.StartFrame--;
        if ((this.StartFrame < 0) && (this.Action != null))
        {
            this.Action();
            flag = true;
        }
        return flag;
    }

    public static bool CanRemove(BattleAction ba)
    {
        return (ba.StartFrame < 0);
    }
}
