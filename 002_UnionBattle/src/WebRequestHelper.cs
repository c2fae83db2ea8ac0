/*
 * Builds the client's calls to the game server: each static method turns its arguments into
 * strings, picks a server module and action name, and passes them with a JsonData callback to a
 * new WebRequest. Parameters go through WebRequest.BuildParam as name then value, with numbers and
 * enums converted by ToString or an int cast, so the exact text of each key and value is what the
 * request carries. Most union calls wrap the callback in UnionManager, which re-reads the player's
 * union from GameDataMng before passing the reply on and shows a message box instead when the
 * check fails. A few methods return the WebRequest for the caller to keep; the rest discard it and
 * return nothing. Shared state is limited to the static firstcontrol flag and reads of
 * GameDataMng.
 */
using LitJson;
using System.Net;
using UnityEngine;
using System;


/// <summary>
/// Holds no per-instance data; callers use the static methods directly, and the nested enums supply
/// values that some of those methods convert into request parameters.
/// </summary>
public class WebRequestHelper
{
	/// <summary>
	/// The class has no instance fields, so a constructed object carries nothing the static methods
	/// read or change.
	/// </summary>
	public WebRequestHelper()
	{
		
	}
	static System.Action tw;
	/// <summary>
	/// Static flag that ChuangGuang sets to true when the player's firstFail is 0; nothing in this
	/// class sets it back to false, so once set it stays set unless other code clears it.
	/// </summary>
	public static bool firstcontrol = false;
	public const string kTiaoZhan_BossEvent = "BossEvent";
	private const string XunLian_NoUseItem = "0";
	private const string XunLian_UseItem = "1";

	public enum MeiRiRenWuFreshType
	{
		Normal = 0,
		buttonFresh = 1,
	};

	/// <summary>
	/// Members carry explicit values 1 and 10, so casting one to int yields that number directly.
	/// </summary>
	public enum NUM
    {
        One = 1,
        Ten = 10,
    };
	/// <summary>
	/// Returns the created request so the caller can hold on to it; the stage number is sent as
	/// decimal text under StageID, e.g. ID 12 becomes "12".
	/// </summary>
	public static WebRequest GetBossAttackCnt(int ID, System.Action<JsonData> callback)
    {
		return new WebRequest("userCrossing", "getCrossingBossCount", callback
                                , WebRequest.BuildParam("StageID", ID.ToString())
                                );
    }

	/// <summary>
	/// Sets firstcontrol before building the request, so the flag is already updated by the time
	/// the request object exists; the stage goes under stageIndex.
	/// </summary>
	public static WebRequest ChuangGuang(int ID, System.Action<JsonData> callback)
	{
        // A firstFail of exactly 0 is the only case that touches the flag; any other value leaves
        // firstcontrol as it was, including true from an earlier call.
        if (GameDataMng.UserInfo.firstFail == 0)
        {
            firstcontrol = true;
        }
		return new WebRequest("userCrossing", "userEnterCrossing", callback
													, WebRequest.BuildParam("stageIndex", ID.ToString())
												);
	}

	/// <summary>
	/// Sends five parameters in a fixed order; EventType is the enum member's name from ToString,
	/// so renaming a ChuangGuanEventType member changes the text sent. Empty always carries an
	/// empty string, and both sale values default to 0, sent as "0".
	/// </summary>
	public static WebRequest EventInChuangGuan(int stageID, ChuangGuanEventType eventType, System.Action<JsonData> callback, int wuJiangSale = 0,int equipSale=0)
	{
		return new WebRequest("userCrossing", "eventProcess", callback
                                , WebRequest.BuildParam("stageIndex", stageID.ToString()
                                                              , "EventType", eventType.ToString()
                                                              , "Empty", string.Empty
															  , "WuJiangSale",wuJiangSale.ToString()
															  , "EquipSale",equipSale.ToString())
                                );
	}

	/// <summary>
	/// Turns the chosen XieHouAction into one of three option words; any other action value leaves
	/// optionStr empty and the request is still created with an empty EventParam. Unlike
	/// EventInChuangGuan it uses the keys StageID, EventName and EventParam, and it returns
	/// nothing.
	/// </summary>
	public static void XieHou(int stageID, ChuangGuanEventType eventType, XieHouAction action, System.Action<JsonData> callback)
	{
		string optionStr = string.Empty;
		// Checks run in order and stop at the first match; for example WenHou maps to Greeting and
		// JingJiu to Toast.
		if (action == XieHouAction.JieJian)
			optionStr = "Fighting";
		else if (action == XieHouAction.WenHou)
			optionStr = "Greeting";
		else if (action == XieHouAction.JingJiu)
			optionStr = "Toast";

        new WebRequest("userCrossing", "eventProcess", callback
                       , WebRequest.BuildParam("StageID", stageID.ToString()
                                                , "EventName", eventType.ToString()
                                                , "EventParam", optionStr)
                       );
	}

	/// <summary>
	/// The boss info ID is sent under GuanQiaID; no request object is returned, so the callback is
	/// the caller's only hook.
	/// </summary>
	public static void PerfectCrossReward(int bossInfoID, System.Action<JsonData> callback)
	{
        new WebRequest("userCrossing", "perfectCrossRecovery", callback
                       , WebRequest.BuildParam("GuanQiaID", bossInfoID.ToString()));
	}

	/// <summary>
	/// Builds the request with no parameter list at all, only module, action and callback, and
	/// returns it.
	/// </summary>
	public static WebRequest AddFightBossTimes(System.Action<JsonData> callback)
    {
        return new WebRequest("crossingBoss", "addFightNum", callback);
    }

    /// <summary>
    /// Returns the request; the stage number goes under stageIndex, the same key ChuangGuang uses.
    /// </summary>
    public static WebRequest FightWithNpc(int ID, System.Action<JsonData> callback)
    {
        return new WebRequest("crossingBoss", "fightWithNpc", callback
                                , WebRequest.BuildParam("stageIndex", ID.ToString())
                                );
    }

    #region Union

    /// <summary>
    /// Gate run on the reply of most union requests: it passes msg to callback only if the player
    /// still has a union with a nonzero ID and, when pType is not None, still holds that position.
    /// On either failure it shows a message box and returns without calling callback, so the
    /// caller's handler never sees that reply.
    /// </summary>
    private static void UnionManager(JsonData msg, System.Action<JsonData> callback, UnionMember.PType pType = UnionMember.PType.None)
    {
        // Read when the wrapping lambda runs, not when the request was built, so it reflects
        // GameDataMng at the moment the reply is handled.
        var union = GameDataMng.UserInfo.Union;
        // A null union and an ID of 0 are treated alike: both show the UnionBeKick box, whose
        // confirm button runs MainMenuMeths.Inst.SetBtnMainZhuYe.
        if (union == null || union.ID == 0)
        {
            PopWindowRoot.instance.MsgBox(MLString.UnionBeKick, MLString.QUE_DING, MainMenuMeths.Inst.SetBtnMainZhuYe, string.Empty);
            return;
        }
        // Fetched before the pType test but only used inside it.
        var member = union.UnionMember;
        // Every call in this class leaves pType at its default None, so from here only the union
        // check above applies; the position check runs only for callers that pass a type.
        if (pType != UnionMember.PType.None)
        {
            // On a failed position check the box's button switches UnionPage to the Home panel,
            // and the callback is skipped as in the union check.
            if (!member.CheckPosition(pType))
            {
                PopWindowRoot.instance.MsgBox(MLString.Union_DemotionTip, MLString.QUE_DING, () =>
                {
                    UnionPage.Inst.SwitchPanel(UnionPanel.Home);
                }, string.Empty);
                return;
            }
        }
        // A null callback is allowed: the checks still run and may still show a box, but nothing
        // further is invoked.
        if (callback != null)
            callback(msg);
    }

    /// <summary>
    /// YuanBao maps to "1" and every other PayType to "2"; the name and sign strings are sent as
    /// given. The reply goes straight to callback without the UnionManager gate.
    /// </summary>
    public static void CreateUnion(PayType payType, string unionName, string unionSign, System.Action<JsonData> callback)
    {
        string strPayType = payType == PayType.YuanBao ? "1" : "2";
        new WebRequest("Union", "unionCreate", callback
                        , WebRequest.BuildParam("PayType", strPayType
                                                  , "unionName", unionName
                                                  , "unionSign", unionSign));
    }

	/// <summary>
	/// Reads GameDataMng.UserInfo.Union.ID while building parameters, so Union must be non-null at
	/// call time or the property access throws before any request exists; the reply is passed to
	/// callback directly.
	/// </summary>
	public static void QuitUnion(int memberID, System.Action<JsonData> callback)
    {
        new WebRequest("Union", "unionQuit", callback
                        , WebRequest.BuildParam("unionID", GameDataMng.UserInfo.Union.ID.ToString()
                                                  , "memberID", memberID.ToString()));
    }

