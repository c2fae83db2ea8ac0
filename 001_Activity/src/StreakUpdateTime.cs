using UnityEngine;

/// <summary>
/// 战报时间控制类
/// </summary>
public class StreakUpdateTime
{
    #region 变量

    /// <summary>
    /// 战报ID
    /// </summary>
    public int ID;

    /// <summary>
    /// 战报更新计时
    /// </summary>
    public float UpdateTimer
    {
        // Every instance reads and writes the same shared timer, so setting it here resets it for
        // all of them.
        set { GameDataMng.StreakTime.Seconds = value; }
        get { return GameDataMng.StreakTime.Seconds; }
    }
    #endregion
}
