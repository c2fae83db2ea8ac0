/*
 * Holds the state of one boss battle: floor, remaining and total hit points, attack counts, own
 * rank and announcements. The attack cooldown is kept in a countdown timer, and the boss card is
 * read from the user's session info rather than stored here.
 */
using System.Collections.Generic;

class BigBossBattleInfo
{
	/// <summary>
	/// 第几层
	/// </summary>
	public int Level;

	/// <summary>
	/// 目前剩余血量
	/// </summary>
	public int HpLeft;
	/// <summary>
	/// 总血量
	/// </summary>
	public int HpAll;

	/// <summary>
	/// 攻击次数
	/// </summary>
	public int AttackNum;
	/// <summary>
	/// 攻击总次数
	/// </summary>
	public int AttackAll;
	
	public int AttackCD
	{
		get
		{
			// Casts the timer's seconds to int, dropping any fraction.
			return (int)attackCdTimer.Seconds;
		}
		set
		{
			attackCdTimer.Seconds = value;
		}
	}

	/// <summary>
	/// 此次战斗自己的排名
	/// </summary>
	public int MyRank;


    /// <summary>
    /// 本场战斗公告
    /// </summary>
    public Dictionary<int, int> Message
    {
        get
        {
            return message;
        }
        // Merges rather than replaces: only keys not yet present are added, so existing values are
        // kept; e.g. existing {1:5} assigned {1:9, 2:7} becomes {1:5, 2:7}.
        set
        {
            foreach (var kv in value)
            {
                if (!message.ContainsKey(kv.Key))
                {
                    message.Add(kv.Key, kv.Value);
                }
            }
        }
    }

    public int BuffCnt;
	public string result;
	CountdownTimer attackCdTimer = new CountdownTimer();

    Dictionary<int, int> message = new Dictionary<int, int>();

	public OneCardInfo BossInfo
	{
		get
		{
			return GameDataMng.UserInfo.BigBossSessionInfo.BossInfo;
		}
	}
}
