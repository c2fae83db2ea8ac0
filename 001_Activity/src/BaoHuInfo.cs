using UnityEngine;

/// <summary>
/// 玩家间谍和每日保护次数
/// </summary>
public class BaoHuInfo
{
    public int AlProtected;	//已保护的次数
    public int AlDay;		//今天遭劫掠天数
    public int TotalDay;	//无法劫掠的天数
    public int SpyState;	//间谍状态，0空闲,1成功,2失败

    int gold;       //劫掠的金额
    bool flag;    //是否更新维护
    bagReward reward;   //劫掠奖励

    /// <summary>
    /// 提示类型 对手金额小于0时为2(默认为1)
    /// </summary>
    public int TipType = 1;

    /// <summary>
    /// Each instance owns its timer, which backs CountTime.
    /// </summary>
    CountdownTimer timer = new CountdownTimer();    //设置倒计时

    public BaoHuInfo()
    {
        // The flag starts set, so the first read of Flag reports that an update is needed.
        Flag = true;    //更新维护，false为不更新
    }

    /// <summary>
    /// 获取劫掠金额
    /// </summary>
    public int Gold
    {
        set
        {
            gold = value;
            // Changing the gold marks the data for a refresh on the next Flag read.
            Flag = true;
        }
        get { return gold; }
    }

    /// <summary>
    ///  判断是否需要更新维护返回Flag
    /// </summary>
    public bool Flag
    {
        // Reading the flag clears it. A second read returns false until something sets it again.
        get
        {
            bool res = flag;
            flag = false;
            return res;
        }
        set { flag = value; }
    }

    /// <summary>
    /// 获取劫掠奖励
    /// </summary>
    public bagReward Reward
    {
        set
        {
            reward = value;
            Flag = true;
        }
        get { return reward; }
    }

    /// <summary>
    /// 设置倒计时（按钮）
    /// </summary>
    public int CountTime
    {
        set { timer.Seconds = value; }
        get { return (int)timer.Seconds; }
    }

    /// <summary>
    /// 判断间谍状态
    /// </summary>
    /// <returns></returns>
    public bool CanClick()
    {
        // Clickable when the protection count is not 1. Otherwise it needs a spy state other than
        // 1 together with either a reward or an expired countdown.
        bool canClick = (AlProtected != 1);
        canClick = (canClick || (SpyState != 1 && (Reward != null || CountTime == 0)));
        return canClick;
    }
}
