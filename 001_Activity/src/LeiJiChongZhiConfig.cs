/// <summary>
/// 个人累计配置表
/// </summary>
public class LeiJiChongZhiConfig
{
    /// <summary>
    /// 个人累计的领取条件
    /// </summary>
    public int YuanBao;

    /// <summary>
    /// 领取标记
    /// </summary>
    public int IsReceived;

    /// <summary>
    /// 奖励物品的内容
    /// </summary>
    public bagReward Reward;
}
