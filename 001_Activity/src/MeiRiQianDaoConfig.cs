using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 每日签到奖励配置表[新增每日签到活动V4.1]
/// </summary>
public class MeiRiQianDaoConfig
{

    /// <summary>
    /// 每日签到奖励物品
    /// </summary>
    public Dictionary<int, DailyReward> LoginData;
    /// <summary>
    /// 持续时间
    /// </summary>
    public int EndTime;
    /// <summary>
    /// 签到阶段
    /// </summary>
    public int Stage;
    /// <summary>
    /// 阶段持续时间
    /// </summary>
    public int Day;
}
