using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 等级礼包配置表
/// </summary>
public class MiZhaoConfig
{
    /// <summary>
    /// 持续时间
    /// </summary>
    public int Time;
    /// <summary>
    /// 是否开启蓝钻玩家特权
    /// </summary>
    public int IsChongZhi;

    /// <summary>
    /// 等级礼包用户信息
    /// </summary>
    public Dictionary<int, MiZhaoInfo> LevelRewardConfig;

    /// <summary>
    /// 首充礼包用户信息
    /// </summary>
    public Dictionary<int, MiZhaoInfo> ChongZhiRewardConfig;
}
/// <summary>
/// 礼包物品信息
/// </summary>
public class MiZhaoInfo
{
    /// <summary>
    /// 奖励物品
    /// </summary>
    public bagReward Reward;
    
    /// <summary>
    /// 是否领取
    /// </summary>
    public int IsReceived;
}
