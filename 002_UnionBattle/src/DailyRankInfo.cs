using System.Collections.Generic;

/// <summary>
/// Reply of the daily ranking, handed whole to the ranking panels: its rows, by place in the list.
/// </summary>
public class DailyRankInfo
{
	public Dictionary<int, BossRankItemInfo> RankList;
}
