/// <summary>
/// Yesterday's PVP ranking; its back button runs the function given to Init.
/// </summary>
public class DailyRankPVPPanel : DailyRankPanel
{
    public void Init(DailyRankInfo info, System.Func<DailyRankPVPPanel, object> back)
    {
        Init(info, () => back(this));
    }
}
