using System.Collections.Generic;

/// <summary>
/// The world boss's game data (GameInfo.BigBossGameInfo): the two daily fight windows, in seconds
/// of the day, the cost of a powered attack and the buffs on offer.
/// </summary>
public class BossGameInfo
{
	public int StartTime;
	public int EndTime;
	public int StartTime2;
	public int EndTime2;
	public int Cost;
	public Dictionary<int, BigBossBuffConfig> Buffs;
}
