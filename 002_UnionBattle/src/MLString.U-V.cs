public partial class MLString
{
	/// <summary>
	/// Each property in this part of MLString is a static, read-only wrapper. Its getter passes one
	/// string literal to edStr.Inst.GetStr and returns the result as it comes back, with no field,
	/// cache, fallback or formatting step in between. The literal matches the property name
	/// character for character. If one is renamed without the other, the property asks for a
	/// different entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Limit
	{
		get
		{
			// Nothing here stores the result, so the lookup runs on every read. Two reads of
			// UnionTemple_Limit at different times each go through edStr.Inst again. A caller that
			// keeps the returned string holds only what GetStr gave back at that moment.
			return edStr.Inst.GetStr("UnionTemple_Limit");
		}
	}

	/// <summary>
	/// The 2 is part of the literal, so this key is looked up on its own. It is not built from or
	/// checked against UnionTemple_Limit above.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Limit2
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_Limit2");
		}
	}

	/// <summary>
	/// All properties in this file carry the same attribute arguments: LanguageType.All, an empty
	/// Example, an empty Note and Inline set to false. An entry added by copying this pattern gets
	/// the same four values unless they are edited.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Middle
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_Middle");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Need
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_Need");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Small
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_Small");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_Tip");
		}
	}

	/// <summary>
	/// The getter returns the entry's text unchanged. Any numbers or names shown next to it are
	/// combined by the caller, not here.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_TotalGet
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_TotalGet");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_VIPLimit
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_VIPLimit");
		}
	}

	/// <summary>
	/// Keys with the UnionTrans_ prefix are spelled differently from those with the UnionTransport_
	/// prefix further down. The two prefixes are separate literals, so an entry under one prefix is
	/// never reached through a property with the other.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTrans_BuffTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionTrans_BuffTip");
		}
	}

	/// <summary>
	/// UnionTrans_ClearCD_LackYuanBao, UnionTrans_JiaSu_LackYuanBao and
	/// UnionTrans_YaYun_LackYuanBao end the same way but are three independent keys. No part of the
	/// name is shared or computed, so each must exist under its full literal.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTrans_ClearCD_LackYuanBao
	{
		get
		{
			return edStr.Inst.GetStr("UnionTrans_ClearCD_LackYuanBao");
		}
	}

	/// <summary>
	/// The literal keeps the mixed case ClearQDCd exactly as the property name has it. A key typed
	/// with other casing would be a different literal passed to GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTrans_ClearQDCd
	{
		get
		{
			return edStr.Inst.GetStr("UnionTrans_ClearQDCd");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTrans_JiaSu_LackYuanBao
	{
		get
		{
			return edStr.Inst.GetStr("UnionTrans_JiaSu_LackYuanBao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTrans_LackOfYinLiang
	{
		get
		{
			return edStr.Inst.GetStr("UnionTrans_LackOfYinLiang");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTrans_YaYun_LackYuanBao
	{
		get
		{
			return edStr.Inst.GetStr("UnionTrans_YaYun_LackYuanBao");
		}
	}

	/// <summary>
	/// UnionTransport with no suffix is a key of its own. It is not a prefix that the getter
	/// combines with anything, so it is separate from every UnionTransport_ entry below it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_BattleCD
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_BattleCD");
		}
	}

	/// <summary>
	/// UnionTransport_BattleCDFormat comes back exactly as GetStr returns it. If the text holds
	/// placeholders, they are filled by whoever passes it to a formatting call, since this getter
	/// supplies no arguments.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_BattleCDFormat
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_BattleCDFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Diff
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Diff");
		}
	}

	/// <summary>
	/// Like the BattleCD entry, this getter does no formatting. The caller passes the returned
	/// string and its values to whatever formatting it uses.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_DoubleFormat
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_DoubleFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_DuiHuanExhaust
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_DuiHuanExhaust");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Enemy
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Enemy");
		}
	}

	/// <summary>
	/// UnionTransport_ExhaustYL and UnionTrans_LackOfYinLiang are under different prefixes with
	/// different literals. The shared YL and YinLiang parts give no link between them in this code.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ExhaustYL
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ExhaustYL");
		}
	}

	/// <summary>
	/// UnionTransport_FuChou_TimeExhaust and UnionTransport_QiangDuo_TimeExhaust further down share
	/// a suffix. Each passes its own full literal, so changing one entry's text leaves the other
	/// untouched.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_FuChou_TimeExhaust
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_FuChou_TimeExhaust");
		}
	}

	/// <summary>
	/// UnionTransport_GeRenZiZhong and UnionTransport_JunTuanZiZhong both sit apart from the
	/// UnionTransport_ZiZhong_ family near the end of the file. No underscore separates ZiZhong in
	/// these two names, so they are distinct keys from ZiZhong_Individual and ZiZhong_Common.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_GeRenZiZhong
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_GeRenZiZhong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Help
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Help");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_JunTuanZiZhong
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_JunTuanZiZhong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_KeDuiHuan
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_KeDuiHuan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_LackOfVip
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_LackOfVip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_LackOfZiZhong
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_LackOfZiZhong");
		}
	}

	/// <summary>
	/// UnionTransport_LessCountFC, UnionTransport_LessCountQD and UnionTransport_LessCountYL differ
	/// only in their last two letters. A caller choosing one by those letters has to reference the
	/// matching property, because no key is assembled from parts here.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_LessCountFC
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_LessCountFC");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_LessCountQD
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_LessCountQD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_LessCountYL
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_LessCountYL");
		}
	}

	/// <summary>
	/// The key is spelled exactly as the property name, LingJinag. Any edit to the spelling must be
	/// made to both the name and the literal together, or the getter will request an entry under
	/// the new spelling only.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_LingJinag
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_LingJinag");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_LingQuShiBai
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_LingQuShiBai");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_MyUnion
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_MyUnion");
		}
	}

	/// <summary>
	/// UnionTransport_QiangDuo_BeGrabbed, UnionTransport_QiangDuo_Exhaust and
	/// UnionTransport_QiangDuo_TimeExhaust form a group only by name. Each getter is independent,
	/// and removing one does not affect the others.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_QiangDuo_BeGrabbed
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_QiangDuo_BeGrabbed");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_QiangDuo_Exhaust
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_QiangDuo_Exhaust");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_QiangDuo_TimeExhaust
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_QiangDuo_TimeExhaust");
		}
	}

	/// <summary>
	/// UnionTransport_Rank_Current, Rank_Primary, Rank_Senior and Rank_Time are separate fixed
	/// keys, not values selected by a rank parameter. Choosing between them is left to the caller.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_Current
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_Current");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_Primary
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_Primary");
		}
	}

	/// <summary>
	/// UnionTransport_Rank_Reward and the numbered UnionTransport_Rank_Reward1, Rank_Reward2 and
	/// Rank_Reward3 are four literals. No indexer builds "Rank_Reward" plus a number. To map a
	/// place of 2 to its text, a caller must itself pick UnionTransport_Rank_Reward2.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_Reward
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_Reward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_Reward1
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_Reward1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_Reward2
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_Reward2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_Reward3
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_Reward3");
		}
	}

	/// <summary>
	/// UnionTransport_Rank_RewardFormat is the fifth Rank_Reward key and is unrelated to the
	/// numbered ones in this code. Like the other Format entries, it is returned without
	/// formatting.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_RewardFormat
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_RewardFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_Senior
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_Senior");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rank_Time
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rank_Time");
		}
	}

	/// <summary>
	/// UnionTransport_RankHelp has no underscore before Help, unlike the UnionTransport_Rank_
	/// entries. It is therefore not one of that group's literals, and UnionTransport_Help above is
	/// yet another key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_RankHelp
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_RankHelp");
		}
	}

	/// <summary>
	/// UnionTransport_Refreshed and UnionTransport_ZiZhong_Refreshed near the end are two keys.
	/// Reading one never reads the other.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Refreshed
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Refreshed");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_Rent
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_Rent");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_SelectUnion
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_SelectUnion");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ShaiXuan
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ShaiXuan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_SpeedConfirm
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_SpeedConfirm");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_VipKaiQi
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_VipKaiQi");
		}
	}

	/// <summary>
	/// UnionTransport_WuGui_ConfirmImmediate, WuGui_ConfirmInArray and WuGui_InArray overlap in
	/// their endings. ConfirmInArray and InArray are still distinct literals, so swapping the
	/// property used returns a different entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_WuGui_ConfirmImmediate
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_WuGui_ConfirmImmediate");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_WuGui_ConfirmInArray
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_WuGui_ConfirmInArray");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_WuGui_InArray
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_WuGui_InArray");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_WuGui_InExecute
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_WuGui_InExecute");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_WuGui_LackGold
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_WuGui_LackGold");
		}
	}

	/// <summary>
	/// UnionTransport_WuGuiKaiQiZhe joins WuGui and KaiQiZhe without an underscore. It does not
	/// follow the UnionTransport_WuGui_ naming of the four entries before it, and its literal must
	/// keep that exact form.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_WuGuiKaiQiZhe
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_WuGuiKaiQiZhe");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_XuanZeLiangChe
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_XuanZeLiangChe");
		}
	}

	/// <summary>
	/// UnionTransport_YaYun is a plain key. The UnionTransport_YaYun_ entries that follow are
	/// separate literals, not suffixes added to it at run time.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_YaYun
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_YaYun");
		}
	}

	/// <summary>
	/// UnionTransport_YaYun_QDReward and UnionTransport_YaYun_Reward are adjacent but separate. The
	/// QD part is only in the literal of the first.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_YaYun_QDReward
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_YaYun_QDReward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_YaYun_Reward
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_YaYun_Reward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_YaYun_ShiJian
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_YaYun_ShiJian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_YaYun_Start
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_YaYun_Start");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_YaYun_ThisWeek
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_YaYun_ThisWeek");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_YaYun_ToTarget
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_YaYun_ToTarget");
		}
	}

	/// <summary>
	/// UnionTransport_ZiZhong heads a group that runs through UnionTransport_ZiZhong_Transported.
	/// Every member names its full key, so adding a member means adding a new property with its own
	/// matching literal.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ZiZhong
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ZiZhong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ZiZhong_Common
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ZiZhong_Common");
		}
	}

	/// <summary>
	/// UnionTransport_ZiZhong_Common and UnionTransport_ZiZhong_CommonNeeded share a prefix. GetStr
	/// receives the whole literal each time, so the shorter key is not reused to build the longer
	/// text.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ZiZhong_CommonNeeded
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ZiZhong_CommonNeeded");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ZiZhong_Get
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ZiZhong_Get");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ZiZhong_Individual
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ZiZhong_Individual");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ZiZhong_Refreshed
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ZiZhong_Refreshed");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ZiZhong_Reward
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ZiZhong_Reward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTransport_ZiZhong_Transported
	{
		get
		{
			return edStr.Inst.GetStr("UnionTransport_ZiZhong_Transported");
		}
	}

	/// <summary>
	/// The UnionUnion_ prefix repeats Union, and the getter passes it that way. Shortening it to
	/// Union_ would request a different key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUnion_NotAbleToGetReward
	{
		get
		{
			return edStr.Inst.GetStr("UnionUnion_NotAbleToGetReward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUnion_NotApply
	{
		get
		{
			return edStr.Inst.GetStr("UnionUnion_NotApply");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUnion_ShowAnalysis
	{
		get
		{
			return edStr.Inst.GetStr("UnionUnion_ShowAnalysis");
		}
	}

	/// <summary>
	/// In UnionUnionBanish_ToTop, Banish follows UnionUnion with no underscore. That keeps it
	/// outside the UnionUnion_ spelling used by the three entries before it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUnionBanish_ToTop
	{
		get
		{
			return edStr.Inst.GetStr("UnionUnionBanish_ToTop");
		}
	}

	/// <summary>
	/// UnionUpgrade is a plain key, separate from UnionUpgrade_Title and the other UnionUpgrade_
	/// entries. UPGRADE_SUCCESS below is spelled in upper case and is unrelated to any of them
	/// here.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUpgrade
	{
		get
		{
			return edStr.Inst.GetStr("UnionUpgrade");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUpgrade_ExpNeeded
	{
		get
		{
			return edStr.Inst.GetStr("UnionUpgrade_ExpNeeded");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUpgrade_LackOfExp
	{
		get
		{
			return edStr.Inst.GetStr("UnionUpgrade_LackOfExp");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUpgrade_Limit
	{
		get
		{
			return edStr.Inst.GetStr("UnionUpgrade_Limit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUpgrade_MaxLevel
	{
		get
		{
			return edStr.Inst.GetStr("UnionUpgrade_MaxLevel");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUpgrade_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionUpgrade_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionUpgrade_Unlock3
	{
		get
		{
			return edStr.Inst.GetStr("UnionUpgrade_Unlock3");
		}
	}

	/// <summary>
	/// The upper-case literals in this file, such as UPGRADE_SUCCESS and the UPGRADE_TALENT_ keys,
	/// are passed with that casing. Keep the property and the literal identical when touching
	/// either.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UPGRADE_SUCCESS
	{
		get
		{
			return edStr.Inst.GetStr("UPGRADE_SUCCESS");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UPGRADE_TALENT_EXPLOIT_NOTENOUGH
	{
		get
		{
			return edStr.Inst.GetStr("UPGRADE_TALENT_EXPLOIT_NOTENOUGH");
		}
	}

	/// <summary>
	/// UPGRADE_TALENT_PLAYERLEVEL_NOTENOUGH, UPGRADE_TALENT_EXPLOIT_NOTENOUGH and
	/// UPGRADE_TALENT_PREREQUISITE_NOTENOUGH are three fixed keys. A caller reporting which
	/// condition failed selects the matching property itself.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UPGRADE_TALENT_PLAYERLEVEL_NOTENOUGH
	{
		get
		{
			return edStr.Inst.GetStr("UPGRADE_TALENT_PLAYERLEVEL_NOTENOUGH");
		}
	}

	/// <summary>
	/// UPGRADE_TALENT_PREREQUISITE_NEED and UPGRADE_TALENT_PREREQUISITE_NOTENOUGH are separate
	/// entries under the same prefix.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UPGRADE_TALENT_PREREQUISITE_NEED
	{
		get
		{
			return edStr.Inst.GetStr("UPGRADE_TALENT_PREREQUISITE_NEED");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UPGRADE_TALENT_PREREQUISITE_NOTENOUGH
	{
		get
		{
			return edStr.Inst.GetStr("UPGRADE_TALENT_PREREQUISITE_NOTENOUGH");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string USE_CHALLENGE_TOOL
	{
		get
		{
			return edStr.Inst.GetStr("USE_CHALLENGE_TOOL");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Use_Hero
	{
		get
		{
			return edStr.Inst.GetStr("Use_Hero");
		}
	}

	/// <summary>
	/// Use_YuanBao and UseYuanbao, a few entries below, differ by an underscore and by the case of
	/// one letter. They are two properties with two keys, so using one in place of the other
	/// returns a different entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Use_YuanBao
	{
		get
		{
			return edStr.Inst.GetStr("Use_YuanBao");
		}
	}

	/// <summary>
	/// UseHunShi and UseSeniorHunShi are separate literals. The Senior variant is not derived from
	/// the plain one.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UseHunShi
	{
		get
		{
			return edStr.Inst.GetStr("UseHunShi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string User_FeedBack
	{
		get
		{
			return edStr.Inst.GetStr("User_FeedBack");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UseSeniorHunShi
	{
		get
		{
			return edStr.Inst.GetStr("UseSeniorHunShi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UseYuanbao
	{
		get
		{
			return edStr.Inst.GetStr("UseYuanbao");
		}
	}

	/// <summary>
	/// The key is the single word Value. Inside MLString, an unqualified reference to Value
	/// resolves to this static property and so triggers a GetStr lookup.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Value
	{
		get
		{
			return edStr.Inst.GetStr("Value");
		}
	}

	/// <summary>
	/// Value_First_Upper is its own key. This getter applies no change of letter case to the Value
	/// entry's text; whatever casing it has comes from the stored entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Value_First_Upper
	{
		get
		{
			return edStr.Inst.GetStr("Value_First_Upper");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VersionUpdateTip
	{
		get
		{
			return edStr.Inst.GetStr("VersionUpdateTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VICECARDSELECT_MAX
	{
		get
		{
			return edStr.Inst.GetStr("VICECARDSELECT_MAX");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_HUIFU_TEXT_1
	{
		get
		{
			return edStr.Inst.GetStr("VIP_HUIFU_TEXT_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_HUIFU_TEXT_2
	{
		get
		{
			return edStr.Inst.GetStr("VIP_HUIFU_TEXT_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_HUIFU_TEXT_3
	{
		get
		{
			return edStr.Inst.GetStr("VIP_HUIFU_TEXT_3");
		}
	}

	/// <summary>
	/// VIP_INFO_LEVEL_0, VIP_INFO_LEVEL_1_9, VIP_INFO_LEVEL_10 and VIP_INFO_LEVEL_TiYan are four
	/// fixed keys, and no level number is parsed here. A level of 5, for example, reaches
	/// VIP_INFO_LEVEL_1_9 only if the caller maps it there.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_INFO_LEVEL_0
	{
		get
		{
			return edStr.Inst.GetStr("VIP_INFO_LEVEL_0");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_INFO_LEVEL_1_9
	{
		get
		{
			return edStr.Inst.GetStr("VIP_INFO_LEVEL_1_9");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_INFO_LEVEL_10
	{
		get
		{
			return edStr.Inst.GetStr("VIP_INFO_LEVEL_10");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_INFO_LEVEL_TiYan
	{
		get
		{
			return edStr.Inst.GetStr("VIP_INFO_LEVEL_TiYan");
		}
	}

	/// <summary>
	/// Vip_level and VIP_LEVELUP below differ in case as well as suffix. Each literal must stay
	/// exactly as written beside its property.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Vip_level
	{
		get
		{
			return edStr.Inst.GetStr("Vip_level");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_LEVELUP
	{
		get
		{
			return edStr.Inst.GetStr("VIP_LEVELUP");
		}
	}

	/// <summary>
	/// VIP_TEQUAN without a number is a separate key from the twelve numbered VIP_TEQUAN_ entries
	/// that follow.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN");
		}
	}

	/// <summary>
	/// The numbered entries are declared in the order 1, 10, 11, 12, 2 through 9. Declaration order
	/// has no effect on lookups, because each getter names its key directly, and VIP_TEQUAN_5 still
	/// returns the entry for that exact literal.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_1
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_10
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_10");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_11
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_11");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_12
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_12");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_2
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_3
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_4
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_4");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_5
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_5");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_6
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_6");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_7
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_7");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_8
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_8");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TEQUAN_9
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TEQUAN_9");
		}
	}

	/// <summary>
	/// VIP_TiYanKa and VIP_INFO_LEVEL_TiYan share the TiYan part only in their names. They are
	/// looked up under different keys.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP_TiYanKa
	{
		get
		{
			return edStr.Inst.GetStr("VIP_TiYanKa");
		}
	}

	/// <summary>
	/// The 10 in VIP10BuyBossTimesOver is part of the literal, not a value supplied at run time.
	/// The key is fetched the same way whatever the caller's state.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIP10BuyBossTimesOver
	{
		get
		{
			return edStr.Inst.GetStr("VIP10BuyBossTimesOver");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIPBuyChallengeTimes
	{
		get
		{
			return edStr.Inst.GetStr("VIPBuyChallengeTimes");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIPDailyWelfare
	{
		get
		{
			return edStr.Inst.GetStr("VIPDailyWelfare");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIPMaxLevelDesc
	{
		get
		{
			return edStr.Inst.GetStr("VIPMaxLevelDesc");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIPPrivilege
	{
		get
		{
			return edStr.Inst.GetStr("VIPPrivilege");
		}
	}

	/// <summary>
	/// VIPPrivilegeDesc is the last entry here and is distinct from VIPPrivilege just above. Like
	/// every getter in this file, it returns GetStr's result for its literal unchanged on each
	/// read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIPPrivilegeDesc
	{
		get
		{
			return edStr.Inst.GetStr("VIPPrivilegeDesc");
		}
	}
}
