using UnityEngine;

/// <summary>
/// 飘窗时间
/// </summary>
public class ToastUpdateTime
{
    /// <summary>
    /// 飘窗ID
    /// </summary>
    public int ID;

    /// <summary>
    /// 飘窗更新计时
    /// </summary>
	public float UpdateTimer
    {
        // Backed by a single shared timer, so all instances see the same value.
        set { GameDataMng.ToastTime.Seconds = value; }
        get { return GameDataMng.ToastTime.Seconds; }
    }
}
