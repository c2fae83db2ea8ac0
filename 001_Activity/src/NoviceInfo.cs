using System.Collections.Generic;

/// <summary>
/// One round of the newcomer tasks: its tasks and the heroes offered as reward.
/// </summary>
public class NoviceInfo
{
    public Dictionary<int, NoviceCondition> Novice = new Dictionary<int, NoviceCondition>();
    public Dictionary<int, NoviceReward> Reward = new Dictionary<int, NoviceReward>();
}
