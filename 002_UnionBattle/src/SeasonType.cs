/// <summary>
/// Kind of a boss season (OneBossSeason.BossSeasonType).
/// </summary>
public enum SeasonType
{
    Boss = 1,
    Pvp = 2,
}