	/// <summary>
	/// Same precondition on Union as QuitUnion, and the reply also bypasses UnionManager.
	/// </summary>
	public static void UnionDissolve(System.Action<JsonData> callback)
    {
        new WebRequest("Union", "unionDissolve", callback
                        , WebRequest.BuildParam("unionID", GameDataMng.UserInfo.Union.ID.ToString()));
    }
	//升级
	public static void UnionUpgrade(System.Action<JsonData> callback)
    {
        // Wrapped in UnionManager, so if the union is gone by reply time the callback is skipped
        // and the UnionBeKick box is shown instead.
        new WebRequest("Union", "unionUpgrade", m => UnionManager(m, callback)
                        , WebRequest.BuildParam("unionID", GameDataMng.UserInfo.Union.ID.ToString()));
    }
	//详细成员
	public static void UnionShowMember(System.Action<JsonData> callback)
    {
        // The key here is unionID in this casing, while later union calls use UnionId or union_id;
        // each key is sent exactly as written.
        new WebRequest("Union", "unionShowMember", m => UnionManager(m, callback)
                        , WebRequest.BuildParam("unionID", GameDataMng.UserInfo.Union.ID.ToString()));
    }
	//踢出
	public static void UnionKickMember(int memID, System.Action<JsonData> callback)
    {
        // The member to remove goes under MemID; the union ID is read from GameDataMng at call
        // time, so Union must be set.
        new WebRequest("Union", "unionKick", m => UnionManager(m, callback)
                        , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()
                                                  , "MemID", memID.ToString()));
    }
	//任命
	public static void UnionAppointMember(int memID, UnionMember.PostType type, int replaceID, System.Action<JsonData> callback)
    {
        // PostType is cast to int before ToString, so the number sent is the enum's underlying
        // value, not its name; replaceID is sent as is, 0 included.
        new WebRequest("Union", "unionPositionAssign", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()
                                                  , "MemberID", memID.ToString()
                                                  , "Post", ((int)type).ToString()
                                                  , "ReplaceID", replaceID.ToString()));
    }
	//禅让
	public static void UnionDemiss(int replaceID, System.Action<JsonData> callback)
    {
        // Bypasses UnionManager, so the callback runs for this reply even if the stored union
        // state has changed in the meantime.
        new WebRequest("Union", "unionDemise", callback
                        , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()
                                                  , "ReplaceID", replaceID.ToString()));
    }
	//供奉
	public static void UnionPray(System.Action<JsonData> callback)
    {
        // Only the union ID is sent; the reply goes through UnionManager.
        new WebRequest("Union", "templeWield", m => UnionManager(m, callback)
                        , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()));
    }

    /// <summary>
    /// flag defaults to 0, so it is sent as "0" when the caller omits it.
    /// </summary>
    public static void UnionGetMissions(System.Action<JsonData> callback, int flag = 0)
    {
        new WebRequest("Union", "ResetUnionMap", m => UnionManager(m, callback)
                       , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()
                                                , "Flag", flag.ToString()));
    }
	//换一批
	public static void UnionReMission(System.Action<JsonData> callback)
    {
        // Same union-ID-only shape as UnionPray, under a different action name.
        new WebRequest("Union", "ReUnionMap", m => UnionManager(m, callback)
                        , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()));
    }
	//发动
	public static void UnionExcuteMission(int missionID, System.Action<JsonData> callback, int autoSaleState = 0)
    {
        // autoSaleState defaults to 0 and is sent alongside the mission ID; the union ID is read
        // from GameDataMng, so Union must be set.
        new WebRequest("Union", "unionMapExecute", m => UnionManager(m, callback)
                        , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()
                                                  , "MissionID", missionID.ToString()
                                                  , "AutoSlaeState", autoSaleState.ToString()));
    }
	//领奖
	public static void UnionGetMissionAward(int missionID, System.Action<JsonData> callback)
    {
        // Takes the mission ID from the caller; the reply is gated by UnionManager like the other
        // mission calls.
        new WebRequest("Union", "unionMapGetReward", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()
                                                  , "MissionID", missionID.ToString()));
    }

	//某一个具体联盟的信息
	public static void UnionGetInfo(int unionID, System.Action<JsonData> callback)
    {
        // Takes the union ID as an argument instead of reading GameDataMng, so it does not depend
        // on the player's own union, and its reply is not gated.
        new WebRequest("Union", "unionPanel", callback
                        , WebRequest.BuildParam("UnionId", unionID.ToString()));
    }
	//申请
	public static void UnionApplyFor(int unionID, System.Action<JsonData> callback)
    {
        // Like UnionGetInfo it uses the passed ID and no UnionManager check, so a player without a
        // union can still get this reply.
        new WebRequest("Union", "unionApply", callback
                        , WebRequest.BuildParam("UnionId", unionID.ToString()));
    }
	/// <summary>
	/// The callback comes first in this signature; the new name is sent unchanged under NewName.
	/// </summary>
	public static void UnionChangeName(System.Action<JsonData> callback, int unionId, string name)
    {
        new WebRequest("Union", "unionEditName", callback
                        , WebRequest.BuildParam("UnionId", unionId.ToString()
                                                  , "NewName", name));
    }
	//搜索
	public static void UnionFind(string key, int index, System.Action<JsonData> callback)
    {
        // key is sent as typed, an empty string included; index is sent as its decimal text.
        new WebRequest("Union", "unionList", callback
                        , WebRequest.BuildParam("Key", key
                                                  , "index", index.ToString()));
    }

    /// <summary>
    /// Both unionID and lastTime come from the caller rather than GameDataMng; the reply passes
    /// through UnionManager.
    /// </summary>
    public static void GetUnionNotice(System.Action<JsonData> callback, int unionID, int lastTime)
    {
        var wr = new WebRequest("Union", "unionGetNotice", m => UnionManager(m, callback)
                         , WebRequest.BuildParam("unionId", unionID.ToString()
                                                       , "lastTime", lastTime.ToString()));
        // The request is kept in a local only to set bForceWait to false after construction; every
        // other method here leaves that flag as the constructor set it.
        wr.bForceWait = false;
    }

	public static void GetUnionRank(System.Action<JsonData> callback, int unionID, string rankType)
    {
        // rankType is a free string sent under unionRankType; the ID key here is union_id.
        new WebRequest("Union", "unionRank", callback
                        , WebRequest.BuildParam("union_id", unionID.ToString()
                                                  , "unionRankType", rankType));
    }

	public static void UnionShopBuy(System.Action<JsonData> callback, int itemID, int count = 1)
    {
        // count defaults to 1; the item ID goes under item_id. No union ID is sent, though the
        // reply is still gated by UnionManager.
        new WebRequest("Union", "toBuyItem", m => UnionManager(m, callback)
                        , WebRequest.BuildParam("item_id", itemID.ToString()
                                                  , "count", count.ToString()));
    }

    public static void ApplyUnionWar(System.Action<JsonData> callback, int cityId)
    {
        // The union-war calls that follow share this shape: an ID from the caller and a
        // UnionManager-gated reply.
        new WebRequest("UnionWar", "ApplyUnionWar", msg => UnionManager(msg, callback)
                       , WebRequest.BuildParam("CityID", cityId.ToString()));
    }

    /// <summary>
    /// Mirrors ApplyUnionWar with the same CityID key under a different action.
    /// </summary>
    public static void CancelUnionWar(System.Action<JsonData> callback, int cityId)
    {
        new WebRequest("UnionWar", "CancelUnionWar", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("CityID", cityId.ToString()));
    }

    /// <summary>
    /// City ID only; no union ID is sent.
    /// </summary>
    public static void GetCityReward(System.Action<JsonData> callback, int cityId)
    {
        new WebRequest("UnionWar", "getCityReward", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("CityID", cityId.ToString()));
    }

    /// <summary>
    /// Gated like the other city calls, with the city ID under CityID.
    /// </summary>
    public static void GetCityApplyInfo(System.Action<JsonData> callback, int cityId)
    {
        new WebRequest("UnionWar", "getCityApplyList", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("CityID", cityId.ToString()));
    }
    //联盟战报名期间回去本联盟的战斗状态
    public static void GetWarStage(System.Action<JsonData> callback)
    {
        // Sends no parameters at all; the action name is the only input besides the session the
        // request carries.
        new WebRequest("UnionWar", "WarStage", msg => UnionManager(msg, callback));
    }
    //报名截止后，会返回参加战略的联盟列表
    public static void GetBattleUnionList(System.Action<JsonData> callback)
    {
        // Parameterless and gated, like GetWarStage.
        new WebRequest("UnionWar", "HoldWarList", msg => UnionManager(msg, callback));
    }

    /// <summary>
    /// 联盟数据分析
    /// </summary>
    public static void ShowAnalysis(System.Action<JsonData> callback)
    {
        // Parameterless; the reply is gated.
        new WebRequest("UnionWar", "ShowAnalysis", msg => UnionManager(msg, callback));
    }

    /// <summary>
    /// 联盟成员数据分析（只有联盟长可以操作）
    /// </summary>
    public static void MainUnionWar(System.Action<JsonData> callback, int unionId)
    {
        // Sends the caller's union ID under UnionID instead of reading it from GameDataMng.
        new WebRequest("UnionWar", "MainUnionWar", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("UnionID", unionId.ToString()));
    }

    /// <summary>
    /// 资源点拥有成员（只有联盟长可操作）
    /// </summary>
    public static void EnemyMember(System.Action<JsonData> callback, int unionId)
    {
        // Same shape as MainUnionWar, with the union ID under UnionID.
        new WebRequest("UnionWar", "EnemyMember", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("UnionID", unionId.ToString()));
    }

    public static void GetUnionReward(System.Action<JsonData> callback)
    {
        // Goes to the TaskNovice module and, unlike the union-war calls around it, passes callback
        // straight through without the UnionManager gate.
        new WebRequest("TaskNovice", "awardUnionReward", callback);
    }

    public static void PointRank(System.Action<JsonData> callback, int enemyUnionID)
    {
        // The enemy union ID goes under EnemyUnionID.
        new WebRequest("UnionWar", "PointRank", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("EnemyUnionID", enemyUnionID.ToString()));
    }

    public static void WarReward(System.Action<JsonData> callback)
    {
        new WebRequest("UnionWar", "WarReward", msg => UnionManager(msg, callback));
    }

    public static void AddBuff(BuffType buff, System.Action<JsonData> callback, int enemyId)
    {
        // BuffType.Single becomes "1" and any other value "2"; the enemy ID is sent with it.
        new WebRequest("UnionWar", "AddBuff", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("buff", buff == BuffType.Single ? "1" : "2"
                                                  , "EnenyID", enemyId.ToString()));
    }

    public static void OpenShield(System.Action<JsonData> callback, int enemyId)
    {
        // The action text sent is openHundun; the enemy ID goes under EnemyID and the reply is
        // gated.
        new WebRequest("UnionWar", "openHundun", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("EnemyID", enemyId.ToString()));
    }

    public static void Attack(int userId, System.Action<JsonData> callback)
    {
        // The target user's ID is sent under the lowercase key id.
        new WebRequest("UnionWar", "Attack", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("id", userId.ToString()));
    }

    public static void WarHistory(System.Action<JsonData> callback, int enemyId)
    {
        // Enemy ID under EnemyID; gated like the other war calls.
        new WebRequest("UnionWar", "WarHistory", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("EnemyID", enemyId.ToString()));
    }

    /// <summary>
    /// clearCd chooses between two parameter lists: true adds clearcd = "1", false leaves the key
    /// out entirely rather than sending "0".
    /// </summary>
    public static void UseBomb(System.Action<JsonData> callback, int enemyUnionId, bool clearCd = false)
    {
        if (clearCd)
            new WebRequest("UnionWar", "UseBomb", msg => UnionManager(msg, callback)
                            , WebRequest.BuildParam("EnemyUnionID", enemyUnionId.ToString(), "clearcd", "1"));
        else
            new WebRequest("UnionWar", "UseBomb", msg => UnionManager(msg, callback)
                            , WebRequest.BuildParam("EnemyUnionID", enemyUnionId.ToString()));
    }

    /// <summary>
    /// Uses union_id, like GetUnionRank and ShowPromise.
    /// </summary>
    public static void UnionHome(System.Action<JsonData> callback, int unionID)
    {
        new WebRequest("Union", "home", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("union_id", unionID.ToString()));
    }

    public static void ShowPromise(System.Action<JsonData> callback, int unionID)
    {
        // The caller's union ID is sent under union_id, and the reply is gated.
        new WebRequest("Union", "unionApplyList", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("union_id", unionID.ToString()));
    }

    public static void PromiseApply(System.Action<JsonData> callback, int unionID, int uid)
    {
        // Sends type "1"; PromiseRefuseApply sends the same action with type "2", so only that
        // value separates the two.
        new WebRequest("Union", "unionApplyProcess", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("union_id", unionID.ToString()
                                                  , "type", "1"
                                                  , "uid", uid.ToString()));
    }

    public static void PromiseRefuseApply(System.Action<JsonData> callback, int unionID, int uid)
    {
        new WebRequest("Union", "unionApplyProcess", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("union_id", unionID.ToString()
                                                  , "type", "2"
                                                  , "uid", uid.ToString()));
    }

    /// <summary>
    /// state is sent as given; note that the argument order puts state before unionID.
    /// </summary>
    public static void UnionSetAutoAdmitState(System.Action<JsonData> callback, int state, int unionID)
    {
        new WebRequest("Union", "unionEditAutoAdmit", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("UnionID", unionID.ToString()
                                                  , "State", state.ToString()));
    }


    public static void GetUnionTransportInfo(System.Action<JsonData> callback, int unionId, int filterType)
    {
        // The transport calls use the UnionYunLiang module; this one and StartTransport are gated
        // by UnionManager while the others pass callback straight through.
        new WebRequest("UnionYunLiang", "yunLiangStage", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("UnionID", unionId.ToString()
                                                  , "FilterType", filterType.ToString())
                                                  );
    }

    public static void StartTransport(System.Action<JsonData> callback, int transType, int filterType)
    {
        // transType and filterType are both sent as decimal text.
        new WebRequest("UnionYunLiang", "yunliangStart", msg => UnionManager(msg, callback)
                        , WebRequest.BuildParam("TrnasType", transType.ToString()
                                                  , "FilterType", filterType.ToString()));
    }


    public static void FinishTransport(System.Action<JsonData> callback)
    {
        // Ungated and parameterless.
        new WebRequest("UnionYunLiang", "yunliangFinish", callback);
    }

    public static void QuickFinishTransport(System.Action<JsonData> callback)
    {
        // Same shape as FinishTransport with a different action.
        new WebRequest("UnionYunLiang", "lijiComplete", callback);
    }

    public static void WuGuiBanYun(System.Action<JsonData> callback)
    {
        new WebRequest("UnionYunLiang", "wuGuiBanYun", callback);
    }

    //获取用户运粮信息
    public static void GetCarInfo(System.Action<JsonData> callback, int userID)
    {
        // Takes the user ID from the caller, so any user ID can be queried, not only the current
        // player's.
        new WebRequest("UnionYunLiang", "userYLInfo", callback
                            , WebRequest.BuildParam("UserID", userID.ToString()));
    }

    //击粮车响应
    public static void GetClickReward(System.Action<JsonData> callback)
    {
        // Parameterless and ungated.
        new WebRequest("UnionYunLiang", "clickGetZiZhong", callback);
    }

    public static void GetUnions(System.Action<JsonData> callback)
    {
        // Reads Union.ID from GameDataMng at call time, so Union must be set, but unlike the union
        // calls above it does not gate the reply.
        new WebRequest("UnionYunLiang", "chooseUnion", callback
                       , WebRequest.BuildParam("UnionId", GameDataMng.UserInfo.Union.ID.ToString()));
    }

    public static void TransQiangDuo(System.Action<JsonData> callback, int userId, int kind, int clearGold)
    {
        // kind and clearGold are ints sent as decimal text, so callers pass a number such as 0 or
        // 1 rather than a bool.
        new WebRequest("UnionYunLiang", "yunliangQiangDuo", callback
                                        , WebRequest.BuildParam("UserID", userId.ToString()
                                                                  , "Kind", kind.ToString()
                                                                  , "ClearGold", clearGold.ToString()));
    }

    //联盟运粮查看排名
    public static void UnionTransGetRank(System.Action<JsonData> callback, int stage)
    {
        // stage is sent as its decimal text.
        new WebRequest("UnionYunLiang", "getRank", callback
                        , WebRequest.BuildParam("Stage", stage.ToString()));
    }

    //运粮资质活动达成拿奖
    public static void UnionGetZiZhongReward(System.Action<JsonData> callback, int condition)
    {
        // condition is sent as its decimal text under Condition.
        new WebRequest("UnionYunLiang", "receiveZiZhongReward", callback
                        , WebRequest.BuildParam("Condition", condition.ToString()));
    }

    //清除冷却时间
    public static void UnionTransClearQDCD(System.Action<JsonData> callback)
    {
        new WebRequest("UnionYunLiang", "clearCoolingTime", callback);
    }
    #endregion
    /// <summary>
    /// An empty action string is passed, as with the other single-module calls such as logIn and
    /// pumpingCard; the upload string is sent as given under GameInfoBuff.
    /// </summary>
    public static void UploadGameInfo(string uploadStr, string platform, System.Action<JsonData> callback)
    {
        new WebRequest("SaveGameDataBinary", string.Empty, callback
                       , WebRequest.BuildParam("platform", platform, "GameInfoBuff", uploadStr));
    }

    public static void requestRateReward(System.Action<JsonData> callback)
    {
        // Only the module name rate is given, with an empty action and no parameters.
        new WebRequest("rate", string.Empty, callback);
    }

	/// <summary>
	/// Returns the request; the device values are forwarded as the caller passes them, under the
	/// keys deviceId2 and deviceToken.
	/// </summary>
	public static WebRequest getServerVersion(string platform, string device, string deviceToken, System.Action<JsonData> callback)
    {
        return new WebRequest("VerificationVer", string.Empty, callback
                        , WebRequest.BuildParam("platform", platform
                                                  , "deviceId2", device
                                                  , "deviceToken", deviceToken)
                        );
    }

	public static void killBoss(System.Action<JsonData> callback)
    {
        // Parameterless call in the BossAttack module; PvPKill and CheJun follow the same shape.
        new WebRequest("BossAttack", "bossKill", callback);
    }
	
	
	public static void PvPKill(System.Action<JsonData> callback)
	{
		new WebRequest("BossAttack", "PVPKill", callback);
	}
	
	//安卓撤军
	public static void CheJun(System.Action<JsonData> callback)
    {
        new WebRequest("BossAttack", "abandonChallenge", callback);
    }
	
	//每日任务列表
	public static void GetDailyTask(int type,System.Action<JsonData> callback)
    {
        // type goes under the generic key params.
        new WebRequest("DailyTask", "getTaskList", callback
                        , WebRequest.BuildParam("params", type.ToString()));
    }
	
	//单击头像
	public static void GetPlayerInfo(int userId,System.Action<JsonData> callback)
    {
        // The user ID is sent under Params with a capital P; keys differ in case across methods
        // and are sent exactly as written.
        new WebRequest("userFriends", "getFriendsInfo", callback
						, WebRequest.BuildParam("Params", userId.ToString()));
    }
	
	public static void GetPlayerLoginInfo(string strUid, string lastLoginUsername, 
                                            string lastLoginPassword, 
                                            string strSessionIdAndNickName,
                                            System.Action<JsonData> callbackAction)
    {
		// Gathers login fields from the arguments, GameDataMng and Unity's SystemInfo into one
		// parameter list.
		new WebRequest("logIn", string.Empty, callbackAction
                        , WebRequest.BuildParam("userName", lastLoginUsername
                                                  , "PassWord", lastLoginPassword
											
                                                  , "GameDataVersion", GameDataMng.GameInfo.Version == null ? "0" : GameDataMng.GameInfo.Version
                                                  , "ClientVersion", string.Empty

                                                  , "Uid", strUid
                                                  , "SessionId", strSessionIdAndNickName
                                                  , "Platform", SerializeGameData.getPlatformName()

                                                  , "deviceNumber", SystemInfo.deviceUniqueIdentifier
                                                  , "systemType", SystemInfo.operatingSystem
                                                  )
                        );
	}
			
	//抽武将
	public enum ZhaomuFree
    {
        free,
        nofree,
    }
	/// <summary>
	/// Values 1 to 3 are sent as numbers by ZhaoMuWuJiang, so changing them changes the request.
	/// </summary>
	public enum ZhaomuType
    {
        Shilitiaoyi = 1,
        Bailitiaoyi = 2,
        Wanlitiaoyi = 3,
    };
	
	/// <summary>
	/// Each call asks for one draw, since num is fixed at "1"; for example free with Bailitiaoyi
	/// sends type "2", num "1", free "free".
	/// </summary>
	public static void ZhaoMuWuJiang(ZhaomuFree action, ZhaomuType wujiangType, System.Action<JsonData> callback)
    {
		string freeState = string.Empty;
        // The two checks cover both enum members; a value outside them, reachable only by casting,
        // would leave freeState empty.
        if (action == ZhaomuFree.free)
            freeState = "free";
        if (action == ZhaomuFree.nofree)
            freeState = "nofree";

        new WebRequest("pumpingCard", string.Empty, callback
                        , WebRequest.BuildParam("type", ((int)wujiangType).ToString()
                                                  , "num", 1.ToString()
                                                  , "free", freeState)
                        );
    }

	//每日招募连续招幕
	public static void LianxuZhaomu(int num, string type, System.Action<JsonData> callback)
    {
        // Here type is a caller string rather than the enum, num comes from the caller, and no
        // free parameter is sent.
        new WebRequest("pumpingCard", string.Empty, callback
                        , WebRequest.BuildParam("type", type
                                                  , "num", num.ToString())
                        );
    }


	//获取地区信息
	public static void GetAreaInfo(int curAreaID, System.Action<JsonData> callback)
    {
        // The area ID goes under CityIndex.
        new WebRequest("userItem", "getTrapCount", callback
                        , WebRequest.BuildParam("CityIndex", curAreaID.ToString()));
    }

	//领取奖励
	public static void GetReward(int iTaskID, System.Action<JsonData> callback)
    {
        // The task ID goes under params.
        new WebRequest("award", "getTaskAward", callback
                        , WebRequest.BuildParam("params", iTaskID.ToString()));
    }


	//每日签到
	public static void DailyLogin(System.Action<JsonData> callback)
    {
        // Parameterless; MeiRiQianDao further down uses a different module and action.
        new WebRequest("Activity", "dailyLogin", callback);
    }

	public static void KuaFuResponse(System.Action<JsonData> callback)
    {
        // Sends the same module and action as OverServerGetCurInfo near the end of the class.
        new WebRequest("PointRank", "getMyPoint", callback);
    }

	public static void OverServerDescr(System.Action<JsonData> callback)
    {
        new WebRequest("PointRank", "getPic", callback);
    }


	//每日特惠领奖
	public static void GetDailyAward(System.Action<JsonData> callback)
    {
        // BuildParam receives an empty name and an empty value rather than being left out; several
        // award and rank calls use this same pair.
        new WebRequest("award", "getBossDayAward", callback, WebRequest.BuildParam(string.Empty, string.Empty));
    }

	//讨伐
	public static void TaoFaInfo(int palyerInfoID, string grabTarget, string strpartID, System.Action<JsonData> callback)
    {
		// The player ID, grab target and part ID are sent as given; strpartID is already a string,
		// so the caller formats it.
		new WebRequest("userFighting", string.Empty, callback
                        , WebRequest.BuildParam("UserID", palyerInfoID.ToString()
                                                  , "GrabTarget", grabTarget
                                                  , "ID", strpartID));
    }
	
	//领地宝箱
	public static void getAreaReward(int curAreaID, System.Action<JsonData> callback)
    {
        // The area ID goes under AreaId.
        new WebRequest("award", "getAreaAward", callback
                        , WebRequest.BuildParam("AreaId", curAreaID.ToString()));
    }

    //使用道具
    public static void ItemShiyongBtn(int itemInfoID, int Itemnum, System.Action<JsonData> callback)
    {
        // UserID is read from GameDataMng.UserInfo.ID at call time, so the item is used for the
        // current player; player is always "user".
        new WebRequest("userItem", "useItem", callback
                        , WebRequest.BuildParam("ID", itemInfoID.ToString()
                                                  , "Num", Itemnum.ToString()
                                                  , "player", "user"
                                                  , "UserID", GameDataMng.UserInfo.ID.ToString()));
    }

	//挑战boss
	public static void ZhaohuanTiaozhanRequest(int treasureInfoTID, System.Action<JsonData> callback)
    {
        // param_1 is fixed to SynTreasure; only the treasure ID varies.
        new WebRequest("userTreasure", "_userTreasure", callback
                        , WebRequest.BuildParam("param_1", "SynTreasure"
                                                  , "treasureId", treasureInfoTID.ToString()));
    }

	//武将布阵
	public static void NewGroupConfirm(string stryiDaChengBingFaIds, string msg,System.Action<JsonData> callback)
    {
        // The cards string arrives in msg and is sent under cards; the caller builds both strings.
        new WebRequest("userChooseCards", string.Empty, callback
                        , WebRequest.BuildParam("cards", msg
                                                  , "yiDaChengBingFaId", stryiDaChengBingFaIds));
    }


	//充值请求
	public static void RequestOrder(string strproductId,System.Action<JsonData> callback)
    {
		// The product ID is sent as given; the reply goes straight to callback.
		new WebRequest("RecordOrder", string.Empty, callback
                        , WebRequest.BuildParam("productId", strproductId));
	}


	//充值完成--苹果
	public static void ChargeSuccessfulInfo(string orderId, System.Action<JsonData> callback)
    {
        // receipt is always empty and Type always "PC"; only orderId comes from the caller.
        new WebRequest("AppStore", string.Empty, callback
                        , WebRequest.BuildParam("orderId", orderId, "receipt", string.Empty, "Type", "PC"));
    }

	//购买道具
	public static void BuyItem(int itemId, int count, System.Action<JsonData> callback)
    {
        // BuyLibao routes here with a count of 1.
        new WebRequest("userItem", "shopBuyItem", callback
                        , WebRequest.BuildParam("ID", itemId.ToString()
                                                  , "Num", count.ToString()));
    }


	//购买礼包
	public static void BuyLibao(int libaoId, System.Action<JsonData> callback)
    {
        // Delegates to BuyItem, so a gift pack is bought through shopBuyItem with Num "1".
        BuyItem(libaoId, 1, callback);
    }

	//购买礼包确认
	public static void BuyLibaoConfirm(int itemInfoID, int userInfoID, System.Action<JsonData> callback, int num = 1)
    {
        // Same request shape as ItemShiyongBtn, but the user ID comes from the caller and num
        // defaults to 1.
        new WebRequest("userItem", "useItem", callback
                        , WebRequest.BuildParam("ID", itemInfoID.ToString()
                                                  , "Num", num.ToString()
                                                  , "player", "user"
                                                  , "UserID", userInfoID.ToString()));
    }
	
	//每日英雄榜
	public static void DailyRank(System.Action<JsonData> callback)
    {
        // Sends the same request as DailyChallengeRank and BossDailyRank.
        new WebRequest("BossSeasonRank", "BossEveryDayRank", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty));
    }
	//每日英雄榜
	public static void DailyRank_PVP(System.Action<JsonData> callback)
	{
		// PvP counterpart of DailyRank with its own module and action, and the same empty pair.
		new WebRequest("PVPSeasonRank", "PVPEveryDayRank", callback
		     , WebRequest.BuildParam(string.Empty, string.Empty));
	}

	//查询英雄榜某页单数据
	public static void ApplyBossRankInfo(int index, int rankIndex, int bossGroup, System.Action<JsonData> callback)
    {
        // The zero-based index is shifted by one, so index 0 sends PageID "1" and index 4 sends
        // "5"; bossGroup goes under an empty name and no action is given.
        new WebRequest("BossSeasonRank", string.Empty, callback
                        , WebRequest.BuildParam("BtnID", rankIndex.ToString()
                                                  , "PageID", (index + 1).ToString()
                                                  , string.Empty, bossGroup.ToString()));
    }

	//阵型确认
	public static void ZhenxingEditorConfirm(string strYiDaChengBingFaIds, string strArrayString, System.Action<JsonData> callback)
    {
        // The formation array string goes under JiuGongGe_Index; both strings are built by the
        // caller.
        new WebRequest("userChooseCards", "replaceCardsFormation", callback
                        , WebRequest.BuildParam("JiuGongGe_Index", strArrayString
                                                  , "yiDaChengBingFaId", strYiDaChengBingFaIds));
    }


	//验证Key
	public static void VerifyCDKey(string inputstring, System.Action<JsonData> callback)
    {
        // The key text is sent exactly as entered, without trimming.
        new WebRequest("VerificationCdk", string.Empty, callback
                        , WebRequest.BuildParam("cdkey", inputstring));
    }
	
	//新手任务界面
	public static void NoviceTaskInfo(System.Action<JsonData> callback)
    {
        // Sends the empty name and value pair rather than no parameters.
        new WebRequest("TaskNovice", "showTaskNovice", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty));
    }

	//留言请求
	public static void GiftRequstMsg(string requestMsg, System.Action<JsonData> callback)
    {
        // requestMsg is sent under isEnter, the same key the message list calls use for their
        // ints.
        new WebRequest("userMessage", "giftMessage", callback
                        , WebRequest.BuildParam("isEnter", requestMsg));
    }

	//留言领取礼物
	public static void GetGiftFromMsg(int msgGiftID, System.Action<JsonData> callback)
    {
        // Identical request to GetCardFromMSG.
        new WebRequest("award", "awardMessageGift", callback
                        , WebRequest.BuildParam("GiftID", msgGiftID.ToString()));
    }


	//留言提交意见或BUG
	public static void LevaveMsgToServer(string paramOption, string paramMethod, string AreaTextInfo, string paramParams, System.Action<JsonData> webCallback)
    {
        // Module and action both come from the caller, so this method can target any module;
        // paramParams goes under an empty name and the text under Message.
        new WebRequest(paramOption, paramMethod, webCallback
                        , WebRequest.BuildParam(string.Empty, paramParams, "Message", AreaTextInfo));
    }
	//训练武将
	public static void XunLianWuJiang(string cardList, bool isDouble, System.Action<JsonData> callback)
    {
        // isDouble becomes "1" for true and "0" for false under type.
        new WebRequest("userStrengthenCard", string.Empty, callback
                        , WebRequest.BuildParam("params", cardList
                                                  , "type", isDouble ? "1" : "0"));
    }
	//邀请
	public static void InviteFriend(System.Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendHelpList", callback);
    }
	/// <summary>
	/// Overload of the method above: passing a user ID switches the action to friendInvite and adds
	/// UserID.
	/// </summary>
	public static void InviteFriend(int UserID, System.Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendInvite", callback
                        , WebRequest.BuildParam("UserID", UserID.ToString()));
    }

	//领取图谱奖励
	public static void GetAwardForCollectCard(int photoInfoID, System.Action btn_afterFinish, System.Action<JsonData> callback)
    {
        // The photo ID is sent under Params; the reply goes to callback.
        new WebRequest("award", "awardIiiustrations", callback
                        , WebRequest.BuildParam("Params", photoInfoID.ToString()));
    }
	
	//挑战玩家
	public static void FightPerson(int PersonID, System.Action<JsonData> callback)
    {
        // The opponent ID is sent under Params.
        new WebRequest("arena", "arenaAttack", callback
                        , WebRequest.BuildParam("Params", PersonID.ToString()));
    }
	
	//觉醒武将
	public static void JueXingCard(string msg, int IsUseLiufundan, System.Action<JsonData> callback)
    {
        // IsUseLiufundan is an int sent as its decimal text under type.
        new WebRequest("userComposeCard", string.Empty, callback
                        , WebRequest.BuildParam("CombinationCards", msg
                                                  , "type", IsUseLiufundan.ToString()));
    }

	/// <summary>
	/// Joins both flags into one type value with a comma; for example 1 and 0 give "1,0".
	/// </summary>
	public static void JueXingCard_1(string msg, int IsUseLiufundan,int usezhuanshengdan ,System.Action<JsonData> callback)
	{
		new WebRequest("userComposeCard", string.Empty, callback
		               , WebRequest.BuildParam("CombinationCards", msg
		                        , "type", IsUseLiufundan.ToString() + "," + usezhuanshengdan.ToString()));
	}

	//崔炼装备
	public static void CuiLianCard(string maincard, string vicecard, System.Action<JsonData> callback)
    {
        // vicecard is sent under type, beside the main card under CombinationCards.
        new WebRequest("userComposeEquip", string.Empty, callback
                        , WebRequest.BuildParam("CombinationCards", maincard
                                                  , "type", vicecard));
    }

	//清酒
	public static void Jingjiu(int friendID, System.Action<JsonData> callback)
    {
        // Sends a single friend ID; YiJianJingJiu uses the same action with type all.
        new WebRequest("userFriends", "toast", callback
                        , WebRequest.BuildParam("friendID", friendID.ToString()));
    }

	//好友列表
	public static WebRequest CreateFriendList(System.Action<JsonData> callback)
    {
        // Returns the request; CreateInviteFriendsList and HaoYouGuanLiPage send the same request
        // but return nothing.
        return new WebRequest("userFriends", "userFriendsList", callback
                        , WebRequest.BuildParam("getFriendsListData", string.Empty));
    }

	//推荐好友
	public static void GetInviteFriendList(System.Action<JsonData> callback)
    {
        // Parameterless.
        new WebRequest("userFriends", "showRecommendFriends", callback);
    }

	//接受好友申请
	public static void AcceptFriendApply(System.Action<JsonData> callback, int playerId)
    {
        // Sends JieShoutype Accept; JuJueFriend sends the same action with Refuse.
        new WebRequest("userFriends", "friendAcceptOrRefuse", callback
                        , WebRequest.BuildParam("friendID", playerId.ToString()
                                                  , "JieShoutype", "Accept"));
    }

	//接受每日任务
	public static void AcceptDailyTaskRequest(int iTaskID, System.Action<JsonData> callback)
    {
        // acceptTask, finishTask and abandonTask all send the task ID under params.
        new WebRequest("DailyTask", "acceptTask", callback
                        , WebRequest.BuildParam("params", iTaskID.ToString()));
    }

	//完成每日任务
	public static void FinishedDailyTask(int iTaskID, System.Action<JsonData> callback)
    {
        new WebRequest("DailyTask", "finishTask", callback
                        , WebRequest.BuildParam("params", iTaskID.ToString()));
    }

	//随机名字
	public static void GetRandomName(System.Action<JsonData> callback)
    {
        // Parameterless.
        new WebRequest("Renamed", "getRandName", callback);
    }

	//排行榜
	public static void GetRankList(string[] methodType, int idx, System.Action<JsonData> callback)
    {
        // The action is picked from the array, e.g. idx 2 uses methodType[2]; an idx outside the
        // array throws before any request is created.
        new WebRequest("RankingList", methodType[idx], callback);
    }

	public static void GetCardFromMSG(int msgGiftID, System.Action<JsonData> callback)
    {
        new WebRequest("award", "awardMessageGift", callback
                        , WebRequest.BuildParam("GiftID", msgGiftID.ToString()));
    }

	public static void JingjiuBuffer(int toastBuffID, System.Action<JsonData> callback)
    {
        // The toast buff ID goes under Params; CanelJingjiuBuff uses the same key with
        // cancelToast.
        new WebRequest("userFriendBuff", "useToast", callback
                        , WebRequest.BuildParam("Params", toastBuffID.ToString()));
    }

	public static void CanelJingjiuBuff(int totastBufferID, System.Action<JsonData> callback)
    {
        new WebRequest("userFriendBuff", "cancelToast", callback
                        , WebRequest.BuildParam("Params", totastBufferID.ToString()));
    }

	public static void DuihuanWujiangUseWuhun(int cardID, System.Action<JsonData> callback)
    {
        // The card ID is sent under an empty name.
        new WebRequest("userItem", "useCardShred", callback
                        , WebRequest.BuildParam(string.Empty, cardID.ToString()));
    }

	//出售武将
	public static void QiansanWujiang(string SendParams, System.Action<JsonData> callback)
    {
        // The selected cards arrive already joined into SendParams.
        new WebRequest("userSellCards", string.Empty, callback
                        , WebRequest.BuildParam("SelectedCards", SendParams));
    }

	//出售装备
	public static void QuShouZhuangBei(string equipsID, System.Action<JsonData> callback)
    {
        // The equipment IDs arrive as one caller-built string.
        new WebRequest("userEquip", "equipSale", callback
                        , WebRequest.BuildParam("SelectedEquips", equipsID));
    }

	public static void UpSkillByExploit(int _talentID, System.Action<JsonData> callback)
    {
        // Sends the same request as ShengJiTalent.
        new WebRequest("userTalent", string.Empty, callback
                        , WebRequest.BuildParam("paramas", _talentID.ToString()));
    }

	public static void ArenaPage(System.Action<JsonData> callback)
    {
        // Params is present but empty, and the action is empty.
        new WebRequest("arena", string.Empty, callback
                        , WebRequest.BuildParam("Params", string.Empty));
    }

	public static void ChallengeBossRank(System.Action<JsonData> callback)
    {
        // params is fixed to "1".
        new WebRequest("arena", "arenaTop", callback
                        , WebRequest.BuildParam("params", "1"));
    }

	public static void DailyChallengeRank(System.Action<JsonData> callback)
    {
        // Same request as DailyRank.
        new WebRequest("BossSeasonRank", "BossEveryDayRank", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty));
    }

	//删除好友
	public static void DeleteFriend(int UserID, System.Action<JsonData> callback)
    {
        // Takes an int user ID; DeleteSelectedOneFriend sends the same action with a string ID.
        new WebRequest("userFriends", "friendDelete", callback
                        , WebRequest.BuildParam("UserID", UserID.ToString()));
    }
	
	//切磋
	public static void Qiecuo(int FriendID, System.Action<JsonData> callback)
    {
        // The friend ID goes under fid.
        new WebRequest("userFriends", "friendNotes", callback
                        , WebRequest.BuildParam("fid", FriendID.ToString()));
    }

	//搜索用户名
	public static void SearchPlayerByName(string name, System.Action<JsonData> callback)
    {
        // The name is sent as typed.
        new WebRequest("userFriends", "friendSearch", callback
                        , WebRequest.BuildParam("friendName", name));
    }

	//注册账号
	public static void RegisterAccount(string Username, string Nickname, string Password, string Email, System.Action<JsonData> callback)
    {
		// platform is fixed to android in all three register methods, whatever device runs the
		// code.
		string platform = "android";
        new WebRequest("newUserRegister", string.Empty, callback
                        , WebRequest.BuildParam("platform", platform, "UserName", Username
                                                  , "NickName", Nickname, "PassWord", Password, "Email", Email)
                        );
    }

    /// <summary>
    /// Sends only the platform, under an empty name.
    /// </summary>
    public static void QucikRegisterGame(System.Action<JsonData> callback)
    {
		string platform = "android";
        new WebRequest("newUserRegister", string.Empty, callback
                        , WebRequest.BuildParam(string.Empty, platform));
    }

    //移动MM注册
    public static void QucikRegisterCmccGame(System.Action<JsonData> callback)
    {
		// Sends empty account fields and adds platformType.
		string platform = "android";
        new WebRequest("newUserRegister", string.Empty, callback
                        , WebRequest.BuildParam("platform", platform, "UserName", string.Empty
                                                  , "NickName", string.Empty, "PassWord", string.Empty, "Email", string.Empty
                                                  , "platformType", "Cmcc"));
    }

	//更改昵称
	public static void ChangeName(string sendStr, System.Action<JsonData> callback)
    {
        // The new nickname is sent unchanged.
        new WebRequest("Renamed", "renamed", callback
                        , WebRequest.BuildParam("Nickname", sendStr));
    }
	//卡技能升级
	public enum TreasureType
	{
		TongQian = 1,
		YuanBao = 2,
	};
	/// <summary>
	/// costType is cast to int, so TongQian sends upgradeType "1" and YuanBao "2".
	/// </summary>
	public static void CardSkillUpgrade(int CardID, TreasureType costType, System.Action<JsonData> callback)
    {
        new WebRequest("cardSkill", "skillUpgrade", callback
                        , WebRequest.BuildParam("cardID", CardID.ToString()
                                                  , "upgradeType", ((int)costType).ToString()));
    }
	//讨伐玩家
	public static void TaofaPlayerList(System.Action<JsonData> callback)
    {
        // GrabType is fixed to pingLuan; NewGuideTaofaPlayerList sends the same key to the Guide
        // module.
        new WebRequest("userFighting", "showFightingUser", callback
                        , WebRequest.BuildParam("GrabType", "pingLuan"));
    }

	//新手指引讨伐
	public static void NewGuideTaofaPlayerList(System.Action<JsonData> callback)
    {
        new WebRequest("Guide", "getFightUser", callback
                        , WebRequest.BuildParam("GrabType", "pingLuan")
                        );
    }

    public static void NoviceAwardDid(System.Action<JsonData> callback)
    {
        // Parameterless.
        new WebRequest("award", "awardNovicePacks", callback);
    }

    public static void NewGuideOpen(GuidePage.GuideType guidType, System.Action<JsonData> callback)
    {
        // The guide type is cast to int, so the enum's numeric value is sent as moduleID.
        new WebRequest("Guide", string.Empty, callback
                        , WebRequest.BuildParam("moduleID", ((int)guidType).ToString())
                        );
    }

	public static void DailyReset()
    {
        // Passes null as callback, so no caller code is attached to this request.
        new WebRequest("dailyreset", string.Empty, null);
    }

	public static void JingJiChangReset()
    {
        // Also passes a null callback, with an empty Params.
        new WebRequest("userMessage", "sendRankMessage", null
                        , WebRequest.BuildParam("Params", string.Empty));
    }

	//每日签到
	public static void MeiRiQianDao(System.Action<JsonData> callback)
    {
        // Uses the award module; DailyLogin above uses Activity.
        new WebRequest("award", "getActivityLoginAward", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty));
    }

	//军功已满
	public static void LianJiBoss(int attackTimes, System.Action<JsonData> callback)
    {
        // attackTimes is sent as its decimal text.
        new WebRequest("BossAttack", "myAttack", callback
                        , WebRequest.BuildParam("AttackTimes", attackTimes.ToString()));
    }

	//聊天更新
	public static WebRequest UpdateLiaoTian(int time, System.Action<JsonData> callback)
    {
        // Returns the request so the caller can keep it; time is sent under Time.
        return new WebRequest("Chat", "getChatData", callback
                        , WebRequest.BuildParam("Time", time.ToString())
                        );
    }

    //联盟聊天更新
    public static WebRequest UpdateUnionLiaoTian(int unionID, int time, System.Action<JsonData> callback)
    {
        // Like UpdateLiaoTian but also sends the union ID the caller passes.
        return new WebRequest("Chat", "getChatUnionData", callback
                        , WebRequest.BuildParam("UnionId", unionID.ToString()
                                                  , "Time", time.ToString())
                        );
    }

	//学习卡技能
	public static void XueXiSkill(int oneCardID, System.Action<JsonData> callback)
    {
        // The card ID goes under cardID.
        new WebRequest("cardSkill", "learnSkill", callback
                        , WebRequest.BuildParam("cardID", oneCardID.ToString()));
    }
	
	//开宝箱
	public static void OpenBaoXiang(int userID, int itemID, int num, System.Action<JsonData> callback)
    {
        // Same useItem shape as ItemShiyongBtn with caller-supplied user ID, item ID and count.
        new WebRequest("userItem", "useItem", callback
						, WebRequest.BuildParam("ID", itemID.ToString()
                                                , "Num", num.ToString()
                                                , "player", "user"
                                                , "UserID", userID.ToString())
						);
    }

    public static void NewGuideZhaoMu(System.Action<JsonData> callback)
    {
        // num is fixed to "10".
        new WebRequest("pumpingCard", "guidePumpingCard", callback
                        , WebRequest.BuildParam("num", "10")
                        );
    }


	public static WebRequest GuideFirstChuangGuan(string param1,string param2,int stageID,System.Action<JsonData> callback)
	{
		// Module and action come from the caller; only the stage index key is fixed by this
		// method, and the request is returned.
		return new WebRequest(param1, param2, callback
		                     , WebRequest.BuildParam("stageIndex", stageID.ToString())
		                     );
	}
	
	//好友等待处理列表
	public static void HaoYouDengDaiList(System.Action<JsonData> callback)
    {
        // Same request as HaoYouWaitingProcessList.
        new WebRequest("userFriends", "friendsWaitingList", callback
                        , WebRequest.BuildParam("getFriendsDynamicData", string.Empty));
    }
	
	//放弃任务
	public static void GiveUpTask(int iTaskID,System.Action<JsonData> callback)
    {
        new WebRequest("DailyTask", "abandonTask", callback
                        , WebRequest.BuildParam("params", iTaskID.ToString()));
    }
	
	//请求战报列表包
	public static void MsgBattleList(int MsgBattle, System.Action<JsonData> callback)
    {
        // The int is sent under isEnter; the battle, player and system message calls differ only
        // in action.
        new WebRequest("userMessage", "battleMessage", callback
                        , WebRequest.BuildParam("isEnter", MsgBattle.ToString()));
    }
	
	//请求玩家列表包
	public static void MsgPlayerList(int MsgPlayer, System.Action<JsonData> callback)
    {
        new WebRequest("userMessage", "playerMessage", callback
                        , WebRequest.BuildParam("isEnter", MsgPlayer.ToString()));
    }
	
	//请求系统消息
	public static void MsgSystemList(int MsgSystem, System.Action<JsonData> callback)
    {
        new WebRequest("userMessage", "systemMessage", callback
                        , WebRequest.BuildParam("isEnter", MsgSystem.ToString()));
    }

	//每日英雄榜
	public static void BossDailyRank(System.Action<JsonData> callback)
    {
        new WebRequest("BossSeasonRank", "BossEveryDayRank", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty));
    }
	
	//战斗记录
	public static void BattleHistory(System.Action<JsonData> callback)
    {
        // Params is present but empty.
        new WebRequest("arena", "getArenaHistory", callback
                        , WebRequest.BuildParam("Params", string.Empty));
    }
	
	//绑定新浪微博
	public static void BindWeiBo(string name, string uid, System.Action<JsonData> callback)
    {
        // name and uid are sent as given.
        new WebRequest("sns", "bindSinaweibo", callback
                        , WebRequest.BuildParam("name", name, "uid", uid));
    }
	
	//取消绑定新浪微博
	public static void UnBindWerBo(System.Action<JsonData> callback)
    {
        new WebRequest("sns", "unbind", callback);
    }


	/// <summary>
	/// Member names are used as action strings by WeiBoReward, so each name must match a server
	/// action exactly; renaming one changes the request.
	/// </summary>
	public enum WeiBoRewardType
    {
        chouka,
        bangdingweibo,
        jinsheng,
        juexing,
        junling,
        shengji,
        tili

    };
	public static void WeiBoReward(WeiBoRewardType type, System.Action<JsonData> callback)
    {
		// type.ToString() gives the member name, e.g. juexing sends action "juexing".
		new WebRequest("sns", type.ToString(), callback);
	}
	//获取脸书的奖励
	public static void FaceBookShare(System.Action<JsonData> callback)
    {
        // Sends the empty name and value pair.
        new WebRequest("Activity", "facebookShare", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty)
                        );
    }

	//使用将军令
	public static void AutoUseXingJunLing(int UserID, int DaojuID, System.Action<JsonData> callback)
    {
        // Builds every parameter from fixed values and GameDataMng.UserInfo.ID; the literal 5 is
        // sent as ID and Num is always "1".
        new WebRequest("userItem", "useItem", callback
                        , WebRequest.BuildParam("ID", 5.ToString()
                                                  , "Num", "1"
                                                  , "player", "user"
                                                  , "UserID", GameDataMng.UserInfo.ID.ToString()));
    }
	//等待处理列表
	public static void HaoYouWaitingProcessList(System.Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendsWaitingList", callback
                        , WebRequest.BuildParam("getFriendsDynamicData", string.Empty));
    }
	
	//聚义擂鼓好友选择
	public static void LeiguFriendChoose(string FriendID, System.Action<JsonData> OnGongjiCallback2)
    {
		// Wraps the callback in a lambda that calls it directly, so a null OnGongjiCallback2 fails
		// only when the lambda is invoked.
		new WebRequest("BossAttack", "friendAttack", msg => OnGongjiCallback2(msg)
                        , WebRequest.BuildParam("chooseFriends", FriendID));
    }

	//升级天赋技能
	public static void ShengJiTalent(int talentID, System.Action<JsonData> callback)
    {
        // The talent ID goes under paramas.
        new WebRequest("userTalent", string.Empty, callback
                        , WebRequest.BuildParam("paramas", talentID.ToString()));
    }

	//公告更新
	public static void OpenGongGaoCon(System.Action<JsonData> callback)
    {
        // Uses the chat action with an empty name and value "0" instead of a Time key.
        new WebRequest("Chat", "getChatData", callback
                        , WebRequest.BuildParam(string.Empty, "0"));
    }

	//绑定邀请码
	public static void BindInviteCode(string inviteCode, System.Action<JsonData> callback)
    {
        // Same request as YaoQingMaSendFor.
        new WebRequest("InviteCode", "inviteCodeBind", callback
                        , WebRequest.BuildParam("inviteCode", inviteCode));
    }

	//道具冷却时间享受
	public static void DaoJuCollingShiYong(System.Action<JsonData> callback)
    {
        // params is fixed to arena.
        new WebRequest("coolingTime", string.Empty, callback
                        , WebRequest.BuildParam("params", "arena"));
    }

	//请求邀请好友
	public static void CreateInviteFriendsList(System.Action<JsonData> callback)
    {
        new WebRequest("userFriends", "userFriendsList", callback
                        , WebRequest.BuildParam("getFriendsListData", string.Empty));
    }

	//好友管理的时候(请求好友列表)
	public static void HaoYouGuanLiPage(System.Action<JsonData> callback)
    {
        new WebRequest("userFriends", "userFriendsList", callback
                        , WebRequest.BuildParam("getFriendsListData", string.Empty));
    }

	//删除好友
	public static void DeleteSelectedOneFriend(string txtSelected, System.Action<JsonData> callback)
    {
        // Takes the user ID as a string, sent unchanged.
        new WebRequest("userFriends", "friendDelete", callback
                        , WebRequest.BuildParam("UserID", txtSelected));
    }

	//一键敬酒
	public static void YiJianJingJiu(string str, System.Action<JsonData> callback)
    {
        // Adds type all; str carries the friend IDs as the caller formatted them.
        new WebRequest("userFriends", "toast", callback
                        , WebRequest.BuildParam("friendID", str, "type", "all"));
    }

	//邀请码发送
	public static void YaoQingMaSendFor(string inputString, System.Action<JsonData> callback)
    {
        new WebRequest("InviteCode", "inviteCodeBind", callback
                        , WebRequest.BuildParam("inviteCode", inputString));
    }

	//请求赠送好友
	public static void GiftToFriend(int FreindID, string GiftSelectedCardList, System.Action<JsonData> callback)
    {
        // The friend ID and a caller-built card list string.
        new WebRequest("userFriends", "present", callback
                        , WebRequest.BuildParam("FriendID", FreindID.ToString()
                                                  , "Cards", GiftSelectedCardList));
    }

	//拒绝邀请
	public static void JuJueFriend(int UserID, System.Action<JsonData> callback)
    {
        new WebRequest("userFriends", "friendAcceptOrRefuse", callback
                        , WebRequest.BuildParam("friendID", UserID.ToString()
                                                  , "JieShoutype", "Refuse"));
    }

	//获取boss日奖励
	public static void HuoDeBossDayAward(System.Action<JsonData> callback)
    {
        // Same request as GetDailyAward.
        new WebRequest("award", "getBossDayAward", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty)
                        );
    }
	
	//获取boss赛季奖励
	public static void GetBossSeasonAward(System.Action<JsonData> callback)
    {
        new WebRequest("award", "getBossSeasonAward", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty)
                        );
    }

	//赛季排名
	public static void GetBossSeasonList(System.Action<JsonData> callback)
    {
        // Same module, action and parameters as GetBossSeasonAward.
        new WebRequest("award", "getBossSeasonAward", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty)
                        );
    }

	//每日昨日排名
	public static void DailyPaiMing(System.Action<JsonData> callback)
    {
        // No parameters, unlike the daily rank calls that send an empty pair.
        new WebRequest("BossSeasonRank", "BossYesterdayRank", callback);
    }

	//版本更新链接
	public static void GetRevisionUrl(int clientVer, System.Action<JsonData> callback)
    {
        // clientVer is sent as decimal text.
        new WebRequest("logIn", "getRevisionUrl", callback
                        , WebRequest.BuildParam("clientVer", clientVer.ToString()));
    }
	//副本数据检查

	public static void CheckTower(int towerID, System.Action<JsonData> callback)
    {
        new WebRequest("BossMap", "checkTower", callback
                        , WebRequest.BuildParam("tower id", towerID.ToString()));
    }

    public static void GetRewardState(System.Action<JsonData> callback,string needDuiHuanConfig = "0")
    {
        // needDuiHuanConfig defaults to "0" and is sent under an empty name.
        new WebRequest("TaskNovice", "showRewardState", callback
                        , WebRequest.BuildParam(string.Empty, needDuiHuanConfig));
    }

	//领奖界面数据

	public static void GetLingJiangData(System.Action<JsonData> callback)
    {
        new WebRequest("TaskNovice", "showJiangli", callback
                        , WebRequest.BuildParam(string.Empty, string.Empty));
    }

	public static void AwardJiangli(int level, System.Action<JsonData> callback)
    {
        new WebRequest("TaskNovice", "awardJiangli", callback
                        , WebRequest.BuildParam("level", level.ToString()));
    }

	public static void GetMizhaoData(System.Action<JsonData> callback)
    {
        new WebRequest("TaskNovice", "showMizhao", callback);
    }

	public static void AwardMizhao(int level, string type, System.Action<JsonData> callback)
    {
        // level and type are sent as given.
        new WebRequest("TaskNovice", "awardMizhao", callback
                        , WebRequest.BuildParam("level", level.ToString()
                                                  , "type", type));
    }

	public static void GetQiandaoData(System.Action<JsonData> callback)
    {
        new WebRequest("TaskNovice", "showQiandao", callback);
    }

	public static void AwardQiandao(int stage, int day, System.Action<JsonData> callback)
    {
        // stage and day come from the caller; newAwardQiandao below fixes them.
        new WebRequest("TaskNovice", "awardQiandao", callback
                        , WebRequest.BuildParam("stage", stage.ToString()
                                                  , "day", day.ToString()));
    }
    public static void newAwardQiandao(System.Action<JsonData> callback)
    {
        // Always sends stage "10" and day "20", whatever the caller's state.
        new WebRequest("TaskNovice", "newAwardQiandao", callback
                    , WebRequest.BuildParam("stage", "10"
                                              ,"day","20"));
    }
	public static void GetCaiShenData(System.Action<JsonData> callback)
    {
        new WebRequest("TaskNovice", "showCaishen", callback);
    }

	public static void AwardCaiShen(System.Action<JsonData> callback)
    {
        new WebRequest("TaskNovice", "awardCaishen", callback);
    }

    public static void ActivityIknow(int activityID, System.Action<JsonData> callback)
    {
        new WebRequest("Activity", "activityIknow", callback
                        , WebRequest.BuildParam("activityID", activityID.ToString()));
    }
	//洗炼
	public static void XiLian(System.Action<JsonData> callback,int equipID,int type,int times=1)
    {
        // times defaults to 1; callback comes first in this signature.
        new WebRequest("userEquip", "equipXilian", callback
                        , WebRequest.BuildParam("EquipID", equipID.ToString()
                                                  , "Type", type.ToString()
                                                  , "Times", times.ToString()));
    }
	
	//洗炼Comfirm
	public static void XiLianConfirm(int equipId, int confirm, System.Action<JsonData> callback)
    {
        // confirm is an int sent as its text.
        new WebRequest("userEquip", "equipXilianConfirm", callback
                        , WebRequest.BuildParam("EquipID", equipId.ToString()
                                                  , "Confirm", confirm.ToString()));
    }
	
	public static void JieYuan(int cardId,int isUseYXT,System.Action<JsonData> callback)
    {
        // isUseYXT is an int flag sent as its text.
        new WebRequest("userCard", "JieYuan", callback
                        , WebRequest.BuildParam("CardID", cardId.ToString()
                                                  , "IsUseYXT", isUseYXT.ToString()));
    }
	
	public static void RequestTempleShopGoods(System.Action<JsonData> callback)
    {
        new WebRequest("TempleShop", "getGoods", callback);
    }
	
	public static void RequestPurchaseTempleGoods(int goodsId,System.Action<JsonData> callback)
    {
        // goodsId is sent under ItemIdx.
        new WebRequest("TempleShop", "Purchase", callback
                        , WebRequest.BuildParam("ItemIdx", goodsId.ToString()));
    }


	//龙凤宝护
	/***领取龙凤宝护守护奖励*/
	public static void BaoHu_ShouHu(System.Action<JsonData> callback)
    {
        new WebRequest("ProtectAct", "WoLongQianDao", callback);
    }

	/***某个龙宝护攻击行为*/
	public static void BaoHu_GongJi(System.Action<JsonData> callback)
    {
        new WebRequest("ProtectAct", "WoLongAttack", callback);
    }

	/***拿龙宝护守护奖励*/
	public static void BaoHu_LingJiang(System.Action<JsonData> callback)
    {
        new WebRequest("ProtectAct", "WoLongLingQuReward", callback);
    }
	//龙凤宝护

	/***
	 *熔炉重生接口
	 **/
	public static void LianHuaWuJiang(int cardId, System.Action<JsonData> callback)
    {
        // The card ID goes under userCard_id.
        new WebRequest("Furnace", "card", callback
                        , WebRequest.BuildParam("userCard_id", cardId.ToString()));
    }
	/***
	 *熔炉锻造接口
	 **/
	public static void LianHuaEquip(int equipId, System.Action<JsonData> callback)
    {
        // Reuses the key userCard_id for the equipment ID; only the action differs from
        // LianHuaWuJiang.
        new WebRequest("Furnace", "equip", callback
                        , WebRequest.BuildParam("userCard_id", equipId.ToString()));
    }
	/***
	 *获取商店的物品信息
	 **/

	public static void GetMysticalShopGoods(System.Action<JsonData> callback)
    {
        new WebRequest("MysticalShop", "getGoods", callback);
    }
	/***
	 *刷新商店
	 **/
	
	public static void RefleshMysticalShopGoods(System.Action<JsonData> callback)
    {
        new WebRequest("MysticalShop", "refreshGoods", callback);
    }
	/***
	 *购买商店宝物
	 **/
	public static void BuyMysticalShopGood(int goodId, System.Action<JsonData> callback)
    {
        new WebRequest("MysticalShop", "buyGood", callback
                        , WebRequest.BuildParam("good_id", goodId.ToString()));
    }


	public static void GiftGeneral(int itemID, int cardID, System.Action<JsonData> callback)
	{
		new WebRequest("userCard", "sendGift", callback
		               , WebRequest.BuildParam("itemID", itemID.ToString()
		                            , "cardID", cardID.ToString()));
	}

	public static void cardLock(int cardID, int lockState, System.Action<JsonData> callback)
	{
		// lockState is sent as given; equipLock sends the same keys to userEquip.
		new WebRequest("userCard", "cardLock", callback
		               , WebRequest.BuildParam("cardID", cardID.ToString()
					, "lockState", lockState.ToString()));
	}
	
	public static void equipLock(int cardID, int lockState, System.Action<JsonData> callback)
	{
		new WebRequest("userEquip", "equipLock", callback
		               , WebRequest.BuildParam("cardID", cardID.ToString()
					, "lockState", lockState.ToString()));
	}
	
	//获取VIP礼包接口
	public static void awardVipGift(System.Action<JsonData> callback)
	{
		new WebRequest("TaskNovice", "awardVipGift", callback);
	}

	#region 天下第一boss
	//获得天下第一boss当前情况（boss血量，本次战役开始时间，组队情况）
	public static void BigBossGetSessionInfo(System.Action<JsonData> callback)
    {
        // In this region BigBossGetAttackInfo and BigBossGetLastRank return their requests, and
        // the rest return nothing.
        new WebRequest("WorldBoss", "WorldBossPanal", callback);
    }
	
	//获得天下第一boss全体成员攻击情况（攻击boss情况）
	
	public static WebRequest BigBossGetAttackInfo(System.Action<JsonData> callback)
    {
        return new WebRequest("WorldBoss", "WorldBossInfo", callback);
    }
	
	public static WebRequest BigBossGetLastRank(System.Action<JsonData> callback)
    {
        return new WebRequest("WorldBoss", "LastRank", callback);
    }
	
	//攻击天下boss
	public static void BigBossAttack(System.Action<JsonData> callback,int cost,int type)
    {
        // cost and type are sent as decimal text; the ActionWorldBoss calls below use the same
        // keys.
        new WebRequest("WorldBoss", "BossAttack", callback
                        , WebRequest.BuildParam("Cost", cost.ToString()
                                                  , "Type", type.ToString()));
    }
	
	//对天下boss鼓舞
	public static void BigBossBuff(System.Action<JsonData> callback,int cnt)
    {
        // cnt is sent under Times.
        new WebRequest("WorldBoss", "BossBuff", callback
                        , WebRequest.BuildParam("Times", cnt.ToString()));
    }
	
	//领取排名奖励
	public static void BigBossGetReward(System.Action<JsonData> callback)
    {
        new WebRequest("WorldBoss", "PointRank", callback);
    }
	
	//查看排名
	public static void BigBossGetRank(System.Action<JsonData> callback)
    {
		new WebRequest("WorldBoss", "PointRankNow", callback);
	}
	#endregion
	
	
	#region 联盟专属boss
	//召唤联盟专属boss
	public static void UnionBossCall(System.Action<JsonData> callback,int hunshitype,int zhaohuantype)
    {
        new WebRequest("UnionBoss", "CallBoss", callback
                        , WebRequest.BuildParam("HunShiType", hunshitype.ToString()
                                                  , "ZhaoHuanType", zhaohuantype.ToString()));
    }
	//判断是否已经召唤过联盟专属boss
	public static void UnionBossHasCall(System.Action<JsonData> callback,int unionid)
    {
        new WebRequest("UnionBoss", "UnionBossPanal", callback
                        , WebRequest.BuildParam("HunShiType", unionid.ToString()));
    }
	//获得联盟专属boss本次战斗情况(该boss的总血量)
	public static void UnionBossGetInfo(System.Action<JsonData> callback, int section)
    {
        // section is sent as given.
        new WebRequest("UnionBoss", "UnionBossAttackInfo", callback
                        , WebRequest.BuildParam("Section", section.ToString()));
    }
	//攻击联盟boss
	public static void UnionBossAttack(System.Action<JsonData> callback, int cost, int type, int unionid)
    {
        // Unlike BigBossAttack, also sends the union ID.
        new WebRequest("UnionBoss", "BossAttack", callback
                        , WebRequest.BuildParam("Cost", cost.ToString()
                                                  , "Type", type.ToString()
                                                  , "UnionId", unionid.ToString()));
    }
	//当前联盟在该boss下攻击情况(占比扇形图)
	public static WebRequest UnionBossGetAttackInfo(System.Action<JsonData> callback, int unionid)
    {
        // Returns the request so the caller can keep it.
        return new WebRequest("UnionBoss", "UnionBossInfo", callback
                        , WebRequest.BuildParam("UnionId", unionid.ToString()));
    }
	//向服务器端提示此次战斗已经开始
	public static void UnionBossBeforeTimeWar(System.Action<JsonData> callback)
    {
        // No parameters.
        new WebRequest("UnionBoss", "StartWar", callback);
    }

	#endregion

	#region 直面惨淡的世界
	public static WebRequest VisualBossGetAttackInfo(System.Action<JsonData> callback)
    {
        // This region repeats the world boss calls against the ActionWorldBoss module, with the
        // same action names.
        return new WebRequest("ActionWorldBoss", "WorldBossInfo", callback);
    }

	public static void VisuallBossGetSessionInfo(System.Action<JsonData> callback)
    {
		new WebRequest("ActionWorldBoss", "WorldBossPanal", callback);
	}

	public static void ViusalBossAttack(System.Action<JsonData> callback, int cost, int type)
    {
        new WebRequest("ActionWorldBoss", "BossAttack", callback
                        , WebRequest.BuildParam("Cost", cost.ToString()
                                                  , "Type", type.ToString()));
    }

	public static void VisualBossBuff(System.Action<JsonData> callback, int cnt)
    {
        new WebRequest("ActionWorldBoss", "BossBuff", callback
                        , WebRequest.BuildParam("Times", cnt.ToString()));
    }

	public static WebRequest VisualBossGetLastRank(System.Action<JsonData> callback)
    {
		return new WebRequest("ActionWorldBoss", "LastRank", callback);
	}

	public static void VisualBossGetReward(System.Action<JsonData> callback)
    {
		new WebRequest("ActionWorldBoss", "PointRank", callback);
	}
	
	public static void VisualBossGetRank(System.Action<JsonData> callback)
    {
		new WebRequest("ActionWorldBoss", "PointRankNow", callback);
	}

	public static void VisualBossGetPower(System.Action<JsonData> callback)
    {
        // Only this region sends getActionNum.
        new WebRequest("ActionWorldBoss", "getActionNum", callback);
    }
	#endregion

	#region 无间道
	//武魂升级
	public static void WuHunLevelUp(System.Action<JsonData> callback, int expvalue)
    {
        // expvalue is sent under ExpValue.
        new WebRequest("userTalent", "peakLevelUp", callback
                        , WebRequest.BuildParam("ExpValue", expvalue.ToString()));
    }
	//武魂技能升级
	public static void WuHunSkillUp(System.Action<JsonData> callback, int skillid)
    {
        new WebRequest("userTalent", "peakSkillLevelUp", callback
                        , WebRequest.BuildParam("SkillId", skillid.ToString()));
    }
	//励练
	public static void LiLian(System.Action<JsonData> callback, int cardId, int itemUsed)
    {
        // itemUsed is an int sent as its text.
        new WebRequest("userCard", "LiLian", callback
                        , WebRequest.BuildParam("CardID", cardId.ToString()
                                                  , "ItemUsed", itemUsed.ToString()));
    }
	#endregion

	
	public static void OverServerGetCurInfo(System.Action<JsonData> callback)
    {
        // Same request as KuaFuResponse.
        new WebRequest("PointRank", "getMyPoint", callback);
    }

	public static void OverServerGetRank(System.Action<JsonData> callback, int section)
    {
        // section goes under Section.
        new WebRequest("PointRank", "getPoinRank", callback
                        , WebRequest.BuildParam("Section", section.ToString()));
    }

	public static void OverServerGetReward(System.Action<JsonData> callback, int point)
    {
        // point goes under Point.
        new WebRequest("PointRank", "ExChangeReword", callback
                        , WebRequest.BuildParam("Point", point.ToString()));
    }

}
