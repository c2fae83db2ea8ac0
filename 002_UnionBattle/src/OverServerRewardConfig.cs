/// <summary>
/// A cross-server score reward: the score it needs and what it gives.
/// </summary>
public class OverServerRewardConfig
{
    public int Point;
    public bagReward Reward;
}
