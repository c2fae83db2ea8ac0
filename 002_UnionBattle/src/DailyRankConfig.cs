using System;
using UnityEngine;

/// <summary>
/// One row of the daily rank reward settings.
/// </summary>
public class DailyRankConfig
{
    /// <summary>
    /// 奖励id
    /// </summary>
    public int RewardID;
    /// <summary>
    /// 排名
    /// </summary>
    public int Rank;
    /// <summary>
    /// 类型
    /// </summary>
    public int Type;
    /// <summary>
    /// 军功
    /// </summary>
    public int Military;
}
