/*
 * Static helpers that answer questions about the current player by reading the shared
 * GameDataMng.UserInfo and GameDataMng.GameInfo state: intimacy tier from a score, friend limit
 * from level, occupied cities and areas, whether activities and their discount windows are live,
 * which stages and maps are unlocked, whether a spend wastes resources, and a grade color tag.
 * Area queries build on one another: GetCitiesOccupiedOfArea feeds IsAreaOccupied, which
 * GetLastAreaId and GetAreaNum scan over all areas and GetNextAreaID extends. Map queries pick a
 * first stage and delegate to isStageCrossingEnable. Nothing is cached, so every call rereads
 * whatever the shared state holds at that moment.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


public class UserInfoUtils
{
    /// <summary>
    /// Exclusive upper bounds of the intimacy tiers checked by getIntimacyType; the last one also
    /// caps getMaxFriendNum.
    /// </summary>
    public const int IntimacyRenShiMax = 10;
    public const int IntimacyShuXiMax = 20;
    public const int IntimacyZhiJiMax = 40;
    public const int IntimacyJieBaiMax = 70;
    public const int IntimacyShengSiZhiJiaoMax = 100;

    /// <summary>
    /// Checks the bounds in ascending order, so the first bound not yet reached picks the tier: 9
    /// gives RenShi, 10 gives ShuXi, 69 gives JieBai, and 70 or more gives ShengSiZhiJiao. Negative
    /// scores fall into RenShi, and IntimacyShengSiZhiJiaoMax is not consulted.
    /// </summary>
    public static IntimacyType getIntimacyType(int intimacy)
    {
        IntimacyType type = IntimacyType.RenShi;
        if (intimacy < IntimacyRenShiMax)
        {
            type = IntimacyType.RenShi;
        }
        else if (intimacy < IntimacyShuXiMax)
        {
            type = IntimacyType.ShuXi;
        }
        else if (intimacy < IntimacyZhiJiMax)
        {
            type = IntimacyType.ZhiJi;
        }
        else if (intimacy < IntimacyJieBaiMax)
        {
            type = IntimacyType.JieBai;
        }
        else
        {
            type = IntimacyType.ShengSiZhiJiao;
        }
        return type;
    }

    //好友数上限和等级关系
    public static int getMaxFriendNum()
    {
        // Level plus 9, so level 1 allows 10 friends; from level 91 upward the result is held at
        // 100.
        int maxnum = GameDataMng.UserInfo.Level + 9;
        if (maxnum > IntimacyShengSiZhiJiaoMax)
            maxnum = IntimacyShengSiZhiJiaoMax;
        return maxnum;
    }
    /// <summary>
    /// 地区占领的城市数量
    /// </summary>
    /// <param name="areaID"></param>
    /// <returns></returns>
    public static int GetCitiesOccupiedOfArea(int areaID)
    {
        int num = 0;
        // The values of AreaCityID are city IDs that are looked up in UserInfo.citys and
        // AreaCityInfo; an areaID absent from AreaInfo throws KeyNotFoundException.
        Dictionary<int, int>.ValueCollection cityids = GameDataMng.GameInfo.AreaInfo[areaID].AreaCityID.Values;
        foreach (int cityId in cityids)
        {
            // Cities the player has no entry for count as unoccupied.
            if (GameDataMng.UserInfo.citys.ContainsKey(cityId))
            {
                // A city counts only when PentAll equals the configured Occupancy exactly; a value
                // above it is not counted.
                if (GameDataMng.UserInfo.citys[cityId].PentAll == GameDataMng.GameInfo.AreaCityInfo[cityId].Occupancy)
                {
                    num++;
                }
            }
        }
        return num;
    }
    /// <summary>
    /// 地区是否被占领
    /// </summary>
    /// <param name="areaID"></param>
    /// <returns></returns>
    public static bool IsAreaOccupied(int areaID)
    {
        int citiesOccupied = UserInfoUtils.GetCitiesOccupiedOfArea(areaID);
        // True when every listed city is occupied; an area with no cities counts as occupied,
        // because 0 equals 0.
        return (citiesOccupied == GameDataMng.GameInfo.AreaInfo[areaID].AreaCityID.Count);
    }
    /// <summary>
    /// 获取最高地区占领ID
    /// </summary>
    /// <returns></returns>
    public static int GetLastAreaId()
    {
        int lastareaId = 0;
        // Keeps the ID of the last occupied area in dictionary enumeration order, which is not
        // necessarily the largest ID; returns 0 when no area is occupied.
        foreach (var pair in GameDataMng.GameInfo.AreaInfo)
        {
            if (IsAreaOccupied(pair.Value.ID))
            {
                lastareaId = pair.Value.ID;
            }
        }
        return lastareaId;
    }
    /// <summary>
    /// 获取被占领的地区数
    /// </summary>
    /// <returns></returns>
    public static int GetAreaNum()
    {
        int num = 0;
        // Counts occupied areas anywhere, not just an unbroken leading run, so gaps still add to
        // the total.
        foreach (var pair in GameDataMng.GameInfo.AreaInfo)
        {
            if (IsAreaOccupied(pair.Value.ID))
            {
                num++;
            }
        }
        return num;
    }
    /// <summary>
    /// 下一个被占领的区域
    /// </summary>
    /// <returns></returns>
    public static int GetNextAreaID()
    {
        // Returns the area after the last occupied one, clamped to AreaInfo.Count. With 5 areas,
        // last 2 gives 3, last 5 gives 5, and none occupied (0) gives 1.
        int nextareaId = 1;
        int lastareaId = GetLastAreaId();
        if (lastareaId >= GameDataMng.GameInfo.AreaInfo.Count)
        {
            nextareaId = GameDataMng.GameInfo.AreaInfo.Count;
        }
        else
        {
            nextareaId = lastareaId + 1;
        }
        return nextareaId;
    }
    /// <summary>
    /// 某项活动是否开启
    /// </summary>
    public static bool IsActivityOpen(int activityId)
    {
        // Missing activity data means closed rather than an error.
        if (GameDataMng.UserInfo.Activity == null)
            return false;
        if (GameDataMng.UserInfo.Activity.Notice == null)
            return false;
        int currentTime = GameDataMng.UserInfo.CurrentTime;
        Activity.NoticeInfo noticeInfo = GetNoticeInfo(activityId);
        if (noticeInfo != null)
        {
            // Both ends are inclusive and are compared with UserInfo.CurrentTime.
            return (noticeInfo.STime <= currentTime) && (noticeInfo.ETime >= currentTime);
        }
        return false;
    }
    /// <summary>
    /// 是否是首充的时间范围内
    /// </summary>
    public static bool IsNotFirstRecharged()
    {
        // True while activity 1 is open and FirstRecharge is still 0.
        return IsActivityOpen(1) && GameDataMng.UserInfo.FirstRecharge == 0;
    }
    /// <summary>
    /// 是否是寻炼打折时间
    /// </summary>
    public static bool isXunlianDazhe()
    {
        if (!IsActivityOpen(4)) return false;
        // The start of activity 4 anchors the daily cycle that the windows below are measured in.
        int startTime = GameDataMng.UserInfo.Activity.Notice[4].STime;
        // 寻炼打折配置信息
        if (GameDataMng.UserInfo.Activity.Config == null) return false;
        Activity.XunlianDazheInfo info = GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo;
        if (info == null) return false;
        int now = GameDataMng.UserInfo.CurrentTime;
        // Seconds elapsed in the current 24-hour cycle, counted from the activity start rather
        // than from midnight: a start of 1000 and now 1000 + 90000 gives 3600. Both windows are
        // inclusive at each end and are measured against this same offset.
        int todayTime = (now - startTime) % (24*60*60);
        if (todayTime >= info.StartTime1 && todayTime <= info.EndTime1) return true;
        if (todayTime >= info.StartTime2 && todayTime <= info.EndTime2) return true;
        return false;
    }
    /// <summary>
    /// 是否是招募打折时间
    /// </summary>
    public static bool isRecruitDiscount()
    {
        Activity.WanLiDiscount info = GameDataMng.UserInfo.Activity.Config.WanLiDiscount;
        // Seconds since local midnight on the device clock, unlike the other checks, which use
        // UserInfo.CurrentTime. The window is inclusive, and Activity, Config and WanLiDiscount
        // must be non-null or the call throws.
        int now = System.DateTime.Now.Hour * 3600 + System.DateTime.Now.Minute * 60 + System.DateTime.Now.Second;
        if (info.startTime <= now && now <= info.endTime) return true;
        return false;
    }
    /// <summary>
    /// 寻炼打折价格
    /// </summary>
    /// <returns></returns>
    public static double getXunlianDazhe()
    {
        // Returns the configured Discount during a window and 1 otherwise, so callers can multiply
        // a price by the result unconditionally.
        if (isXunlianDazhe())
        {
            return GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo.Discount;
        }
        return 1d;
    }
    /// <summary>
    /// 获取活动Notice
    /// </summary>
    /// <param name="activityId"></param>
    /// <returns></returns>
    public static Activity.NoticeInfo GetNoticeInfo(int activityId)
    {
        if (GameDataMng.UserInfo.Activity == null)
            return null;
        if (GameDataMng.UserInfo.Activity.Notice == null)
            return null;
        // A linear scan that matches NoticeInfo.ID rather than the dictionary key; it returns the
        // first match in enumeration order.
        foreach (var item in GameDataMng.UserInfo.Activity.Notice)
        {
            Activity.NoticeInfo notice = item.Value;
            if (notice.ID == activityId)
            {
                return notice;
            }
        }
        return null;
    }
    /// <summary>
    /// 根据战关. 判断是副本否可开启
    /// </summary>
    /// <param name="stageIndex">战关序号 003_004</param>
    /// <returns></returns>
    public static bool isStageCrossingEnable(int stageIndex)
    {
        // Stages absent from MapInfoList are never enabled, not even 1 or 901.
        if (!GameDataMng.GameInfo.MapInfoList.ContainsKey(stageIndex))
        {
            return false;
        }
        // 第一关
        if (stageIndex <= 1 || stageIndex == 901)
        {
            // IDs up to 1, and 901, are unlocked from the start.
            return true;
        }
        // 已经开启
        else if (GameDataMng.UserInfo.userCrossing.ContainsKey(stageIndex))
        {
            // Any stage with a crossing record is already unlocked, whatever its progress.
            return true;
        }
        else if (GameDataMng.UserInfo.userCrossing.ContainsKey(stageIndex - 1) && GameDataMng.UserInfo.userCrossing[stageIndex - 1].Complete >= 100 && GameDataMng.UserInfo.userCrossing[stageIndex - 1].BossDefeated == 1)
        {
            // Otherwise a stage opens only when the previous ID is fully cleared, with Complete at
            // least 100 and BossDefeated equal to 1. So 902 depends on 901 and 2 on 1, while 901
            // is never gated by 900.
            return true;
        }
        return false;
    }

    /// <summary>
    /// 得到第一个元素
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="x"></param>
    /// <returns></returns>
    private static T getFirstItem<T>(IEnumerable<T> x)
    {
        // Takes the first element in enumeration order. An empty sequence is logged and gives
        // default(T); for the KeyValuePair callers that default has a null Value.
        IEnumerator<T> e = x.GetEnumerator();
        if (e.MoveNext())
        {
            return e.Current;
        }
        MyDebug.LogError("x is empty! ");
        return default(T);
    }
    /// <summary>
    /// 中图战关是否开启
    /// </summary>
    /// <param name="BigMapID"></param>
    /// <param name="MidMapID"></param>
    /// <returns></returns>
    public static bool isMidMapCrossing(int BigMapID, int MidMapID, bool temp = false)
    {
        // 原有地图ID
        if (!GameDataMng.GameInfo.AllMapInfo.ContainsKey(BigMapID))
        {
            return false;
        }
        // Only BigMapID is checked above, so a MidMapID missing from that big map throws
        // KeyNotFoundException.
        Dictionary<int, OneStageInfo> allStage = GameDataMng.GameInfo.AllMapInfo[BigMapID][MidMapID];
        
        // The first stage of the mid map decides whether the whole mid map is unlocked.
        OneStageInfo stage = getFirstItem(allStage).Value;
        MyDebug.LogError("stage.id000:" + stage.ID);
        // When temp is set, a normal stage ID is shifted into the 900+ range, so stage 5 checks
        // 905; IDs already above 900 are checked as they are.
        if (temp && stage.ID <= 900)
        {
            MyDebug.LogError("stage.id111:"+ (stage.ID + 900));
            return isStageCrossingEnable(stage.ID + 900);
        }
        return isStageCrossingEnable(stage.ID);
    }
    /// <summary>
    /// 大图战关是否开启
    /// </summary>
    /// <param name="bigMapID"></param>
    /// <returns></returns>
    public static bool isBigMapCrossing(int bigMapID)
    {
        if (!GameDataMng.GameInfo.AllMapInfo.ContainsKey(bigMapID))
        {
            return false;
        }
        // A big map's unlock state depends only on the first stage of its first mid map.
        OneStageInfo stage = getFirstStage(bigMapID);
        
        return isStageCrossingEnable(stage.ID);
    }
    /// <summary>
    /// 得到第一个战关的内容
    /// </summary>
    /// <param name="bigMapID"></param>
    /// <returns></returns>
    public static OneStageInfo getFirstStage(int bigMapID)
    {
        Dictionary<int, Dictionary<int, OneStageInfo>> bigMapInfo = null;
        // Returns null for an unknown big map; an empty inner dictionary yields a null stage
        // dictionary, which then ends in a NullReferenceException.
        if (GameDataMng.GameInfo.AllMapInfo.TryGetValue(bigMapID, out bigMapInfo))
        {
            Dictionary<int, OneStageInfo> allStage = getFirstItem(bigMapInfo).Value;
            OneStageInfo stage = getFirstItem(allStage).Value;
            return stage;
        }
        return null;
    }
    /// <summary>
    /// 所有关卡是否全部通过
    /// </summary>
    /// <returns></returns>
    public static bool AllStageComplete()
    {
        if (GameDataMng.UserInfo.userCrossing == null || GameDataMng.UserInfo.userCrossing.Count == 0)
        {
            return false;
        }
        // Last() takes the final value in enumeration order as the most recent stage.
        OneStageCrossingInfo lastStage = GameDataMng.UserInfo.userCrossing.Values.Last();
        // Counts as finished only with one record per configured stage and the last one at 100 or
        // more; BossDefeated is not checked here.
        return (GameDataMng.UserInfo.userCrossing.Count == GameDataMng.GameInfo.MapInfoList.Count) && (lastStage.Complete >= 100);
    }

    /// <param name="temp">是否是玄境</param>
    /// <returns></returns>
    public static int GetUserLastStage(bool temp)
    {
        MyDebug.LogError("GetUserLastStage:" + temp);
        // With no records the first stage is offered: 901 when temp is set, otherwise 1.
        if (GameDataMng.UserInfo.userCrossing == null || GameDataMng.UserInfo.userCrossing.Count == 0)
        {
            if(temp) return 901;
            return 1;
        }
        // In the normal case the last record in enumeration order is taken as the current stage.
        OneStageCrossingInfo lastStage = GameDataMng.UserInfo.userCrossing.Values.Last();
        
        if (temp)
        {
            // With temp, the record with the highest MapInfoID is used instead; if that is still
            // 900 or below, no 900+ stage has been reached yet, so 901 is returned.
            foreach (var item in GameDataMng.UserInfo.userCrossing.Values)
            {
                if (lastStage.MapInfoID < item.MapInfoID)
                {
                    lastStage = item;
                }
            }
            if (lastStage.MapInfoID <= 900)
            {
                return 901;
            }
        }
        // A cleared stage advances to the next ID: clearing 905 gives 906.
        if (lastStage.Complete >= 100 && lastStage.BossDefeated == 1)
        {
            return lastStage.MapInfoID + 1;
        }
        
        MyDebug.LogError("lastStage.MapInfoID333:" + lastStage.MapInfoID);
        List<int> ids = new List<int>();
        foreach (var item in GameDataMng.UserInfo.userCrossing.Values)
        {
            ids.Add(item.MapInfoID);
        }
        // Below level 200, an uncleared current stage yields the highest other recorded ID
        // instead: records 1, 2 and 3 with 3 unfinished give 2. With only one record, or at level
        // 200 and above, the current ID is returned.
        if (GameDataMng.UserInfo.Level < 200)
        {
            ids.Remove(lastStage.MapInfoID);
            if (ids.Count > 0)
                return ids.Max();
        }
        return lastStage.MapInfoID;
    }
    
    /// <summary>
    /// 检查是否会浪费道具. 1体力 2令 3气
    /// </summary>
    /// <returns></returns>
    public static bool isWaste(string use, int cost, int exp)
    {
        UserInfo userInfo = GameDataMng.UserInfo;
        GameInfo info = GameDataMng.GameInfo;
        UserLevelExpMax_t levelExpInfo;
        // A level with no ExpMax entry returns false, meaning no waste.
        if (!info.UserLevelExpMax.TryGetValue(userInfo.Level, out levelExpInfo))
            return false;
        int energy = userInfo.Energy;
        int fight = userInfo.FightNum;
        int attack = userInfo.AttackNum;
        MyDebug.Log(string.Format("体：{0}令：{1}气：{2}消耗：{3} {4}经验：{5} + {6}/{7}", energy, fight, attack, use, cost, userInfo.Exp, exp, levelExpInfo.ExpMax));      
        // Waste is only possible if this gain reaches the level's ExpMax: Exp 90 + 20 against 100
        // goes on, while 90 + 5 returns false.
        if (userInfo.Exp + exp < levelExpInfo.ExpMax) return false;
        // The spent resource is deducted before the check; use values other than tili and ling
        // deduct nothing, so attack always keeps its full amount.
        if (use == "tili")
        {
            energy -= cost;
        }
        else if (use == "ling")
        {
            fight -= cost;
        }
        bool isOpen = isHuoDongOpen();
        // True when any resource would still be left after the spend, with attack counting only
        // while isHuoDongOpen. For example, energy 10 spending 10 leaves 0, so the result then
        // rests on fight and attack.
        return energy > 0 || fight > 0 || (isOpen && attack > 0);
    }
    /// <summary>
    /// 赤壁之战活动是否开启
    /// </summary>
    public static bool isHuoDongOpen()
    {
        // Below the OpenChibizhizhan level the event is never open; otherwise CurrentTime must lie
        // inclusively between the BossSeasonData start and end.
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenChibizhizhan) 
            return false;
        bool isActiviable = false;
        OneBossSeason season = GameDataMng.GameInfo.BossSeasonData;
        int currentTime = GameDataMng.UserInfo.CurrentTime;
        if (currentTime >= season.StartTime && currentTime <= season.EndTime)
        {
            isActiviable = true;
        }
        return isActiviable;
    }

    /// <summary>
    /// Returns a bracketed color tag for grades 0 to 6; any other grade falls back to the same tag
    /// as grade 6.
    /// </summary>
    public static string GetColorByGrade(int grade)
    {
        string color = "[#FF7265]";
        switch(grade){
            case 0:
                color = "[#BBBBBB]";
                break;
            case 1:
                color = "[#7ADF47]";
                break;
            case 2:
                color = "[#6DDAFF]";
                break;
            case 3:
                color = "[#DE89FE]";
                break;
            case 4:
                color = "[#ffb910]";
                break;
            case 5:
                color = "[#FFB865]";
                break;
            case 6:
                color = "[#FF7265]";
                break;
        }
        return color;
    }

    /// <summary>
    /// 是否是绑定的普通礼物
    /// </summary>
    /// <param name="itemInfo"></param>
    /// <returns></returns>
    public static bool isGeneralGift(OneItemInfo itemInfo)
    {
        // Item IDs 40 to 47 inclusive count as general gifts; nothing else about the item is
        // examined.
        if (40 <= itemInfo.ID && itemInfo.ID <= 47)
        {
            return true;
        }
        return false;
    }
}
