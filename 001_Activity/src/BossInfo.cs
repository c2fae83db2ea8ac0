using System.Collections.Generic;
using UnityEngine;





/// <summary>
/// 主界面boss信息
/// </summary>
public class BossInfo
{
    #region 属性
    /// <summary>
    /// 宝箱ID
    /// </summary>
    public int treasureId;

    /// <summary>
    /// 怪物ID
    /// </summary>
    public int id;

    /// <summary>
    /// 怪物类型
    /// </summary>
    public int type;

    /// <summary>
    /// 怪物卡牌ID
    /// </summary>
    public int cardId;

    /// <summary>
    /// 状态
    /// BossStatus.Undefeated: 未被击败
    /// BossStatus.Fighting: 攻击中
    /// BossStatus.Victory: 胜利
    /// BossStatus.Loss: 失败
    /// </summary>
    public int bossStatus;

    /// <summary>
    /// BOSS姓名
    /// </summary>
    public string name;

    /// <summary>
    /// BOSS图像地址
    /// </summary>
    public string image;

    /// <summary>
    /// 等级
    /// </summary>
    public int level;

    /// <summary>
    /// 总体力
    /// </summary>
    public int hpFull;

    /// <summary>
    /// 剩余体力
    /// </summary>
    public int hpLeft;

    /// <summary>
    /// 战盟好友帮助
    /// </summary>
    public Dictionary<int, int> friendHelp;

    /// <summary>
    /// 是否狂暴
    /// </summary>
    public int isFury;


    /// <summary>
    /// BOSS信息
    /// </summary>
    public Dictionary<int, string> message;

    /// <summary>
    /// 当前战盟BOOS的功勋值
    /// </summary>
    public int intergral;

    /// <summary>
    /// bossStatus为失败状态时的余下时间
    /// </summary>
    public int bossTime
    {
        // All BossInfo instances share one countdown timer.
        set
        {
            GameDataMng.bossTime.Seconds = value;
        }
        get
        {
            return (int)GameDataMng.bossTime.Seconds;
        }
    }

    public BossStatus getBossStatus()
    {
        // A fight whose timer has run out is reported as a loss, even though the stored status
        // still says fighting.
        if (bossStatus == (int)BossStatus.Fighting)
        {
            if (bossTime <= 0.0f)
            {
                return BossStatus.Loss;
            }
        }
        return (BossStatus)bossStatus;
    }

    #endregion
}
