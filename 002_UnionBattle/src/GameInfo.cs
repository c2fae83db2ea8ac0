/*
 * A plain data holder. Nested classes give the shape of config objects, and the top-level fields
 * hold either single settings or ID-keyed tables grouped by feature. Nothing here fills or checks
 * the data, so a field keeps its C# default (a null table, a zero number) until it is set.
 * FavorPage, for one, tests SysFavorConfig for null before reading it.
 */
using System.Collections.Generic;

/// <summary>
/// The game's static data, read from the game-data JSON by AppActions.Fun_deserializeGameData
/// (members named as in the file). Tables map an ID to its row. AllMapInfo is built from
/// MapInfoList by GameDataMng.updateGameInfo.
/// </summary>
public class GameInfo
{
    /// <summary>
    /// Each nested type only gives a JSON object a typed shape; none of them has any behaviour.
    /// </summary>
    public class ActionBossInfo
    {
        public int id;
        public string desc;
        public string restraintDesc;
    }

    public class UnionBossConfig
    {
        public int Cost;
        public int HunshiCost1;
        public int HunshiCost2;
        /// <summary>
        /// Keyed by string rather than int, unlike most tables here.
        /// </summary>
        public Dictionary<string, int> RefreshCost1;
        public Dictionary<string, int> RefreshCost2;
    }

    public class VisualBossConfig
    {
        public int Cost;
        public Dictionary<int, VisualBossBuffConfig> Buffs;
    }

    public class CardOtherAttrConfig
    {
        public int CARD_BJ;
        public int CARD_DS;
        public int CARD_MZ;
    }

    public class OverServerRankReward
    {
        public string Condition;
        public bagReward Reward;
    }

    public class OverServerConfig
    {
        public Dictionary<int, OverServerRankReward> OverServerRankRewardInfo;
        public Dictionary<int, OverServerRewardConfig> OverServerRewardInfo;
    }

    public class UnionTempleConfig
    {
        public Dictionary<int, UnionPrayerInfo> PrayerConfig;
    }

    public class UnionConfigInfo
    {
        public int LevelThreshold;
        public int LevelMax;
        public int ReMissionCost;
        public Dictionary<int, int> NumConfig;
        public Dictionary<int, int> ExpConfig;
        public Dictionary<int, UnionPositionInfo> UnionPosition;
        public Dictionary<int, UnionMissionInfo> MissionConfig;
        public Dictionary<int, UnionBuffInfo> BuffConfig;
        public UnionTempleConfig TempleConfig;
        /// <summary>
        /// The war settings use a type nested in UnionBattle, so the union config reaches into the
        /// battle code for its shape.
        /// </summary>
        public UnionBattle.WarConfig WarConfig;
    }

    public class XiLianConfigInfo
    {
        public int LevelAddAttr;
        public Dictionary<int, XiLianCost> Cost;
        public Dictionary<int, XiLianExpInfo> ExpConfig;
        public Dictionary<int, YanMoLimit> YanMoConfig;
    }

    public class YunLiangConfig
    {
        /// <summary>
        /// Both reward tables are keyed by int; StageReward nests a second int-to-int map under
        /// each key.
        /// </summary>
        public Dictionary<int, bagReward> ZiZhongReward;
        public Dictionary<int, Dictionary<int, int>> StageReward;
    }

    public class TalentTab
    {
        public int TabType;
    }

    public class TreasureScrapInfo
    {
        public int ID;
        public int TID;
        public string Name;
    }

    public class ZhaoHuanBossInfo
    {
        public int TID;
    }

    public class FightCityReward
    {
        public int EquipATN;
        public int EquipAHP;
        public int EquipDEF;
    }

    public string Version;
    public int TimeOffset;
    public Dictionary<int, string> DownloadUrls;
    public Dictionary<int, string> NoticeTips;

    // ---- player levels, stamina and unlocks
    public Dictionary<int, UserLevelExpMax_t> UserLevelExpMax;
    public Dictionary<int, VipInfo> VipInfoList;
    public Dictionary<int, bagReward> VipRewardConfig;
    public int EnergyReply;
    public int AttackNumReply;
    public int FightNumReply;
    public int UsingCardMax;
    public int ArenaLevel;
    public int OpenCity;
    public int OpenFighting;
    public int OpenXunLianLevel;
    public int OpenChibizhizhan;
    public int RefineUnlockLv;
    public int JieYuanUnlockLv;
    public int FavorLevelLimit;
    public int TaskMaxNum;
    public int TaskDailyYuanbao;
    public Dictionary<int, NoviceInfo> TaskNovice;

