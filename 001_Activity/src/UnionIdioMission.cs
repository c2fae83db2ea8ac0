using UnityEngine;

/// <summary>
///  战盟传送符
/// </summary>
public class UnionIdioMission
{
    /// <summary>
    ///  ID
    /// </summary>
    public int ID;

    /// <summary>
    /// 地图ID
    /// </summary>
    public int MapID;

    /// <summary>
    /// 任务进度
    /// </summary>
    private int complete;

    /// <summary>
    /// 任务当前状态标志 : 0,未开始 1,已完成 2,已领取
    /// </summary>
    public int Flag;

    /// <summary>
    /// 任务详细数据
    /// </summary>
    private UnionMissionInfo missionInfo;

    /// <summary>
    /// 增益详细数据
    /// </summary>
    private UnionBuffInfo buffer;

    /// <summary>
    /// 任务进度
    /// </summary>
    public int Complete
    {
        get { return complete; }

        set { complete = value; }
    }


    /// <summary>
    /// 是否可以领取奖励
    /// </summary>
    public bool CanGetAward()
    {
        // A reward needs progress of at least 100 and flag 1 (finished, not yet collected).
        return 100 <= complete && 1 == Flag;
    }

    /// <summary>
    /// 是否可以执行
    /// </summary>
    public bool CanExecute()
    {
        // The && binds tighter than the ||. Flag 1 (reward waiting) therefore makes the mission
        // actionable whatever the guild level or progress.
        return GameDataMng.UserInfo.Union.Level >= UnlockLevel && complete < 100 || Flag == 1;
    }

    /// <summary>
    /// 副本详细数据
    /// </summary>
    public UnionMissionInfo MissionInfo 
    {
        get
        {
            // A missing config chain is logged instead of thrown, and the result stays null.
            try
            {
                if (missionInfo == null)
                {
                    // The mission is looked up by map ID and cached once found.
                    GameDataMng.GameInfo.UnionConfig.MissionConfig.TryGetValue(MapID, out missionInfo);
                }
            }
            catch (System.NullReferenceException e)
            {
                MyDebug.LogError(e.Message);
            }
            return missionInfo;
        }
    }

    /// <summary>
    /// 增益详细数据
    /// </summary>
    public UnionBuffInfo Buffer 
    {
        get
        {
            try
            {
                if (buffer == null)
                {
                    // This depends on MissionInfo: if the mission is missing, the buff lookup
                    // throws, is caught and logged, and null is returned.
                    GameDataMng.GameInfo.UnionConfig.BuffConfig.TryGetValue(MissionInfo.BuffID, out buffer);
                }
            }
            catch (System.NullReferenceException e)
            {
                MyDebug.LogError(e.Message);
            }
            return buffer;
        }
    }


    /// <summary>
    /// 传送符战斗名称
    /// </summary>
    public string Title
    {
        // These accessors read MissionInfo without a null check, so they need the mission config
        // to resolve.
        get { return MissionInfo.Title; }
    }

    /// <summary>
    /// 传送符战斗描述
    /// </summary>
    public string Descr
    {
        get { return MissionInfo.Descr; }
    }

    /// <summary>
    /// 所需战盟等级
    /// </summary>
    public int UnlockLevel
    {
        get { return MissionInfo.UnlockLevel; }
    }

    /// <summary>
    /// 所需体力值
    /// </summary>
    public int ActionPoint
    {
        get { return MissionInfo.ActionPoint; }
    }

    /// <summary>
    /// 银两最小与最大获得数字符串
    /// </summary>
    public string YinLiangGet
    {
        // Formatted as min~max, for example 100~500.
        get { return string.Format("{0}~{1}", MissionInfo.GoldMin, MissionInfo.GoldMax); }
    }

    /// <summary>
    /// 贡献值最小获得数字符串
    /// </summary>
    public int PointGet
    {
        get { return MissionInfo.ScoreMin;}
    }
}
