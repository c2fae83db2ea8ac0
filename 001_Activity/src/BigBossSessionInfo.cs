/*
 * Tracks a boss event's session counter, reward tables and boss card. The countdowns subtract the
 * user's TodayTime from the configured start and end times in GameDataMng.
 */
using System.Collections.Generic;

public class BigBossSessionInfo
{
	private int session = 0;
	/// <summary>
	/// Setting Session sets both counters equal, so IsSessionChanged stays false until
	/// AddSessionNum runs, unless the value set is 0.
	/// </summary>
	public int Session { set { session = lastSession = value; } }
	private int lastSession = 0;
	public Dictionary<string, bagReward> RankReward = null;
	public bagReward KillReward = null;
	public Dictionary<int, Dictionary<int, int>> MultiCards = null;
	private int bossId = 0;
	/// <summary>
	/// Clears the cached card so that BossInfo loads the new boss on its next read.
	/// </summary>
	public int BossId { set { bossId = value; bossInfo = null; } }
	private OneCardInfo bossInfo = null;

	public int StartCountdown
	{
		get{ return GameDataMng.GameInfo.BigBossGameInfo.StartTime - GameDataMng.UserInfo.TodayTime; }
	}
	public int EndCountdown
	{
		get{ return GameDataMng.GameInfo.BigBossGameInfo.EndTime - GameDataMng.UserInfo.TodayTime; }
	}
	public int StartCountdown2
	{
		get{ return GameDataMng.GameInfo.BigBossGameInfo.StartTime2 - GameDataMng.UserInfo.TodayTime; }
	}
	public int EndCountdown2
	{
		get{ return GameDataMng.GameInfo.BigBossGameInfo.EndTime2 - GameDataMng.UserInfo.TodayTime; }
	}
	
	public bool IsInBattle()
	{
		// Needs BigBossFlag 0 and an open window; start 100, end 200, TodayTime 150 gives -50 and
		// 50, so the first window is open.
		return GameDataMng.UserInfo.BigBossFlag == 0 &&
			((StartCountdown <= 0 && EndCountdown > 0) || (StartCountdown2 <= 0 && EndCountdown2 > 0));
	}
	
	public OneCardInfo BossInfo
	{
		get{ return bossInfo ?? (bossInfo = GameInfoHelp.GetOneCardInfo(bossId)); }
	}
	
	public bool IsSessionChanged()
	{
		return session == 0 || lastSession < session;
	}
	
	public void AddSessionNum()
	{
		++session;
	}
}
