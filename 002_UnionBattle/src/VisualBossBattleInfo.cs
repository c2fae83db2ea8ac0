/*
 * Holds one boss battle's state as the server reports it: level, HP, attack counts, end time, rank
 * and buff count. It also holds a cooldown timer behind AttackCD and a queue of pending hits keyed
 * by HP left. BossInfo is read live from the user's session, not stored here.
 */
using System.Collections.Generic;

internal class VisualBossBattleInfo
{
    public int Level;
    public int HpLeft;
    public int HpAll;
    public int AttackNum;
    public int EndTime;
    public int AttackAll;
    public int MyRank;
    public int BuffCnt;
    public string result;
    private CountdownTimer attackCdTimer = new CountdownTimer();
    private Dictionary<int, int> message = new Dictionary<int, int>();

    public VisualBossBattleInfo()
    {
    }

    public int AttackCD
    {
        get
        {
            return (int) this.attackCdTimer.Seconds;
        }
        set
        {
            this.attackCdTimer.Seconds = value;
        }
    }

    public OneCardInfo BossInfo
    {
        get
        {
            return GameDataMng.UserInfo.VisualBossSessionInfo.BossInfo;
        }
    }

    public Dictionary<int, int> Message
    {
        get
        {
            return this.message;
        }
        // Assigning merges instead of replacing, and existing keys keep their old value. For
        // example, {900:100} assigned {900:50, 800:70} becomes {900:100, 800:70}.
        set
        {
            foreach (KeyValuePair<int, int> pair in value)
            {
                if (!this.message.ContainsKey(pair.Key))
                {
                    this.message.Add(pair.Key, pair.Value);
                }
            }
        }
    }
}