    // ---- maps and stages
    public Dictionary<int, OneStageInfo> MapInfoList;
    /// <summary>
    /// Three nested levels ending in stage rows. It is built from MapInfoList by updateGameInfo, so
    /// it stays null until that has run.
    /// </summary>
    public Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>> AllMapInfo;
    public Dictionary<int, BigCrossing> BigCrossing;
    public Dictionary<int, OneAreaInfo> AreaInfo;
    public Dictionary<int, OneAreaCityInfo> AreaCityInfo;
    public Dictionary<int, FightCityReward> Official;

    // ---- cards
    public Dictionary<int, CardOrgAttr> CardAllInfo;
    public Dictionary<int, OneSkillInfo> CardSkill;
    public Dictionary<int, CardArmInfo> CardArm;
    public CardOtherAttrConfig CardOtherAttr;
    public Dictionary<int, int> CardCanRepeat;
    public int CardSkillMaxLevel;
    public int ComNMax;
    /// <summary>
    /// Two-level int table: each key maps to its own int-to-int dictionary.
    /// </summary>
    public Dictionary<int, Dictionary<int, int>> GodCardJuexing;
    public Dictionary<int, int> JinengShengjiGailv;
    public float LiLianAttrAddPercent;
    public Dictionary<int, Dictionary<int, LiLianConfig>> LiLianConfig;
    public Dictionary<int, List<int>> LineupEffectCard;
    /// <summary>
    /// Its Count acts as the favour level cap. FavorPage refuses a gift once a card's Flevel
    /// reaches it, and lets gifts through when the table is null.
    /// </summary>
    public Dictionary<int, GeneralFavorConfig> SysFavorConfig;
    public Dictionary<int, int> JieYuanConfig;
    public Dictionary<int, int> JieYuanCost;
    public Dictionary<int, TalentTab> Talent;
    public Dictionary<int, TalentInfo_M> TalentDetail;
    public int TalentCaolian;
    public int AddSkillUpProTalentID;
    public int ReduceJunLingTimeTalentID;
    public int ReduceTiLiTimeTalentID;
    public Dictionary<int, WuHunLevelPromote> PeakLevelConfig;
    public Dictionary<int, WuHunSkillLevelUp> PeakSkill;
    public Dictionary<int, int> PeakSkillUpPoints;

    // ---- recruiting
    public int PumpingIntimacy;
    public int PumpingYuanBao_50;
    public int PumpingYuanBao_300;
    public int PumpingMaxNum;
    public Dictionary<int, int> ZhaoMuGoodCards;
    public Dictionary<int, Dictionary<int, int>> ZhaoMuShow;
    /// <summary>
    /// Keyed and valued by string, so the entries are used as the file gives them.
    /// </summary>
    public Dictionary<string, string> ZhaomuDesc;

    // ---- items and equipment
    public Dictionary<int, OneItemInfo> Item;
    /// <summary>
    /// Equipment templates by ID. GainCardPage indexes this one table for both whole equipment and
    /// scraps, so a missing ID throws there.
    /// </summary>
    public Dictionary<int, EquipOrgAttr> Equip;
    /// <summary>
    /// EquipSkillPanel reads a skill's Name from here by indexer, so the skill ID it is given must
    /// exist.
    /// </summary>
    public Dictionary<int, EquipSkillInfo> EquipSkill;
    public Dictionary<int, MinorAttrInfo> MinorAttr;
    public Dictionary<int, int> EquipEffectType;
    public Dictionary<int, int> EquipScrapNum;
    public XiLianConfigInfo XiLianConfig;
    public Dictionary<int, TreasureScrapInfo> TreasureScrap;
    public Dictionary<int, ZhaoHuanBossInfo> ZhaoHuanBoss;

    // ---- bosses and ranks
    public BossGameInfo BigBossGameInfo;
    public UnionBossConfig UnionBossGameInfo;
    public VisualBossConfig VisualBossGameInfo;
    /// <summary>
    /// A list rather than an ID-keyed table, so each entry carries its own id field.
    /// </summary>
    public List<ActionBossInfo> ActionbossInfo;
    public OneBossSeason BossSeasonData;
    public int BossGroupLevel;
    public Dictionary<int, Dictionary<int, BossSeasionReward>> BossIntergralReward;
    public Dictionary<int, int> BossIntergralRewardShow;
    public Dictionary<int, Dictionary<int, BossSeasionReward>> BossRankReward;
    public Dictionary<int, JunXianInfo> MILITARYRANK;
    public OverServerConfig OverServerGameInfoConfig;

    // ---- union
    public UnionConfigInfo UnionConfig;
    public Dictionary<int, UnionItemInfo> UnionItem;
    public Dictionary<int, bagReward> UnionRewardConfig;
    public Dictionary<int, WarCityInfo> WarCityConfig;
    public YunLiangConfig YunLiang;
}
