using UnityEngine;

/// <summary>
/// 攻城战城池信息
/// </summary>
public class UnionCityInfo
{
    /// <summary>
    /// 城池ID 主键
    /// </summary>
    public int ID;

    /// <summary>
    /// 战盟ID
    /// </summary>
    public int UnionID;

    /// <summary>
    /// 战盟名称
    /// </summary>
    public string UnionName;

    /// <summary>
    /// 我所在的战盟在城池中的申请位置 等于0为该玩家没有申请过，大于0为申请的位置
    /// </summary>
    public int MyUnionRank;

    /// <summary>
    /// 申请人数
    /// </summary>
    public int ApplyNum;

    /// <summary>
    /// 攻城战奖励标志
    /// </summary>
    public int BattleRewardFlag;

    /// <summary>
    /// 城池配置信息
    /// </summary>
    private WarCityInfo cityConfig;

    /// <summary>
    /// 城池等级
    /// </summary>
    public int CityLevel
    {
        get
        {
            // The config-based properties return 0 or an empty string when the city ID is not in
            // the config.
            if (CityConfig == null)
            {
                return 0;
            }

            return CityConfig.CityLevel;
        }
    }

    /// <summary>
    /// 城池名称
    /// </summary>
    public string CityName
    {
        get
        {
            if (CityConfig == null)
            {
                return string.Empty;
            }

            return CityConfig.Name;
        }
    }

    /// <summary>
    /// 可获得的军勋值
    /// </summary>
    public int Medal
    {
        get
        {
            if (CityConfig == null)
            {
                return 0;
            }

            return CityConfig.Medal;
        }
    }

    /// <summary>
    /// 城池配置信息
    /// </summary>
    public WarCityInfo CityConfig
    {
        // The lookup runs only while nothing is cached. A miss leaves the field null and is
        // retried on the next read.
        private get
        {
            if (cityConfig != null)
            {
                return cityConfig;
            }
            // The city is looked up by its own ID in the war city table.
            GameDataMng.GameInfo.WarCityConfig.TryGetValue(ID, out cityConfig);

            return cityConfig;
        }
        set
        {
            cityConfig = value;
        }
    }

    /// <summary>
    /// 今日抢城是否已参加
    /// </summary>
    /// <remarks>MyUnionRank == 0 未参加，MyUnionRank > 0 已参加</remarks>
    public bool IsApplied()
    {
        return MyUnionRank > 0;
    }

    /// <summary>
    /// 是否已经占领此城
    /// </summary>
    public bool IsConquered()
    {
        // The city counts as conquered when its owning guild is the player's guild.
        return UnionID == GameDataMng.UserInfo.Union.ID;
    }

    /// <summary>是否可以领取攻城战奖励</summary>
    public bool CanGetReward()
    {
        // A reward needs three things: the city is ours, the reward flag is 1, and the guild
        // member reward cooldown has expired.
        return IsConquered() && BattleRewardFlag == 1 && AbleToGetReward();
    }

    public bool AbleToGetReward()
    {
        // A cooldown at or below zero means the reward can be claimed.
        return GameDataMng.UserInfo.Union.UnionMember.CityRewardCD <= 0;
    }
}
