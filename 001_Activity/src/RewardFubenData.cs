using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tower progress of the player, compared against the best on the server.
/// </summary>
public class RewardFubenData
{

    /// <summary>
    /// 用户最高层数
    /// </summary>
	public int  FloorBest;
    /// <summary>
    /// 服务器最高层数
    /// </summary>
    public int ServerFloorBest;
    /// <summary>
    /// 服务器最高层数玩家名
    /// </summary>
    public string ServerFloorName;

    /// <summary>
    /// 层数领取情况
    /// </summary>
    public Dictionary<int, int> FloorReward;


}
