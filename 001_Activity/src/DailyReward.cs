/// <summary>
/// The reward of one sign-in day.
/// </summary>
public class DailyReward
{
    public int Day;
    public bagReward RewardID;
}
