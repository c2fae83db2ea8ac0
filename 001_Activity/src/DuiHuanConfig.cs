/// <summary>
/// 兑换配置表
/// </summary>
public class DuiHuanConfig
{
    /// <summary>
    /// 兑换次数 
    /// </summary>
    public int Num;

    /// <summary>
    /// 兑换来源道具
    /// </summary>
    public bagReward source;

    /// <summary>
    /// 兑换奖励道具
    /// </summary>
    public bagReward reward;
}
