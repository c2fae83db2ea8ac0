/*
 * Holds the game's process-wide state as static fields in GameDataMng: the player record, the
 * loaded config (GameInfo), resource counters and a set of countdown timers. Once GameInfo and
 * UserInfo are filled, updateGameInfo regroups the flat stage table into a nested map index.
 * updateUserInfo then rebuilds the derived card, equipment, talent and stage-clear indexes from
 * UserInfo and finally marks the user data as changed. GameInfoHelp reads these statics to answer
 * lookups such as stage searches, talent-adjusted recovery times, VIP thresholds and resource
 * values by type code. GameSaveLoadMng builds file paths and reads and writes files under them,
 * and MainPageMsg_MsgBattle keeps a capped, newest-first message list stored in the current user's
 * settings.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

public class GameDataMng
{
    /// <summary>
    /// Replaced with a fresh instance by reset, so any code that cached the old reference keeps
    /// reading the previous player's data.
    /// </summary>
    public static UserInfo UserInfo = new UserInfo();
    /// <summary>
    /// Unlike UserInfo, this instance and ServerTimer below are never replaced by reset.
    /// </summary>
    public static BossGameInfo BossGameInfo = new BossGameInfo();
    public static ServerTimer ServerTimer = new ServerTimer();

    /// <summary>
    /// Null until assigned. While it is null, updateGameInfo and updateUserInfo return without
    /// doing anything. reset leaves it in place, so config survives a player reset.
    /// </summary>
    public static GameInfo GameInfo;

    /// <summary>
    /// Counters start at zero and their timestamps at class-load time in UTC. reset restores both.
    /// </summary>
    public static int Energy = 0;
    public static System.DateTime EnergyLastUpdateTimer = System.DateTime.UtcNow;

    public static int AttackNum = 0;
    public static System.DateTime AttackNumLastUpdateTimer = System.DateTime.UtcNow;

    public static int FightNum = 0;
    public static System.DateTime FightNumNextUpdateTimer = System.DateTime.UtcNow;
    public static int MaxCardNum = 10;//主卡和副卡的上线

    public static int BPMax = 1; //体力可以超过体力上线的值,元宝体力上线

    /// <summary>
    /// reset does not touch these maxima or MaxCardNum and BPMax, so values assigned at runtime
    /// survive a reset.
    /// </summary>
    public static int EnergyMax = 50;
    public static int AttackNumMax = 3;
    public static int FightNumMax = 3;

    //-------------------------Countdown---------------     
    public static CountdownTimer TodayCountdownTimer = new CountdownTimer();

    /// <summary>
    /// Each timer here is swapped for a new CountdownTimer in reset, so a running countdown does
    /// not carry over to the next player.
    /// </summary>
    public static CountdownTimer LastReflashTimer = new CountdownTimer();
    public static CountdownTimer BattleTimer = new CountdownTimer();
    public static CountdownTimer ArenaRewardTimer = new CountdownTimer();
    // 守卫奖励
    public static CountdownTimer CardPumpTimer = new CountdownTimer();
    public static CountdownTimer PIntimacyCTime = new CountdownTimer();

    public static CountdownTimer PYuanBao50CTime = new CountdownTimer();

    public static CountdownTimer PYuanBao200CTime = new CountdownTimer();

    public static CountdownTimer bossTime = new CountdownTimer();

    public static CountdownTimer ToastTime = new CountdownTimer();

    public static CountdownTimer noviceTime = new CountdownTimer();

    public static CountdownTimer jingYingCome = new CountdownTimer();
    public static CountdownTimer pvpCome = new CountdownTimer();
    public static CountdownTimer jingYingContinue = new CountdownTimer();

    public static CountdownTimer vipLessTime = new CountdownTimer();

    public static CountdownTimer StreakTime = new CountdownTimer();
    public static CountdownTimer PVPTime = new CountdownTimer();

    public static CountdownTimer MysticalShopCountdownTimer = new CountdownTimer();

    /// <summary>
    /// Null until something creates them. reset sets them back to null, so readers must check for
    /// null first.
    /// </summary>
    public static MainPageMsg_MsgBattle MsgBattles = null;

    public static MainPageMsg_MsgSystem MsgSystems = null;

    public static MainPageMsg_MsgPlayer MsgPlayers = null;

    public static MainPageMsg_MsgGift MsgGifts = null;

    public static CountdownTimer UnionBattleTimer = new CountdownTimer();

    //主界面上系统,玩家,礼物,公会小红点
    public static int MsgSysTemNew = 0;
    /// <summary>
    /// Unread-badge counts for the main page. They are zeroed by reset and otherwise left alone in
    /// this class.
    /// </summary>
    public static int MsgPlayerNew = 0;
    public static int MsgGiftNew1 = 0;
    public static int MsgBattleNew = 0;

    public static bool isLoadGameDataFromFile = false;

    /// <summary>
    /// Clears per-player state while keeping the loaded config. After new objects and zeroed
    /// counters, both index rebuilds run. With the fresh, empty UserInfo, this leaves the card,
    /// talent and crossing indexes empty, while AllMapInfo is rebuilt from the retained GameInfo.
    /// </summary>
    public static void reset()
    {
        UserInfo = new UserInfo();
        Energy = 0;
        EnergyLastUpdateTimer = System.DateTime.UtcNow;
        AttackNum = 0;
        AttackNumLastUpdateTimer = System.DateTime.UtcNow;
        FightNum = 0;
        FightNumNextUpdateTimer = System.DateTime.UtcNow;
        LastReflashTimer = new CountdownTimer();
        BattleTimer = new CountdownTimer();
        ArenaRewardTimer = new CountdownTimer();
        CardPumpTimer = new CountdownTimer();
        PIntimacyCTime = new CountdownTimer();
        PYuanBao50CTime = new CountdownTimer();
        PYuanBao200CTime = new CountdownTimer();
        bossTime = new CountdownTimer();
        ToastTime = new CountdownTimer();
        StreakTime = new CountdownTimer();
        TodayCountdownTimer = new CountdownTimer();
        noviceTime = new CountdownTimer();
        jingYingCome = new CountdownTimer();
        pvpCome = new CountdownTimer();
        jingYingContinue = new CountdownTimer();
        vipLessTime = new CountdownTimer();
        PVPTime = new CountdownTimer();
        UnionBattleTimer = new CountdownTimer();
        MysticalShopCountdownTimer = new CountdownTimer();

        MsgBattles = null;
        MsgSystems = null;
        MsgPlayers = null;
        MsgGifts = null;

        MsgSysTemNew = 0;
        MsgPlayerNew = 0;
        MsgGiftNew1 = 0;
        MsgBattleNew = 0;
        // The map index is rebuilt before the user indexes, matching the order InitGameInfo and
        // later updates rely on.
        updateGameInfo();
        updateUserInfo();
    }

    public static AlarmerBase Alarmer = null;

    /// <summary>
    /// The deserialization step must run first so that updateGameInfo indexes the freshly loaded
    /// stage table. If GameInfo is still null afterwards, the rebuild is skipped.
    /// </summary>
    public static void InitGameInfo()
    {
        AppActions.Fun_deserializeGameData();
        updateGameInfo();
    }

    public static void Update(float deltaTime)
    {
    }

    static public T JsonToObject<T>(JsonData token) where T : new()
    {
        // Forwards with missingMemberError set to true.
        return JsonToObject<T>(token, true);
    }

    static public T JsonToObject<T>(JsonData token, bool missingMemberError) where T : new()
    {
        // A token with no JSON type yields a default-constructed T instead of going through the
        // mapper.
        if (token.GetJsonType() == JsonType.None)
            return new T();

        // Removes the "msgType" key from the caller's JsonData object itself, not from a copy, so
        // the token no longer has that key after this call.
        if (token.GetJsonType() == JsonType.Object && (token as IDictionary).Contains("msgType"))
        {
            (token as IDictionary).Remove("msgType");
        }

        // Maps the object by member names; unlike JsonMapper, this also fills int-keyed dictionaries.
        return (T)JsonDataMapper.ReadValue(typeof(T), token);
    }


    /// <summary>
    /// Builds AllMapInfo[BigMapID][MapID][StageID] from the flat MapInfoList. When a chapter
    /// already holds that StageID, the record is stored at StageID + 6 instead. For example, two
    /// records with StageID 3 in chapter 10 land under keys 3 and 9. A third record with StageID 3
    /// also writes key 9, replacing the second.
    /// </summary>
    public static void updateGameInfo()
    {
        if (GameInfo == null)
        {
            return;
        }

        // A new dictionary each call means that stages removed from MapInfoList since the last
        // build do not linger in the index.
        GameInfo.AllMapInfo = new Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>>();
        GameInfo.AllMapInfo.Clear();
        if (GameInfo.MapInfoList != null)
        {
            // Which of two colliding records gets the base key depends on the order in which
            // MapInfoList enumerates its entries.
            foreach (KeyValuePair<int, OneStageInfo> kvp in GameInfo.MapInfoList)
            {
                int curBigMapID = kvp.Value.BigMapID;
                int curMidMapID = kvp.Value.MapID;
                int pageID = kvp.Value.StageID;

                if (!GameInfo.AllMapInfo.ContainsKey(curBigMapID))
                {
                    GameInfo.AllMapInfo[curBigMapID] = new Dictionary<int, Dictionary<int, OneStageInfo>>();
                }

                if (!GameInfo.AllMapInfo[curBigMapID].ContainsKey(curMidMapID))
                {
                    GameInfo.AllMapInfo[curBigMapID].Add(curMidMapID, new Dictionary<int, OneStageInfo>());
                }

                if (!GameInfo.AllMapInfo[curBigMapID][curMidMapID].ContainsKey(pageID))
                {
                    GameInfo.AllMapInfo[curBigMapID][curMidMapID][pageID] = kvp.Value;
                }
                else
                {
                    GameInfo.AllMapInfo[curBigMapID][curMidMapID][pageID + 6] = kvp.Value;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds every derived user index from the raw collections, in a fixed order. First the
    /// lists are cleared. Then the card slots are filled, then used cards, equipment placement and
    /// talents, then stage clears, and notices if any. The change mark comes last.
    /// </summary>
    public static void updateUserInfo()
    {
        if (GameInfo == null)
        {
            return;
        }

        MyDebug.Assert(UserInfo != null);

        UserInfo.mainCards.Clear();
        UserInfo.viceCards.Clear();
        UserInfo.ownCards.Clear();
        UserInfo.notUsingCards.Clear();
        UserInfo.usedCards.Clear();
        UserInfo.groupEquips.Clear();

        //------------------------天赋--------------------------------------------
        UserInfo.Talent_JunShi.Clear();
        UserInfo.Talent_KeJi.Clear();
        UserInfo.Talent_NeiZheng.Clear();
        UserInfo.Talent_Own.Clear();
        // updateUserCards reads GameInfo.UsingCardMax, which is why the null check on GameInfo
        // comes first.
        updateUserCards();

        UpdateUsedCards();
        UpdateEquips();
        // Only TabType 1, 2 and 3 are sorted into the three lists; other values are dropped.
        // Talent_Own is cleared above but is not refilled here.
        if (GameInfo.Talent != null)
        {
            foreach (var item in GameInfo.Talent)
            {
                if (item.Value.TabType == 1)
                {
                    UserInfo.Talent_JunShi.Add(item.Key);
                }
                if (item.Value.TabType == 2)
                {
                    UserInfo.Talent_NeiZheng.Add(item.Key);
                }
                if (item.Value.TabType == 3)
                {
                    UserInfo.Talent_KeJi.Add(item.Key);
                }
            }
        }

        // Indexes clear records by chapter MapID and then StageID, both looked up through
        // MapInfoList. A MapInfoID that is not in MapInfoList makes the indexer throw
        // KeyNotFoundException and stops the rebuild.
        UserInfo.crossingInfo.Clear();
        if (UserInfo.userCrossing != null)
        {
            foreach (var item in UserInfo.userCrossing)
            {
                OneStageInfo mapInfo = GameInfo.MapInfoList[item.Value.MapInfoID];
                int mapId = mapInfo.MapID;             //关卡对应的章的ID
                int stageId = mapInfo.StageID;         //关卡ID
                if (!UserInfo.crossingInfo.ContainsKey(mapId))
                {
                    UserInfo.crossingInfo.Add(mapId, new Dictionary<int, OneStageCrossingInfo>());
                }
                UserInfo.crossingInfo[mapId][stageId] = item.Value;
            }
        }

        // The notice list is rebuilt only when there is at least one notice.
        if (UserInfo.SysNotice != null && UserInfo.SysNotice.Count != 0)
        {
            UserInfo.GetSysNoticeList();
        }

        // Runs after every index is rebuilt, so anything that reacts to the change sees the
        // complete state.
        UserInfo.MarkVauleChanged();
    }

    /// <summary>
    /// Collects cards with UseStatus &gt; 0 (main = 1, vice ≥ 2) and sorts them ascending, so the
    /// main card comes first. For example, statuses 3, 1 and 2 come out as 1, 2, 3.
    /// </summary>
    static void UpdateUsedCards()
    {
        if (UserInfo.cards == null || UserInfo.cards.Count == 0)
            return;

        foreach (var kvp in UserInfo.cards)
        {
            OneCardInfo card = kvp.Value;
            if (card.UseStatus > 0)
            {
                UserInfo.usedCards.Add(card);
            }
        }

        UserInfo.usedCards.Sort(delegate(OneCardInfo card_1, OneCardInfo card_2)
        {
            return card_1.UseStatus - card_2.UseStatus;
        });

    }

    /// <summary>
    /// Places each equipment with a non-null EquipCard into its card's slot by Type: 1 goes to slot
    /// 0, 3 to slot 1 and 2 to slot 2. The same slot on CardOldID is then cleared. Other Type
    /// values are ignored.
    /// </summary>
    static void UpdateEquips()
    {
        if (UserInfo.userEquip == null || UserInfo.userEquip.Count == 0)
            return;

        foreach (KeyValuePair<int, OneEquipInfo> equipInfo in UserInfo.userEquip)
        {
            // A missing CardID or CardOldID in cards only skips that entry. If CardID exists but
            // CardOldID does not, the new card has already received the equipment before the
            // exception.
            try
            {
                var item = equipInfo.Value;
                if (item != null && item.EquipCard != null)
                {
                    switch (item.Type)
                    {
                        case 1:
                            UserInfo.cards[item.CardID].Equips[0] = item;
                            UserInfo.cards[item.CardOldID].Equips[0] = null;
                            break;
                        case 2:
                            UserInfo.cards[item.CardID].Equips[2] = item;
                            UserInfo.cards[item.CardOldID].Equips[2] = null;
                            break;
                        case 3:
                            UserInfo.cards[item.CardID].Equips[1] = item;
                            UserInfo.cards[item.CardOldID].Equips[1] = null;
                            break;
                    }
                }
            }
            catch (KeyNotFoundException)
            {

            }
        }
    }

    /// <summary>
    /// Pre-fills viceCards with UsingCardMax - 1 NoCardID placeholders. A card with UseStatus n ≥ 2
    /// then goes to index n - 2. For example, with UsingCardMax 5 there are four slots, and
    /// statuses 2 to 5 map to indexes 0 to 3. A status above UsingCardMax would fall outside the
    /// list and throw.
    /// </summary>
    private static void updateUserCards()
    {
        if (UserInfo.cards == null)
            return;

        for (int i = 0; i < GameInfo.UsingCardMax - 1; i++)
        {
            UserInfo.viceCards.Add(OneCardInfo.NoCardID);
        }

        foreach (var pair in UserInfo.cards)
        {
            // Recycled cards are skipped before the ownCards add, so they appear in none of the
            // lists.
            if (pair.Value.UseStatus < 0)//已经回收
                continue;

            if (pair.Value.UseStatus >= 1)//1:主卡, 1以上是副卡,不使用是0
            {
                if (pair.Value.UseStatus == 1)
                {
                    // mainCards and notUsingCards store the dictionary key, while viceCards stores
                    // the card's ID field.
                    UserInfo.mainCards.Add(pair.Key);
                }
                else
                {
                    UserInfo.viceCards[pair.Value.UseStatus - 1 - 1] = pair.Value.ID;
                }
            }
            else
            {
                UserInfo.notUsingCards.Add(pair.Key);
            }
            UserInfo.ownCards.Add(pair.Key);
        }
    }
}

/// <summary>
/// Stateless lookups over GameDataMng's statics. Most of them dereference GameInfo directly, so
/// they need the config to be loaded before they are called.
/// </summary>
public static class GameInfoHelp
{
    /// <summary>
    /// Builds a standalone record with ID -1 for an equipment template. It is not taken from
    /// UserInfo.
    /// </summary>
    public static OneEquipInfo GetOneEquipInfo(int orgID)
    {
        OneEquipInfo info = new OneEquipInfo()
        {
            ID = -1,
            EquipID = orgID
        };
        return info;
    }
    public static OneEquipInfo GetOneEquipInfo(EquipOrgAttr orgEquip)
    {
        OneEquipInfo info = new OneEquipInfo()
        {
            ID = -1,
            EquipID = orgEquip.ID
        };

        return info;
    }
    /// <summary>
    /// Template card with ID -1 and both skill levels set to 1. The same fields are set by
    /// getOneCardInfo below.
    /// </summary>
    public static OneCardInfo GetOneCardInfo(int orgID)
    {
        OneCardInfo info = new OneCardInfo()
        {
            ID = -1,
            OrgCardID = orgID,
            SkillLevel1 = 1,
            SkillLevel2 = 1

        };
        return info;
    }
    public static OneCardInfo getOneCardInfo(CardOrgAttr orgCard)
    {
        OneCardInfo info = new OneCardInfo()
        {
            ID = -1,
            OrgCardID = orgCard.ID,
            SkillLevel1 = 1,
            SkillLevel2 = 1

        };
        return info;
    }

    public static OneCardInfo GetMaxLevelOneCardInfo(int orgCard)
    {
        OneCardInfo info = GetOneCardInfo(orgCard);

        // For example, if MaxLevel works out to 60, Exp becomes 6000.
        info.Exp = info.MaxLevel * 100; // 等级*经验
        return info;
    }

    public static OneCardInfo GetMaxLevelOneCardInfo(CardOrgAttr orgCard)
    {
        return GetMaxLevelOneCardInfo(orgCard.ID);
    }

    /// <summary>
    /// Returns the IDs of scraps whose TID matches the boss, sorted ascending. The list is empty if
    /// none match.
    /// </summary>
    public static List<int> getTreasureScrap(int bossID)
    {
        List<int> list = new List<int>();
        foreach (var pair in GameDataMng.GameInfo.TreasureScrap)
        {
            if (pair.Value.TID == bossID)
            {
                list.Add(pair.Value.ID);
            }
        }
        list.Sort();
        return list;
    }

    /// <summary>
    /// 获取所有拥有碎片的BOSSID列表
    /// </summary>
    public static List<int> getTreasurePhotoIDList()
    {
        List<int> list = new List<int>();

        foreach (var pair in GameDataMng.GameInfo.ZhaoHuanBoss)
        {
            List<int> list1 = getTreasureScrap(pair.Value.TID);
            foreach (int id in list1)
            {
                foreach (var tmpPair in GameDataMng.UserInfo.treasureScrap)
                {
                    if (id == tmpPair.Key)
                    {
                        if (!list.Contains(pair.Value.TID))
                            list.Add(pair.Value.TID);
                    }
                }
            }
        }
        return list;
    }

    /// <summary>
    /// 获取比当前领取奖励的等级高的档位
    /// </summary>
    public static List<BossSeasionReward> GetUpperIntergrals()
    {
        List<BossSeasionReward> ret = new List<BossSeasionReward>();
        foreach (var item in GameDataMng.GameInfo.BossIntergralReward)
        {
            if (item.Key != GameDataMng.UserInfo.BossGroup)//分大组,大组也必须匹配--z
            {
                continue;
            }

            foreach (var item0 in item.Value)
            {
                BossSeasionReward value = item0.Value;
                if (value.Intergral >= GameDataMng.UserInfo.BossIntergral)
                {
                    ret.Add(value);
                }
            }
        }
        return ret;
    }
    // 获取当前领取奖励的等级
    public static BossSeasionReward GetCurIntergralLevel()
    {
        BossSeasionReward ret = new BossSeasionReward();
        int MaxIntergral = 0;
        MyDebug.Assert(GameDataMng.GameInfo.BossIntergralRewardShow != null);
        foreach (var item in GameDataMng.GameInfo.BossIntergralReward)
        {
            if (item.Key != GameDataMng.UserInfo.BossGroup)//分大组,大组也必须匹配--z
            {
                continue;
            }

            foreach (var item0 in item.Value)
            {
                BossSeasionReward value = item0.Value;
                if (value.Intergral < GameDataMng.UserInfo.BossIntergral && value.Intergral > MaxIntergral
                    && GameDataMng.GameInfo.BossIntergralRewardShow != null
                    && GameDataMng.GameInfo.BossIntergralRewardShow.ContainsValue(value.Intergral))
                {
                    ret = value;
                    MaxIntergral = value.Intergral;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Scans every entry and filters on the record's BigMapID, so stages stored under the shifted
    /// StageID + 6 keys are included too.
    /// </summary>
    public static List<OneStageInfo> GetBigMapAllStages(int bigMapID)
    {
        List<OneStageInfo> retStages = new List<OneStageInfo>();
        foreach (var bigMapIDIDict in GameDataMng.GameInfo.AllMapInfo)
        {
            foreach (var midMapInfo in bigMapIDIDict.Value)
            {
                foreach (var stageInfo in midMapInfo.Value)
                {
                    if (stageInfo.Value.BigMapID == bigMapID)
                    {
                        retStages.Add(stageInfo.Value);
                    }
                }
            }
        }
        return retStages;
    }

    /// <summary>
    /// Same full scan as above, filtering on the chapter MapID of each record.
    /// </summary>
    public static List<OneStageInfo> GetMidMapAllStages(int MidMapID)
    {
        List<OneStageInfo> retStages = new List<OneStageInfo>();
        foreach (var bigMapIDIDict in GameDataMng.GameInfo.AllMapInfo)
        {
            foreach (var midMapInfo in bigMapIDIDict.Value)
            {
                foreach (var stageInfo in midMapInfo.Value)
                {
                    if (stageInfo.Value.MapID == MidMapID)
                    {
                        retStages.Add(stageInfo.Value);
                    }
                }
            }
        }
        return retStages;
    }

    /// <summary>
    /// 通过小关卡ID查找大关卡ID
    /// </summary>
    /// <returns>The big map I dby small I.</returns>
    /// <param name="stageID">Stage I.</param>
    public static int GetBigMapIDFromStage(int stageID)
    {
        foreach (var bigMapIDIDict in GameDataMng.GameInfo.AllMapInfo)
            foreach (var midMapInfo in bigMapIDIDict.Value)
                foreach (var stageInfo in midMapInfo.Value)
                {
                    if (stageInfo.Value.ID == stageID)
                    {
                        return stageInfo.Value.BigMapID;
                    }
                }
        return 0;
    }

    /// <summary>
    /// 由宝物碎片ID,计算宝物碎片在哪个小关卡里掉
    /// </summary>
    /// <param name="treasureScrapID">Treasure scrap I.</param>
    public static int GetTreasureScrapBeingSmallStageID(int treasureScrapID)
    {
        foreach (var bigMapIDIDict in GameDataMng.GameInfo.AllMapInfo)
            foreach (var midMapInfo in bigMapIDIDict.Value)
                foreach (var stageInfo in midMapInfo.Value)
                {
                    if (stageInfo.Value.TroveType3 == 2 && stageInfo.Value.Trove3 == treasureScrapID)
                    {
                        return stageInfo.Value.ID;
                    }
                }
        return 0;
    }

    /// <summary>
    /// 遍历配置表,获取拥有奖励ID的区域
    /// </summary>
    static public List<int> GetAllAreasWithReward()
    {
        List<int> allAreaIDWithRewardID = new List<int>();
        foreach (var item in GameDataMng.GameInfo.AreaInfo)
        {
            if (item.Value.RewardID > 0)
            {
                allAreaIDWithRewardID.Add(item.Value.ID);
            }
        }
        return allAreaIDWithRewardID;
    }

    /// <summary>
    /// Converts the talent's value at the player's level to a whole percentage. For example, 0.155
    /// gives Math.Round(15.5) = 16, and 0.125 gives 12, because Math.Round rounds halves to even.
    /// If the player lacks the talent, the result is 0.
    /// </summary>
    public static int TalentAddSkillSucPro()
    {
        double pro = 0 ;
        int id = GameDataMng.GameInfo.AddSkillUpProTalentID;
        if (GameDataMng.UserInfo.Talents.ContainsKey(id))
        {
            pro = GameDataMng.GameInfo.TalentDetail[id].TalentInfo[GameDataMng.UserInfo.Talents[id]].Value;
        }
        pro = System.Math.Round(pro * 100);
        return (int)pro;
    }

    //有天赋减少军令恢复时长
    public static float TalentReduceJunLingTime()
    {
        float mins = 0;
        int id = GameDataMng.GameInfo.ReduceJunLingTimeTalentID;
        if (GameDataMng.UserInfo != null && GameDataMng.UserInfo.Talents != null && GameDataMng.UserInfo.Talents.ContainsKey(id))
        {
            mins = GameDataMng.GameInfo.TalentDetail[id].TalentInfo[GameDataMng.UserInfo.Talents[id]].Value;
        }
        return mins;
    }

    /// <summary>
    /// 恢复天罚之力时间
    /// </summary>
    public static float getOneAttackNumReplyTime()
    {
        // For example, with AttackNumReply 600 and a talent value of 0.1, one point takes 600 ×
        // 0.9 = 540.
        return GameDataMng.GameInfo.AttackNumReply * (1 - TalentReduceJunLingTime());
    }

    /// <summary>
    /// Uses the same talent reduction as the attack counter, applied to FightNumReply.
    /// </summary>
    public static float getOneFightNumReplyTime()
    {
        return GameDataMng.GameInfo.FightNumReply * (1 - TalentReduceJunLingTime());
    }

    //有天赋减少体力恢复时长
    public static float TalentReduceTiLiTime()
    {
        float mins = 0;
        int id = GameDataMng.GameInfo.ReduceTiLiTimeTalentID;
        if (GameDataMng.UserInfo != null && GameDataMng.UserInfo.Talents != null && GameDataMng.UserInfo.Talents.ContainsKey(id))
        {
            mins = GameDataMng.GameInfo.TalentDetail[id].TalentInfo[GameDataMng.UserInfo.Talents[id]].Value;
        }

        return mins;
    }

    public static float getOneEnergyReplyTime()
    {
        return GameDataMng.GameInfo.EnergyReply * (1 - TalentReduceTiLiTime());
    }

    //根据职业卡组获取卡牌ID
    public static List<int> GetRelatedCardID(int orgID)
    {
        List<int> relatedCardIDs = new List<int>();
        int abc = orgID % 1000;
        int[] cardToQuery = new int[5];
        int[] realCardID = new int[5];

        if (abc > 0 && abc <= 200)
        {
            cardToQuery[0] = orgID;
        }
        else if (abc > 200 && abc <= 400)
        {
            cardToQuery[0] = orgID - 200;
        }
        else if (abc > 400 && abc <= 600)
        {
            cardToQuery[0] = orgID - 400;
        }
        else if (abc > 600 && abc <= 800)
        {
            cardToQuery[0] = orgID - 600;
        }
        else if (abc > 800 && abc <= 1000)
        {
            cardToQuery[0] = orgID - 800;
        }

        for (int i = 0; i < cardToQuery.Length; ++i)
        {
            cardToQuery[i] = cardToQuery[0] + 200 * i;
            foreach (var item in GameDataMng.UserInfo.cards)
            {
                // Cards with ID 0 are not counted. If several owned cards share an OrgCardID, each
                // of them is added.
                if (item.Value.OrgCardID == cardToQuery[i] && item.Value.ID != 0)
                {
                    realCardID[i] = item.Value.ID;
                    relatedCardIDs.Add(realCardID[i]);
                }
            }
        }
        return relatedCardIDs;
    }
    /// <summary>
    /// 获得全部体力恢复时间
    /// </summary>
    /// <returns></returns>
    public static int getTiliRecoverTime()
    {
        if (GameDataMng.UserInfo == null)
            return 0;
        int numNeedRecover = GameDataMng.UserInfo.EnergyMax - GameDataMng.UserInfo.Energy;
        int recoverTime = 0;
        if (numNeedRecover <= 0)
        {
            return 0;
        }
        recoverTime += GameDataMng.UserInfo.EnergyNextUpdateTimer;
        recoverTime += (int)(getOneEnergyReplyTime() * (numNeedRecover - 1));

        return recoverTime;
    }

    /// <summary>
    /// Same formula for the attack counter, using AttackNumNextUpdateTimer and the talent-reduced
    /// AttackNumReply.
    /// </summary>
    public static int getJunlingRecoverTime()
    {
        if (GameDataMng.UserInfo == null)
            return 0;
        int numNeedRecover = GameDataMng.UserInfo.AttackNumMax - GameDataMng.UserInfo.AttackNum;
        int recoverTime = 0;
        if (numNeedRecover <= 0)
        {
            return 0;
        }
        recoverTime += GameDataMng.UserInfo.AttackNumNextUpdateTimer;
        recoverTime += (int)(getOneAttackNumReplyTime() * (numNeedRecover - 1));

        return recoverTime;
    }

    /// <summary>
    /// Same formula for the fight counter, using FightNumNextUpdateTimer and the talent-reduced
    /// FightNumReply.
    /// </summary>
    public static int getTaofalingRecoverTime()
    {
        if (GameDataMng.UserInfo == null)
            return 0;
        int numNeedRecover = GameDataMng.UserInfo.FightNumMax - GameDataMng.UserInfo.FightNum;
        int recoverTime = 0;
        if (numNeedRecover <= 0)
        {
            return 0;
        }
        recoverTime += GameDataMng.UserInfo.FightNumNextUpdateTimer;
        recoverTime += (int)(getOneFightNumReplyTime() * (numNeedRecover - 1));

        return recoverTime;
    }

    //获得某个属性值
    public static int getShuxingzhi(int shuxingLeixing)
    {
        int iBack = 0;
        switch (shuxingLeixing)
        {
            case 1://体力
                iBack = GameDataMng.UserInfo.Energy;
                break;
            case 2://卡牌容量
                iBack = GameDataMng.UserInfo.ownCards.Count;
                break;
            case 3://讨伐令
                iBack = GameDataMng.UserInfo.FightNum;
                break;
            case 4://攻城令
                iBack = GameDataMng.UserInfo.BP;
                break;
            case 5://元宝
                iBack = GameDataMng.UserInfo.YuanBao;
                break;
            case 6://金币
                iBack = GameDataMng.UserInfo.Gold;
                break;
            case 7://功勋值
                iBack = GameDataMng.UserInfo.ToastAdd;
                break;
            case 8://BOSS
                iBack = GameDataMng.UserInfo.bossData.getBossStatus() == BossStatus.NOTOPEN ? 0 : 1;
                break;
            case 9://酒馆
                iBack = 0;
                // The tavern value counts how many draw options are ready, from 0 to 3. The first
                // also requires the draw count to be under PumpingMaxNum.
                if ((int)GameDataMng.UserInfo.PIntimacyCTime <= 0 && GameDataMng.UserInfo.PIntimacyNum < GameDataMng.GameInfo.PumpingMaxNum)
                {
                    iBack += 1;
                }
                if ((int)GameDataMng.UserInfo.PYuanBao50CTime <= 0)
                {
                    iBack += 1;
                }
                if ((int)GameDataMng.UserInfo.PYuanBao200CTime <= 0)
                {
                    iBack += 1;
                }
                break;
            case 10://酒馆
                iBack = GameDataMng.UserInfo.Level + 1;
                break;
            case 11://天罚之力
                iBack = GameDataMng.UserInfo.AttackNum;
                break;
            case 12://委派任务
                iBack = GameDataMng.GameInfo.TaskMaxNum - GameDataMng.UserInfo.taskNum;
                break;
            case 13://卡牌详情
                // Counts cards whose Grade is 0. A null card value raises NullReferenceException,
                // which is caught so that card is simply not counted.
                foreach (var item in GameDataMng.UserInfo.cards)
                {
                    try
                    {
                        if (item.Value.Grade == 0)
                        {
                            iBack += 1; ;
                        }
                    }
                    catch (System.NullReferenceException)
                    {

                    }
                }
                break;
            case 14://紫色招魂符数量
                // TryGetValue sets iBack to 0 when the player has no entry for that item key.
                GameDataMng.UserInfo.userItem.TryGetValue(401, out iBack);
                break;
            case 15://等级,酒馆
                iBack = GameDataMng.UserInfo.Level + 1;
                break;
            default:
                MyDebug.Log("No such case : " + shuxingLeixing);
                break;
        }

        return iBack;
    }

    /// <summary>
    /// Assumes VipInfoList has consecutive int keys starting at 0, so the loop index is the VIP
    /// level. It returns the first level with the flag set. With no match it returns 0, the same
    /// result as level 0 having the flag.
    /// </summary>
    public static int getDalabaVipLevel()
    {
        int level = 0;// List值与等级值相等.
        int count = GameDataMng.GameInfo.VipInfoList.Count;
        for (int i = 0; i < count; i++)
        {
            if (GameDataMng.GameInfo.VipInfoList[i].EnableDalaba == 1)
            {
                level = i;
                break;
            }
        }
        return level;
    }

    public static int getYijianJingjiuVipLevel()
    {
        int level = 0;// List值与等级值相等.
        int count = GameDataMng.GameInfo.VipInfoList.Count;
        for (int i = 0; i < count; i++)
        {
            if (GameDataMng.GameInfo.VipInfoList[i].EnableYijianJingjiu == 1)
            {
                level = i;
                break;
            }
        }
        return level;
    }

    /// <summary>
    /// 获取护盾叠加层数.
    /// </summary>
    static public int GetAddShieldLayers()
    {
        int nums = 5; // 未VIP玩家默认叠加5层
        VipInfo vipInfo = null;
        if (GameDataMng.GameInfo.VipInfoList.TryGetValue(GameDataMng.UserInfo.Vip, out vipInfo))
            nums = vipInfo.UnionHudunAddend;
        return nums;
    }

    /// <summary>
    /// Same first-match scan as getDalabaVipLevel, checking EnableRuchiRuzui.
    /// </summary>
    public static int getRuchiRuzuiVipLevel()
    {
        int level = 0;
        int count = GameDataMng.GameInfo.VipInfoList.Count;
        for (int i = 0; i < count; i++)
        {
            if (GameDataMng.GameInfo.VipInfoList[i].EnableRuchiRuzui == 1)
            {
                level = i;
                break;
            }
        }
        return level;
    }
    //根据卡牌蓝位计算VIP等级
    public static int getWujiangLanweiVipLevel(int lanwei)
    {
        int level = 0;// List值与等级值相等.
        int count = GameDataMng.GameInfo.VipInfoList.Count;
        for (int i = 0; i < count; i++)
        {
            if (GameDataMng.GameInfo.VipInfoList[i].WujiangLanweiAddend == lanwei)
            {
                level = i;
                break;
            }
        }
        return level;
    }

    /// <summary>
    /// 根据种子卡牌ID获取宿命卡牌ID.
    /// </summary>
    /// <returns>The destiny card id.</returns>
    /// <param name="seedCardId">Seed card identifier.</param>
    public static int GetDestinyCardId(int seedCardId)
    {
        int destinyCardId = 0;
        // On a miss, TryGetValue leaves 0, which is then replaced by -1 and an error log. Callers
        // must therefore treat -1 as "not found".
        if (!GameDataMng.GameInfo.JieYuanConfig.TryGetValue(seedCardId, out destinyCardId))
        {
            destinyCardId = -1;
            MyDebug.LogError("can not find seed card id : " + seedCardId);
        }

        return destinyCardId;
    }

    /// <summary>
    /// Logs an error whenever the ID is absent, so a failed check is reported even when the caller
    /// expects one.
    /// </summary>
    public static bool IsValidSeedCardId(int seedCardId)
    {
        bool isValidSeedId = false;
        if (GameDataMng.GameInfo.JieYuanConfig.ContainsKey(seedCardId))
            isValidSeedId = true;
        else
            MyDebug.LogError("cant find id : " + seedCardId);

        return isValidSeedId;
    }
}

public class GameSaveLoadMng
{
    public static string TexturePath = "Texture";

    public static string SoundPath = "Sound";

    public static string GameDataCache = "GameDataCache";

    public static string UserSettingPath = "UserSetting/";
    public static string LoginHistory = "LoginHistory";

    /// <summary>
    /// 服务器更新过的数据
    /// </summary>
    public static string getDataPath(string fileName)
    {
        string persistentPath = getUpdateDataPath(fileName);
        if (File.Exists(persistentPath))
            return persistentPath;
        else
            return AppActions.Fun_GetDataPath() + "/ExtResource/" + fileName;
    }

    /// <summary>
    /// 更新数据下载路径
    /// </summary>
    public static string getUpdateDataPath(string fileName)
    {
        return AppActions.Fun_GetPersistentDataPath() + "/ExtResource/" + fileName;
    }

    //更新保存信息，SaveData等信息保存的路径
    public static string getSavePath(string fileName)
    {
        string savePath = null;

        savePath = AppActions.Fun_GetPersistentDataPath() + "/UserSaveData/" + fileName;

        return savePath;
    }

    /// <summary>
    /// 记录更新下来的服务器数据
    /// </summary>
    public static void saveStringToFile(string text, string fileName)
    {
        fileName = getSavePath(fileName);

        // Creating the directory first also covers file names that carry subfolders, such as those
        // under UserSettingPath. WriteAllText replaces any existing file.
        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        File.WriteAllText(fileName, text);
    }

    public static string loadStringFromFile(string fileName)
    {
        fileName = getSavePath(fileName);

        // A missing file yields null rather than an exception, so callers must check for null.
        if (File.Exists(fileName))
        {
            return File.ReadAllText(fileName);
        }

        return null;
    }

    public static void saveBytesToFile(byte[] text, string fileName)
    {
        fileName = getSavePath(fileName);

        // Same directory creation and overwrite behaviour as saveStringToFile, but for raw bytes.
        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        File.WriteAllBytes(fileName, text);
    }

    public static byte[] loadBytesFromFile(string fileName)
    {
        fileName = getSavePath(fileName);
        // Returns null when the file does not exist.
        if (File.Exists(fileName))
        {
            byte[] byteArray = File.ReadAllBytes(fileName);

            return byteArray;
        }
        else
        {
            return null;
        }
    }
}

//主界面提示:世界BOSSA,系统,玩家,礼物
public class MainPageMsg_MsgBattle
{
    /// <summary>
    /// After addNewMsg runs, this list is ordered newest first and holds at most maxCnt entries.
    /// </summary>
    public List<MsgBattle> msgList = new List<MsgBattle>();
    private int maxCnt;
    private string fileName;

    public MainPageMsg_MsgBattle(int maxCnt, string filename = null)
    {
        this.maxCnt = maxCnt;
        this.fileName = filename;

        // Loads the saved JSON array from the user setting named by fileName. An empty setting
        // leaves the list empty.
        string dataString = UserSetting.getCurUserSetting().getAttr(this.fileName, string.Empty);
        if (!string.IsNullOrEmpty(dataString))
        {
            msgList = LitJson.JsonMapper.ToObject<List<MsgBattle>>(dataString);
        }
    }

    /// <summary>
    /// Sorts the given list in place by Time ascending, then reverses it to put the newest first,
    /// then drops everything past maxCnt. For example, with maxCnt 20 and 23 entries,
    /// RemoveRange(20, 3) removes the three oldest. Save writes this.msgList, so what gets stored
    /// reflects the given list only when it is this.msgList.
    /// </summary>
    public void addNewMsg(List<MsgBattle> msgList, bool save = true)
    {
        if (msgList == null || msgList.Count == 0)
        {
            return;
        }

        msgList.Sort(
            delegate(MsgBattle x, MsgBattle y)
            {
                return x.Time.CompareTo(y.Time);
            }
        );
        msgList.Reverse();
        if (msgList.Count > maxCnt)
        {
            msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
        }

        if (save)
        {
            Save();
        }
    }

    /// <summary>
    /// Reads entries keyed "0", "1" and so on up to msg.Count - 1. Each is converted through
    /// JsonToObject, which strips "msgType", and appended. The whole combined list is then
    /// re-sorted and trimmed.
    /// </summary>
    public void addNewMsg(JsonData msg, bool save = true)
    {
        for (int i = 0; i < msg.Count; i++)
        {
            MsgBattle tMsg = GameDataMng.JsonToObject<MsgBattle>(msg[i.ToString()]);
            this.msgList.Add(tMsg);
        }

        addNewMsg(this.msgList, save);
    }

    /// <summary>
    /// Without a file name nothing is stored, so the list lives only in memory.
    /// </summary>
    public void Save()
    {
        if (this.fileName != null)
        {
            UserSetting.getCurUserSetting().setAttr(this.fileName, LitJson.JsonMapper.ToJson(this.msgList));
        }
    }
}
