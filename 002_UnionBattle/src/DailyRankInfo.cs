/// <summary>
/// Reply of the daily ranking, handed whole to the ranking panels.
/// </summary>
public class DailyRankInfo
{
}
