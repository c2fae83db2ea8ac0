using System.Collections.Generic;

/// <summary>
/// The signed-in player's state, as the server's replies send it (members named as in the JSON),
/// plus the lists GameDataMng.updateUserInfo derives from it. The countdowns live in GameDataMng's
/// timers and the clock in GameDataMng.ServerTimer; the rules on top are in UserInfoUtils.
/// </summary>
public class UserInfo
{
    // ---- account and session
    public int ID;
    public string NickName;
    public string SessionId;
    public string ApiID;
    public string AccessToken;
    public string NotifyUrl;
    public string OppoNotifyUri;
    public string QihooNotifyUri;
    public string SNSName;
    public int IsBindSNS;
    public int IsBindFacebook;
    public int EnableVIP;
    public int EnableCDKey;
    public int EnableRate;
    public int EnableYaoQing;
    public int EnableBangDingTiShi;

    // ---- level, money, stamina
    public int Level;
    public int Exp;
    public int Vip;
    public int AccRecharge;
    public int FirstRecharge;
    public int Gold;
    public int YuanBao;
    public int BP;
    public int Military;
    public int Energy;
    public int EnergyMax;
    public int EnergyNextUpdateTimer;
    public int AttackNum;
    public int AttackNumMax;
    public int AttackNumNextUpdateTimer;
    public int FightNum;
    public int FightNumMax;
    public int FightNumNextUpdateTimer;
    public int MaxCardNum;
    public int CurUsingCardCnt;
    public int PVPWin;
    public int firstFail;

    // ---- owned things: ID to data or count
    public Dictionary<int, OneCardInfo> cards = new Dictionary<int, OneCardInfo>();
    public Dictionary<int, OneEquipInfo> userEquip;
    public Dictionary<int, int> userItem;
    public Dictionary<int, int> userCardShred;
    public Dictionary<int, int> EquipScrap;
    public Dictionary<int, treasureScrapInfo> treasureScrap;
    public Dictionary<int, smallCityInfo> citys;
    public Dictionary<int, OneStageCrossingInfo> userCrossing;
    public Dictionary<int, int> Talents;
    public Dictionary<int, int> Guide;
    public int CurGuideType;
    public Dictionary<int, int> CuiLianCost;
    public int Combination;

    // ---- peak (WuHun)
    public int PeakLevel;
    public int PeakExp;
    public int PeakUseExp;
    public int PeakSkillNum;
    public Dictionary<int, WuHunSkillPromoted> Peakskill;

    // ---- recruiting
    public int PIntimacyNum;
    public int PYuanBao50Num;
    public int PYuanBao200Num;
    public int FirstPump1;
    public int FirstPump2;
    public int FirstPump3;
    public int FirstBaiLiTen;
    public int WanLiZhaoMuSong4Xing;

    // ---- daily, novice and activities
    public ActivityInfo Activity;
    public MeiRiQianDaoConfig MeiRiQianDaoConfig;
    public LoginAwardType LoginAward;
    public List<string> LoginAwardRand;
    public int LoginEveryDayIsComplete;
    public int DailyTaskFirstCompleted;
    public int taskNum;
    public int TaskNovice;
    public int NoviceRound;
    public int NoviceCurrentPacks;
    public int ShouchongLibao;
    public int VipRewardFlag;
    public int DestinyCardID;
    public int DestinyAward;
    public int ShareNum;
    public int ToastAdd;
    public int hasToast;
    public int WordsNum;
    public Dictionary<int, WordsSet_Card> WordsSet;
    public int OverServerPoint;
    public Dictionary<int, int> OverServerFlags;

    // ---- shops
    public Dictionary<int, int> buyGiftLess;
    public Dictionary<int, Dictionary<string, int>> limitEveryDay;
    public Dictionary<int, Dictionary<string, int>> user_config;
    public Dictionary<int, MysticalShopGoodInfo> MysticalShopGoods;
    public Dictionary<int, TempleShopGoodInfo> TempleShopGoods;
    public List<MissingOrder> MissingOrderList = new List<MissingOrder>();
    public Dictionary<string, PendingOrder> PendingOrderList;
    public int MissingOrderHandled;

    // ---- bosses
    public BossInfo bossData;
    public BigBossSessionInfo BigBossSessionInfo;
    public UnionBossSessionInfo UnionBossSessionInfo;
    public VisualBossSessionInfo VisualBossSessionInfo;
    public int BigBossFlag;
    public int BossGroup;
    public uint BossIntergral;
    public int BossRank;
    public int BossDayAward;
    public int BossSeasonAward;
    public int DailyRank;

