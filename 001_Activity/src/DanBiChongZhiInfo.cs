using System.Collections.Generic;

/// <summary>
/// 每日单笔奖励
/// </summary>
public class DanBiChongZhiInfo
{
    /// <summary>
    /// 单笔ID
    /// </summary>
    public int ID;
    /// <summary>
    /// 玩家充值的元宝数量
    /// </summary>
    public Dictionary<int, int> YuanBao;
    /// <summary>
    /// 玩家当日单笔的领取；
    /// </summary>
    public int CanLing;
    /// <summary>
    /// 档位配置
    /// </summary>
    public Dictionary<int, DanBiChongZhiConfig> Config;
}
