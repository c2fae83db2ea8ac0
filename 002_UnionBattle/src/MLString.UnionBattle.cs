/*
 * Provides union boss and union battle text as static, read-only string properties on the partial
 * MLString class. Each property wraps one call to edStr.Inst.GetStr, passing a key literal spelled
 * exactly like the property's own name. As a result, a misspelled property name fails at compile
 * time, while a misspelled key literal would not. The class holds no state: the shared Inst object
 * is fetched on every read, and its result is returned unchanged. Every property has the same
 * MLAttribute arguments, and none depends on another or on any call order.
 */
using UnityEngine;

public partial class MLString
{
	/// <summary>
	/// The attribute arguments are the same on every property in this file: LanguageType.All, an
	/// empty Example, an empty Note and Inline set to false. A new entry copied from a neighbour
	/// gets exactly these values, so an entry that needs different metadata must be changed by
	/// hand.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossHitReward
	{
		// Only a getter is declared, so the property is read-only. Callers cannot assign a
		// replacement string, and different text has to come from the data GetStr reads, not from
		// this class.
		get
		{
			// The key literal repeats the property name character for character. An IDE rename
			// changes the property but leaves this literal alone, so the property would keep
			// reading the old key. Editing only the literal does the reverse, pointing an
			// unchanged name at a different entry.
			return edStr.Inst.GetStr("UnionBossHitReward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossChange
	{
		get
		{
			// edStr.Inst is read again on each access rather than stored in a field, so this class
			// keeps no reference of its own and uses whatever Inst returns at the moment of the
			// call. If Inst were null then, calling GetStr on it would throw a
			// NullReferenceException from inside this getter.
			return edStr.Inst.GetStr("UnionBossChange");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossBack
	{
		get
		{
			return edStr.Inst.GetStr("UnionBossBack");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossHitOut
	{
		get
		{
			return edStr.Inst.GetStr("UnionBossHitOut");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossBattle
	{
		get
		{
			// Each read makes a fresh GetStr call, and nothing in this class caches the returned
			// string. A caller that reads the same property many times in a loop can hold the
			// result in a local variable and skip the repeated lookups.
			return edStr.Inst.GetStr("UnionBossBattle");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBoss_Defeated
	{
		get
		{
			// The underscore in UnionBoss_Defeated is part of the key, although neighbouring
			// entries such as UnionBossDiedTime have none. Keys are passed literally, so a key
			// written without the underscore would name a different entry.
			return edStr.Inst.GetStr("UnionBoss_Defeated");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossDiedTime
	{
		get
		{
			return edStr.Inst.GetStr("UnionBossDiedTime");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossComplete
	{
		get
		{
			return edStr.Inst.GetStr("UnionBossComplete");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossExplain
	{
		get
		{
			return edStr.Inst.GetStr("UnionBossExplain");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossCallTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionBossCallTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossCallName
	{
		get
		{
			// The value from GetStr is returned as is, with no trimming, formatting or placeholder
			// substitution in this getter. If the stored text has format slots, the code that
			// reads this property must fill them.
			return edStr.Inst.GetStr("UnionBossCallName");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossCallSuccess
	{
		get
		{
			return edStr.Inst.GetStr("UnionBossCallSuccess");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBoss_Release
	{
		get
		{
			return edStr.Inst.GetStr("UnionBoss_Release");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBoss_Introduction_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionBoss_Introduction_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Output
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Output");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_MyRank
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_MyRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_MyApplyRank
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_MyApplyRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NotApply
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NotApply");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NotApply2
	{
		get
		{
			// UnionBattle_NotApply2 is a separate key from UnionBattle_NotApply. The trailing
			// digit is just a character of the literal and is not used as an index, and no code
			// here relates the two. The same holds for Settling2, Countdown2 and WIN_LOSE2 further
			// down.
			return edStr.Inst.GetStr("UnionBattle_NotApply2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NotApplied
	{
		get
		{
			// UnionBattle_NotApplied differs from UnionBattle_NotApply only in its ending. If a
			// block is copied and only the property name is edited, both properties would pass the
			// same literal and read the same entry.
			return edStr.Inst.GetStr("UnionBattle_NotApplied");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldLeft
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ShieldLeft");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldOpenLimit
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ShieldOpenLimit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_CanZhan
	{
		get
		{
			// Because these properties are static, callers reach them as
			// MLString.UnionBattle_CanZhan without creating an MLString instance. The name is used
			// as it stands, both as the member name and inside its key literal.
			return edStr.Inst.GetStr("UnionBattle_CanZhan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoCondition
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoCondition");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoPermission
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoPermission");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoLevel
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoLevel");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Prepare_Map
	{
		get
		{
			// UnionBattle_Prepare_Map and UnionBattle_Prepare, further down, share a leading
			// fragment, but GetStr receives the whole literal, not a prefix, so they are two
			// unrelated lookups.
			return edStr.Inst.GetStr("UnionBattle_Prepare_Map");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_UnionName
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_UnionName");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_UnionNum
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_UnionNum");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldDescr
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ShieldDescr");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldDescr_ToTal
	{
		get
		{
			// MLString is partial, so its other parts share this member namespace. A property
			// whose name is already used in another part fails to compile. The compiler does not
			// check for the same key literal under two different property names.
			return edStr.Inst.GetStr("UnionBattle_ShieldDescr_ToTal");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldOpenTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ShieldOpenTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldNotOpened
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ShieldNotOpened");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_JueShengDian
	{
		get
		{
			// Reading order between these properties does not matter. Each getter is independent
			// and touches no field of MLString, so it can be called before or after any other.
			return edStr.Inst.GetStr("UnionBattle_JueShengDian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShengFuShu
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ShengFuShu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_MedalX
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_MedalX");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Fight
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Fight");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_EnemyEmpty
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_EnemyEmpty");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_VP
	{
		get
		{
			// Several keys contain the VP fragment: UnionBattle_VP, UnionBattle_Opponent_VP,
			// UnionBattle_GetVP and UnionBattle_Item_VP. Each getter passes its own distinct
			// literal, so each reads its own entry.
			return edStr.Inst.GetStr("UnionBattle_VP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_EnemyEffect
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_EnemyEffect");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Prepare
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Prepare");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_TotalNum
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_TotalNum");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_TotalMember
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_TotalMember");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_TodayRank
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_TodayRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Review
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Review");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Message
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Message");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Map
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Map");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Matching
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Matching");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Rank_TodayRank
	{
		get
		{
			// UnionBattle_Rank_TodayRank and UnionBattle_TodayRank are distinct properties with
			// distinct keys. Nothing here links them, so the caller chooses which one to read.
			return edStr.Inst.GetStr("UnionBattle_Rank_TodayRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_WanJia
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_WanJia");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShowAnalysis
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ShowAnalysis");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_HasConquered
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_HasConquered");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NotConquered
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NotConquered");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Rank_Empty
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Rank_Empty");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_HasRewarded
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_HasRewarded");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoEnemy
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoEnemy");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_TimeOut
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_TimeOut");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Result
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Result");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Result_Win
	{
		get
		{
			// Win and Lose results are two separate keys, not one key chosen by a flag. A caller
			// showing an outcome must pick between UnionBattle_Result_Win and
			// UnionBattle_Result_Lose itself.
			return edStr.Inst.GetStr("UnionBattle_Result_Win");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Result_Lose
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Result_Lose");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Opponent
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Opponent");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Opponent_VP
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Opponent_VP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Opponent_Streak
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Opponent_Streak");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Opponent_TaoFaLing
	{
		get
		{
			// Opponent entries (Opponent, Opponent_VP, Opponent_Streak, Opponent_TaoFaLing) are
			// fetched one by one. A caller that needs all of them makes four separate GetStr calls
			// through four properties.
			return edStr.Inst.GetStr("UnionBattle_Opponent_TaoFaLing");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_End
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_End");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_TopOne
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward_TopOne");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_Exp
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward_Exp");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_GongXian
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward_GongXian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_Win
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward_Win");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_Lose
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward_Lose");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Reward_TaoFaLing
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Reward_TaoFaLing");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Settling
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Settling");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Settling2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Settling2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_DebuffResisted_Message
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_DebuffResisted_Message");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ViewHistory
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ViewHistory");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_VIPReward
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_VIPReward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Prev
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Prev");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ViewReward
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ViewReward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_RewardTimeout
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_RewardTimeout");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ConqueredUnion
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ConqueredUnion");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_NoBomb
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_NoBomb");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BombInCD
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BombInCD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Bomb
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Bomb");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BuffTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BuffTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBeKick
	{
		get
		{
			// UnionBeKick is the only key in this file that starts with neither UnionBoss nor
			// UnionBattle. It is fetched exactly like its neighbours, since the prefix matters
			// only as part of the literal.
			return edStr.Inst.GetStr("UnionBeKick");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BaoMing
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BaoMing");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetMedal
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetMedal");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_SwitchUnion
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_SwitchUnion");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Help1
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Help1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Help2
	{
		get
		{
			// UnionBattle_Help1 and UnionBattle_Help2 are looked up independently, as are
			// GetHunshi1 and GetHunshi2. Nothing here enumerates such entries by number, so a
			// third one needs its own property and literal.
			return edStr.Inst.GetStr("UnionBattle_Help2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Attack
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Attack");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Countdown
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Countdown");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Countdown2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Countdown2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ZhaDanJiLu
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ZhaDanJiLu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ZhanDouJiLu
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ZhanDouJiLu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_CurrentConquer
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_CurrentConquer");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_CurrentTarget
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_CurrentTarget");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ScoreThreshold
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ScoreThreshold");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ScoreAddPercent
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ScoreAddPercent");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_WinLoseNum
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_WinLoseNum");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ShieldEffect
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ShieldEffect");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Shield
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Shield");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Enemy
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Enemy");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Use
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Use");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_RoundEnd
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_RoundEnd");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Message
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Message");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BombTime
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BombTime");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_DestroyPoint
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_DestroyPoint");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetHunshi1
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetHunshi1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetHunshi2
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetHunshi2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetZiZhong
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetZiZhong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetGongXian
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetGongXian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GetVP
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GetVP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Item_VP
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Item_VP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Item_WIN_LOSE
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Item_WIN_LOSE");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Item_WIN_LOSE2
	{
		get
		{
			// The upper-case WIN_LOSE fragment of the property name is carried into the key
			// unchanged. This matches UnionBattle_Item_WIN_LOSE above, and casing must be copied
			// exactly whenever either name is edited.
			return edStr.Inst.GetStr("UnionBattle_Item_WIN_LOSE2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GroupLower
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GroupLower");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_HateValue
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_HateValue");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_HateEffect
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_HateEffect");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GroupUpper
	{
		get
		{
			// UnionBattle_GroupUpper pairs by name with UnionBattle_GroupLower, yet the two sit
			// apart in the file. A property's position in this class has no effect on its lookup.
			return edStr.Inst.GetStr("UnionBattle_GroupUpper");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_GroupTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_GroupTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Rest
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Rest");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Use
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Use");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Group_Name
	{
		get
		{
			// Buff and debuff text comes in separate name, description and use keys, for example
			// UnionBattle_Buff_Group_Name, UnionBattle_Buff_Group_Desc and
			// UnionBattle_Use_GroupBuff. A caller needing several of these pieces reads several
			// properties.
			return edStr.Inst.GetStr("UnionBattle_Buff_Group_Name");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Name
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Name");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Debuff_Desc
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Debuff_Desc");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Group_Desc
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Group_Desc");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Single_Name
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Single_Name");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Buff_Single_Desc
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Buff_Single_Desc");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Use_SingleBuff
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Use_SingleBuff");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Use_GroupBuff
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Use_GroupBuff");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_BuffAdd
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_BuffAdd");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_CanZhan_Text
	{
		get
		{
			// UnionBattle_CanZhan_Text is a separate key from UnionBattle_CanZhan. The _Text
			// suffix is only part of the literal, so the two properties read two different
			// entries.
			return edStr.Inst.GetStr("UnionBattle_CanZhan_Text");
		}
	}
}