    // ---- union
    public UnionInfo Union;
    public int UnionOpenTime;
    public int UnionRewardFlag;
    public int Chagne_captain;
    public Dictionary<int, UnionItemInfo> UnionShopLimit;
    public Dictionary<int, int> UnionShopLimit_can_buy;
    public Dictionary<int, int> UnionShop_level_num;

    // ---- unread message counts and notices
    public int MsgSystem;
    public int MsgPlayer;
    public int MsgGift;
    public int MsgBattle;
    public int MsgInvite;
    public List<string> SysNotice;
    public List<GongGaoMsg> SysNoticeList = new List<GongGaoMsg>();

    // ---- derived by GameDataMng.updateUserInfo
    public List<int> mainCards = new List<int>();
    public List<int> viceCards = new List<int>();
    public List<int> ownCards = new List<int>();
    public List<int> notUsingCards = new List<int>();
    public List<OneCardInfo> usedCards = new List<OneCardInfo>();
    public List<int> groupEquips = new List<int>();
    public List<int> Talent_JunShi = new List<int>();
    public List<int> Talent_NeiZheng = new List<int>();
    public List<int> Talent_KeJi = new List<int>();
    public List<int> Talent_Own = new List<int>();
    public Dictionary<int, Dictionary<int, OneStageCrossingInfo>> crossingInfo = new Dictionary<int, Dictionary<int, OneStageCrossingInfo>>();

    /// <summary>Server time in Unix seconds; setting it sets GameDataMng.ServerTimer, which then runs on.</summary>
    public int CurrentTime
    {
        get { return GameDataMng.ServerTimer.Now; }
        set { GameDataMng.ServerTimer.Now = value; }
    }

    /// <summary>Seconds since midnight on the server's clock (GameInfo.TimeOffset hours east of UTC).</summary>
    public int TodayTime
    {
        get { return (CurrentTime + GameDataMng.GameInfo.TimeOffset * 3600) % 86400; }
    }

    // ---- countdowns, in seconds, backed by GameDataMng's timers
    public float BattleTimer
    {
        get { return GameDataMng.BattleTimer.Seconds; }
        set { GameDataMng.BattleTimer.Seconds = value; }
    }

    public float LastReflashTimer
    {
        get { return GameDataMng.LastReflashTimer.Seconds; }
        set { GameDataMng.LastReflashTimer.Seconds = value; }
    }

    public float PIntimacyCTime
    {
        get { return GameDataMng.PIntimacyCTime.Seconds; }
        set { GameDataMng.PIntimacyCTime.Seconds = value; }
    }

    public float PYuanBao50CTime
    {
        get { return GameDataMng.PYuanBao50CTime.Seconds; }
        set { GameDataMng.PYuanBao50CTime.Seconds = value; }
    }

    public float PYuanBao200CTime
    {
        get { return GameDataMng.PYuanBao200CTime.Seconds; }
        set { GameDataMng.PYuanBao200CTime.Seconds = value; }
    }

    public float MysticalShopCtime
    {
        get { return GameDataMng.MysticalShopCountdownTimer.Seconds; }
        set { GameDataMng.MysticalShopCountdownTimer.Seconds = value; }
    }

    public float NoviceLessTimes
    {
        get { return GameDataMng.noviceTime.Seconds; }
        set { GameDataMng.noviceTime.Seconds = value; }
    }

    // ---- change counter: pages redraw when it moved since they last looked
    private int updateCnt;

    public int UpdateCnt
    {
        get { return updateCnt; }
    }

    public void MarkVauleChanged()
    {
        updateCnt++;
    }

    /// <summary>True once after each change; the caller keeps the count it last saw in seen.</summary>
    public bool CheckValueChanged(ref int seen)
    {
        if (seen == updateCnt)
            return false;
        seen = updateCnt;
        return true;
    }

    /// <summary>The VIP row of the player's level, or of the next level when next is true; null past the table.</summary>
    public VipInfo getVipInfo(bool next)
    {
        VipInfo info;
        GameDataMng.GameInfo.VipInfoList.TryGetValue(next ? Vip + 1 : Vip, out info);
        return info;
    }

    /// <summary>Rebuilds SysNoticeList from the server's SysNotice texts, as system (type 1) marquee messages.</summary>
    public void GetSysNoticeList()
    {
        SysNoticeList.Clear();
        foreach (string text in SysNotice)
        {
            SysNoticeList.Add(new GongGaoMsg(1, text));
        }
    }

    public void RemoveOneMsg(int index)
    {
        SysNoticeList.RemoveAt(index);
    }
}
