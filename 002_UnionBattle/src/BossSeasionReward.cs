/// <summary>
/// One boss-season reward tier: the points (Intergral) or rank band it needs and what it gives.
/// </summary>
public class BossSeasionReward
{
    public string Name;
    public int Intergral;
    public bagReward Reward;
}
