/// <summary>
/// 个人累计奖励
/// </summary>
public class LeiJiChongZhiInfo
{
    /// <summary>
    /// ID
    /// </summary>
    public int ID;
    /// <summary>
    /// 玩家充值的元宝数量
    /// </summary>
    public int YuanBao;
    /// <summary>
    /// 玩家当日单笔的领取
    /// </summary>
    public int CanLing;
    /// <summary>
    /// 档位配置
    /// </summary>
    public System.Collections.Generic.Dictionary<int, LeiJiChongZhiConfig> Config;
}
