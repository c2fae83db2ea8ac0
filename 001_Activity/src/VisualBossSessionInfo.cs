/*
 * Holds one boss session's rewards, card data and end time, and tracks session changes. Setting
 * Session gives both counters the same value, and AddSessionNum then moves session ahead so
 * IsSessionChanged reports true. BossInfo loads the card lazily, and setting BossId clears that
 * cache.
 */
using System.Collections.Generic;

public class VisualBossSessionInfo
{
    private int session;
    private int lastSession;
    public Dictionary<string, bagReward> RankReward;
    public bagReward KillReward;
    public Dictionary<int, Dictionary<int, int>> MultiCards;

    private int bossId;
    private int endtime;
    private OneCardInfo bossInfo;

    public int Session { set{ session = lastSession = value;} }
    public int BossId { set{ bossId = value; bossInfo = null;} }
    public int EndTime { get{ return endtime;} set{endtime = value;} }
    public OneCardInfo BossInfo { get{
            MyDebug.LogError("bossId:" + bossId);
            return bossInfo ?? (bossInfo = GameInfoHelp.GetOneCardInfo (bossId));
        } }

    public bool IsSessionChanged(){
        // A session of 0 always counts as changed.
        return session == 0 || lastSession < session;
    }

    public void AddSessionNum(){
        session++;
    }
}
