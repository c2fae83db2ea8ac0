/*
 * Holds the server's fight reply as plain fields for the JSON mapping. BattlePage hands it to
 * BattleField and then to FightResultMeths; IsWin is its only logic.
 */
using System.Collections.Generic;

/// <summary>
/// A whole fight as the server sends it: both sides, the rounds and what the fight gave.
/// </summary>
public class BattleInfo
{
    public class PlayerInfo
    {
        /// <summary>
        /// BattlePage checks MBuff on both sides: a value above 0 on either one delays the first
        /// round by 2.5 seconds.
        /// </summary>
        public int MBuff;
    }

    public class RewardInfo
    {
        public bool Gold;
        public int AddGold;
        public bool Exp;
        public int AddExp;
        public int AddEnergy;
        public bool Exploit;
        public int AddExploit;
        public bool Prestige;
        public int AddPrestige;
        public bool City;
        public int AddCity;
        public bool TreasureScrap;
        public int AddTreasureScrap;
        public bool AddLastStreakNum;
        public int LastStreakNum;
    }

    /// <summary>1 when the attacker won.</summary>
    public int Win;
    /// <summary>
    /// These collections and objects start as empty instances, so a reply that leaves them
    /// untouched gives empty values rather than null.
    /// </summary>
    public Dictionary<int, BattleCardInfo> attackCards = new Dictionary<int, BattleCardInfo>();
    public Dictionary<int, BattleCardInfo> defenseCards = new Dictionary<int, BattleCardInfo>();
    public PlayerInfo attackPlayer = new PlayerInfo();
    public PlayerInfo defensePlayer = new PlayerInfo();
    public Dictionary<int, BattleRoundInfo> round = new Dictionary<int, BattleRoundInfo>();
    public Dictionary<int, int> SkillTigger = new Dictionary<int, int>();
    public RewardInfo reward = new RewardInfo();
    public bagReward RewardMsg;
    public bagReward StreakReward;
    public int VictoryPoint;
    public int GongXian;
    public int ZiZhong;
    public int Hunshi1;
    public int Hunshi2;
    public long hongBao;
    public int intergral;
    public int IntergralReward;
    public int HarmSorceIntergral;
    public int PvPIntergral;
    public int GetMilitary;

    public bool IsWin()
    {
        // Only a Win of exactly 1 counts as a win; 0 or any other value is a loss.
        return Win == 1;
    }
}
