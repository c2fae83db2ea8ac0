/// <summary>
/// Row data for one leaderboard entry, read from the rank reply's JSON.
/// </summary>
public class BossRankItemInfo
{
	public int ID;
	public string NickName;
	public int Level;
	public int Soul;
	public int Rank;
	public uint Intergral;
	public int MainCardID;
	public int Vip;
	public int PingJi;
}
