/// <summary>
/// The current boss season: its boss card, its kind (SeasonType) and its times.
/// </summary>
public class OneBossSeason
{
    public string Name;
    public int CardID;
    public int BossSeasonType;
    public int StartTime;
    public int EndTime;
    public int NextStartTime;
}
