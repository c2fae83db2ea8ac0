/// <summary>
/// 每日单笔配置表
/// </summary>
public class DanBiChongZhiConfig
{
    /// <summary>
    /// 每日单笔的领取条件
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
