/// <summary>
/// Holds the client state of a union boss event: session counters, the boss card, the reward tables
/// and an attack cooldown timer. The battle checks compare two daily time windows from the game
/// config against the user's current time of day. Setting Session marks the current session as
/// seen, and AddSessionNum makes it count as changed again.
/// </summary>
public class UnionBossSessionInfo
{
	private int session;

	private int lastSession;

	public int Hunshi1;

	public int Hunshi2;

	public string BossType;

	public System.Collections.Generic.Dictionary<string, bagReward> RankReward;

	public System.Collections.Generic.Dictionary<string, bagReward> KillReward;

	public System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> MultiCards;

	public int CallUserID;

	private int bossId;

	public int CallType;

	public int RefreshNum;

	private OneCardInfo bossInfo;

	private CountdownTimer attackCdTimer = new CountdownTimer();

	public int Session
	{
		set
		{
			// Both counters get the same value, so IsSessionChanged is false right after a set
			// unless the value is 0.
			session = (lastSession = value);
		}
	}

	public int BossId
	{
		set
		{
			bossId = value;
			// Drops the cached card so BossInfo loads the new boss on its next read.
			bossInfo = null;
		}
	}

	public int Countdown
	{
		get
		{
			// The timer's seconds are truncated to whole seconds.
			return (int)attackCdTimer.Seconds;
		}
		set
		{
			attackCdTimer.Seconds = value;
		}
	}

	public int StartCountdown
	{
		get
		{
			return GameDataMng.GameInfo.BigBossGameInfo.StartTime - GameDataMng.UserInfo.TodayTime;
		}
	}

	public int EndCountdown
	{
		get
		{
			return GameDataMng.GameInfo.BigBossGameInfo.EndTime - GameDataMng.UserInfo.TodayTime;
		}
	}

	public int StartCountdown2
	{
		get
		{
			return GameDataMng.GameInfo.BigBossGameInfo.StartTime2 - GameDataMng.UserInfo.TodayTime;
		}
	}

	public int EndCountdown2
	{
		get
		{
			return GameDataMng.GameInfo.BigBossGameInfo.EndTime2 - GameDataMng.UserInfo.TodayTime;
		}
	}

	public OneCardInfo BossInfo
	{
		get
		{
			// Loads lazily and keeps the result until BossId is set again.
			return bossInfo ?? (bossInfo = GameInfoHelp.GetOneCardInfo(bossId));
		}
	}

	public UnionBossSessionInfo()
	{
	}

	public bool IsInBattle()
	{
		// Each window is open once its start has passed and its end has not. For example,
		// StartTime 3600, EndTime 7200 and TodayTime 4000 give -400 and 3200, so the first window
		// counts as in battle.
		return (StartCountdown <= 0 && 0 < EndCountdown) || (StartCountdown2 <= 0 && 0 < EndCountdown2);
	}

	public bool IsSessionChanged()
	{
		// Example: after Session = 5 it is false; one AddSessionNum makes session 6, which is
		// above lastSession 5, so it is true.
		return session == 0 || lastSession < session;
	}

	public void AddSessionNum()
	{
		session++;
	}
}
