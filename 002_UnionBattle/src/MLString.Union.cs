public partial class MLString
{
	/// <summary>
	/// Every property in this class follows one pattern: a static, get-only accessor that passes a
	/// fixed key to edStr.Inst.GetStr and returns the result unchanged. MLString stores nothing
	/// itself, so each read repeats the lookup and returns whatever edStr.Inst gives at that
	/// moment. In every entry the key literal equals the property name, so the same text can be
	/// reached through the property or by passing that string to GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossHp
	{
		// No setter is declared, so callers cannot assign the text. A later read can only differ
		// if edStr.Inst.GetStr returns something different for the same key.
		get
		{
			// edStr.Inst is evaluated again on every read, not captured once. It must yield an
			// instance before the first property is read, because a null there makes the GetStr
			// call throw a NullReferenceException at the caller.
			return edStr.Inst.GetStr("UnionBossHp");
		}
	}

	/// <summary>
	/// All entries carry identical MLAttribute arguments: Languages = LanguageType.All and Inline =
	/// false. The attribute therefore marks no entry as limited to a subset of languages or as
	/// different from its neighbours.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossLeftTime
	{
		// The getter adds no trimming, fallback or formatting of its own. Whatever string or null
		// GetStr produces is what the caller receives.
		get
		{
			// The key is a plain string literal, so the compiler does not check it against the
			// property name. A rename on one side only leaves the property reading a different
			// entry with no build error.
			return edStr.Inst.GetStr("UnionBossLeftTime");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBossMember
	{
		get
		{
			// UnionBossMember, UnionInfo_Member, UnionInfo_Member2 and UnionMember_* are all
			// separate keys. Editing the text behind one has no effect on the others.
			return edStr.Inst.GetStr("UnionBossMember");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionChief
	{
		get
		{
			// UnionChief and UnionInfo_Chief are distinct keys, so the two properties can return
			// different text even though both names end in Chief.
			return edStr.Inst.GetStr("UnionChief");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate
	{
		get
		{
			// UnionCreate is only the start of a family of keys (UnionCreate_Already,
			// UnionCreate_Title and others). GetStr always receives the complete literal, and no
			// prefix or suffix is joined to it at run time.
			return edStr.Inst.GetStr("UnionCreate");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Already
	{
		get
		{
			return edStr.Inst.GetStr("UnionCreate_Already");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Descr1
	{
		get
		{
			// UnionCreate_Descr1 and UnionCreate_Descr2 differ only by the trailing digit. A
			// caller that needs both texts must read both properties, since neither getter
			// combines them.
			return edStr.Inst.GetStr("UnionCreate_Descr1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Descr2
	{
		get
		{
			return edStr.Inst.GetStr("UnionCreate_Descr2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Empty
	{
		get
		{
			// UnionCreate_Empty, UnionGongGao_Empty, UnionNotice_Empty and UnionPost_Empty are
			// four independent lookups that share a suffix and nothing else.
			return edStr.Inst.GetStr("UnionCreate_Empty");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Repeat
	{
		get
		{
			return edStr.Inst.GetStr("UnionCreate_Repeat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_SignEditTip1
	{
		get
		{
			// UnionCreate_SignEditTip1 is read as one literal. The trailing 1 is part of the key
			// and not an index passed to GetStr.
			return edStr.Inst.GetStr("UnionCreate_SignEditTip1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_TipText
	{
		get
		{
			return edStr.Inst.GetStr("UnionCreate_TipText");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionCreate_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_YinLiang
	{
		get
		{
			// UnionCreate_YinLiang and UnionCreate_YuanBao are looked up independently. Neither
			// getter inserts any value into the returned string.
			return edStr.Inst.GetStr("UnionCreate_YinLiang");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionCreate_YuanBao
	{
		get
		{
			return edStr.Inst.GetStr("UnionCreate_YuanBao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward
	{
		get
		{
			// UnionDailyReward is a key in its own right and also the prefix of six further keys
			// below. Each entry reaches only its own exact literal.
			return edStr.Inst.GetStr("UnionDailyReward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_Apply
	{
		get
		{
			return edStr.Inst.GetStr("UnionDailyReward_Apply");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_BeKicked
	{
		get
		{
			// The key is passed exactly as written, including case and underscores. A caller
			// cannot reach UnionDailyReward_BeKicked through a differently spelled name.
			return edStr.Inst.GetStr("UnionDailyReward_BeKicked");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_CurLevel
	{
		get
		{
			return edStr.Inst.GetStr("UnionDailyReward_CurLevel");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_HaveGot
	{
		get
		{
			return edStr.Inst.GetStr("UnionDailyReward_HaveGot");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_NextReward
	{
		get
		{
			return edStr.Inst.GetStr("UnionDailyReward_NextReward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDailyReward_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionDailyReward_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDemiss_Tip
	{
		get
		{
			// UnionDemiss_Tip and UnionPost_Demiss contain the same word in different positions,
			// so they are different keys with separate text.
			return edStr.Inst.GetStr("UnionDemiss_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDissolve
	{
		get
		{
			return edStr.Inst.GetStr("UnionDissolve");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDissolve_Admit
	{
		get
		{
			// UnionDissolve_Admit and UnionQuit_Admit share only their suffix. They are resolved
			// separately, so changing one does not affect the other.
			return edStr.Inst.GetStr("UnionDissolve_Admit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDissolve_Failure
	{
		get
		{
			return edStr.Inst.GetStr("UnionDissolve_Failure");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionDissolve_Success
	{
		get
		{
			// UnionDissolve_Success, UnionEdit_Success, UnionQuit_Success and
			// UnionRemission_Success are separate entries. No shared success text is reused across
			// them in this class.
			return edStr.Inst.GetStr("UnionDissolve_Success");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Failure
	{
		get
		{
			return edStr.Inst.GetStr("UnionEdit_Failure");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Notice2
	{
		get
		{
			return edStr.Inst.GetStr("UnionEdit_Notice2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Sign_Tip
	{
		get
		{
			// UnionEdit_Sign_Tip and UnionEdit_Sign2 begin with the same characters but are
			// distinct keys. A lookup on one never returns the other's text.
			return edStr.Inst.GetStr("UnionEdit_Sign_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Sign2
	{
		get
		{
			return edStr.Inst.GetStr("UnionEdit_Sign2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEdit_Success
	{
		get
		{
			return edStr.Inst.GetStr("UnionEdit_Success");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionEmptyTip
	{
		get
		{
			// UnionEmptyTip has no underscore, while UnionFind_EmptyTip has one. They are separate
			// keys, and both spellings must stay exactly as they are to keep reaching their own
			// entries.
			return edStr.Inst.GetStr("UnionEmptyTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind
	{
		get
		{
			return edStr.Inst.GetStr("UnionFind");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind_EmptyTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionFind_EmptyTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind_Failure
	{
		get
		{
			return edStr.Inst.GetStr("UnionFind_Failure");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind_KeyEmpty
	{
		get
		{
			// Like every getter here, this read makes a fresh GetStr call with no caching. Reading
			// the property in a tight loop repeats the lookup each time.
			return edStr.Inst.GetStr("UnionFind_KeyEmpty");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionFind_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionFind_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionGongGao
	{
		get
		{
			// UnionGongGao and UnionNotice are unrelated keys as far as this class goes. Each
			// property reads only its own literal.
			return edStr.Inst.GetStr("UnionGongGao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionGongGao_Edit
	{
		get
		{
			return edStr.Inst.GetStr("UnionGongGao_Edit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionGongGao_Empty
	{
		get
		{
			return edStr.Inst.GetStr("UnionGongGao_Empty");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionHelp_Appoint
	{
		get
		{
			// The UnionHelp_* entries differ only in the part after the underscore. Each still
			// maps to exactly one key.
			return edStr.Inst.GetStr("UnionHelp_Appoint");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionHelp_Mission
	{
		get
		{
			return edStr.Inst.GetStr("UnionHelp_Mission");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionHelp_Rank
	{
		get
		{
			return edStr.Inst.GetStr("UnionHelp_Rank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionHelp_Temple
	{
		get
		{
			return edStr.Inst.GetStr("UnionHelp_Temple");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_AutoTitle
	{
		get
		{
			// UnionInfo_Affairs_AutoTitle holds two underscores. The whole literal, underscores
			// included, is the lookup key.
			return edStr.Inst.GetStr("UnionInfo_Affairs_AutoTitle");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_BaoJi
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Affairs_BaoJi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_Complete
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Affairs_Complete");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_VipLimit
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Affairs_VipLimit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Affairs_ZhuangPan
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Affairs_ZhuangPan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_AffairsUnlocked
	{
		get
		{
			// UnionInfo_AffairsUnlocked has no underscore between Affairs and Unlocked, which
			// makes it a different key from the UnionInfo_Affairs_* entries above.
			return edStr.Inst.GetStr("UnionInfo_AffairsUnlocked");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Chief
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Chief");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Level
	{
		get
		{
			// UnionInfo_Level, UnionInfo_Level2 and UnionInfo_Level3 are three separate keys. A
			// numbered variant is not derived from the base text here.
			return edStr.Inst.GetStr("UnionInfo_Level");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Level2
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Level2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Level3
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Level3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Member
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Member");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Member2
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Member2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_MemberLimit
	{
		get
		{
			// UnionInfo_MemberLimit is separate from UnionInfo_Member and UnionInfo_Member2,
			// despite the shared prefix.
			return edStr.Inst.GetStr("UnionInfo_MemberLimit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionInfo_Name
	{
		get
		{
			return edStr.Inst.GetStr("UnionInfo_Name");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionLevel_BuZu
	{
		get
		{
			// UnionLevel_BuZu and UnionMission_ResetBuZu share the BuZu ending but are looked up
			// separately.
			return edStr.Inst.GetStr("UnionLevel_BuZu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionLiaoTian_Sign
	{
		get
		{
			return edStr.Inst.GetStr("UnionLiaoTian_Sign");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionLiaoTian_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionLiaoTian_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_AreaRank
	{
		get
		{
			return edStr.Inst.GetStr("UnionMember_AreaRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Level
	{
		get
		{
			return edStr.Inst.GetStr("UnionMember_Level");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Offline1
	{
		get
		{
			// UnionMember_Offline1, UnionMember_Offline2 and UnionMember_Offline3 are three fixed
			// keys, not one key with an index. Choosing among them is left to the caller.
			return edStr.Inst.GetStr("UnionMember_Offline1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Offline2
	{
		get
		{
			return edStr.Inst.GetStr("UnionMember_Offline2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Offline3
	{
		get
		{
			return edStr.Inst.GetStr("UnionMember_Offline3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Online
	{
		get
		{
			// UnionMember_Online is independent of the three Offline entries above. Each property
			// returns only its own text.
			return edStr.Inst.GetStr("UnionMember_Online");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Soul
	{
		get
		{
			return edStr.Inst.GetStr("UnionMember_Soul");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Today
	{
		get
		{
			return edStr.Inst.GetStr("UnionMember_Today");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMember_Total
	{
		get
		{
			return edStr.Inst.GetStr("UnionMember_Total");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMemberInfo
	{
		get
		{
			// UnionMemberInfo and UnionMemberList have no underscore after Member, so they sit
			// outside the UnionMember_* keys.
			return edStr.Inst.GetStr("UnionMemberInfo");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMemberList
	{
		get
		{
			return edStr.Inst.GetStr("UnionMemberList");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission
	{
		get
		{
			return edStr.Inst.GetStr("UnionMission");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_Ereward
	{
		get
		{
			// The key is used exactly as spelled, UnionMission_Ereward. The stored entry must
			// carry the same spelling for this lookup to reach it.
			return edStr.Inst.GetStr("UnionMission_Ereward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_Execute
	{
		get
		{
			return edStr.Inst.GetStr("UnionMission_Execute");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_LockLevel
	{
		get
		{
			return edStr.Inst.GetStr("UnionMission_LockLevel");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_Reset
	{
		get
		{
			return edStr.Inst.GetStr("UnionMission_Reset");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_ResetBuZu
	{
		get
		{
			return edStr.Inst.GetStr("UnionMission_ResetBuZu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_ResetTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionMission_ResetTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_TimeOut
	{
		get
		{
			return edStr.Inst.GetStr("UnionMission_TimeOut");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMission_YiJianNeiZheng
	{
		get
		{
			// UnionMission_YiJianNeiZheng is passed as one literal, and the property name mirrors
			// it character for character.
			return edStr.Inst.GetStr("UnionMission_YiJianNeiZheng");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMyAttribute
	{
		get
		{
			return edStr.Inst.GetStr("UnionMyAttribute");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMyMedal
	{
		get
		{
			// UnionMyAttribute, UnionMyMedal and UnionMyPost are three unrelated keys that share
			// only their prefix.
			return edStr.Inst.GetStr("UnionMyMedal");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionMyPost
	{
		get
		{
			return edStr.Inst.GetStr("UnionMyPost");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionNotice
	{
		get
		{
			return edStr.Inst.GetStr("UnionNotice");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionNotice_Empty
	{
		get
		{
			return edStr.Inst.GetStr("UnionNotice_Empty");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionNotice_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionNotice_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionOpen
	{
		get
		{
			return edStr.Inst.GetStr("UnionOpen");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Appointed
	{
		get
		{
			// The UnionPost_* entries all start with the literal UnionPost_, yet each is looked up
			// as a complete key. No prefix is stripped or added.
			return edStr.Inst.GetStr("UnionPost_Appointed");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Change
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost_Change");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Demiss
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost_Demiss");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Effect
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost_Effect");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Empty
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost_Empty");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Fire
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost_Fire");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Limited
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost_Limited");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Locked
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost_Locked");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_LockedLevel
	{
		get
		{
			// UnionPost_LockedLevel and UnionPost_Locked are distinct keys, even though one name
			// contains the other.
			return edStr.Inst.GetStr("UnionPost_LockedLevel");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPost_Selected
	{
		get
		{
			return edStr.Inst.GetStr("UnionPost_Selected");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPrice_GongXian
	{
		get
		{
			// UnionPrice_GongXian and UnionShop_CurGongXian are separate entries that share only
			// their ending.
			return edStr.Inst.GetStr("UnionPrice_GongXian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionPrice_JinPai
	{
		get
		{
			return edStr.Inst.GetStr("UnionPrice_JinPai");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionQuit
	{
		get
		{
			return edStr.Inst.GetStr("UnionQuit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionQuit_Admit
	{
		get
		{
			// UnionQuit_Admit has an underscore, while UnionQuitCD below has none. The two are
			// independent keys.
			return edStr.Inst.GetStr("UnionQuit_Admit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionQuit_Success
	{
		get
		{
			return edStr.Inst.GetStr("UnionQuit_Success");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionQuitCD
	{
		get
		{
			// UnionQuitCD is read without an underscore before CD. That exact form is the key.
			return edStr.Inst.GetStr("UnionQuitCD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Chairman
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank_Chairman");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Level
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank_Level");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Mine
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank_Mine");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Name
	{
		get
		{
			// The UnionRank_* entries each map one-to-one to their own key. UnionRank itself is
			// also a key, not merely a prefix.
			return edStr.Inst.GetStr("UnionRank_Name");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_NoRank
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank_NoRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_RemainTime
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank_RemainTime");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Score
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank_Score");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_Today
	{
		get
		{
			return edStr.Inst.GetStr("UnionRank_Today");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRank_TodayScore
	{
		get
		{
			// UnionRank_TodayScore is distinct from both UnionRank_Today and UnionRank_Score. It
			// is not assembled from them.
			return edStr.Inst.GetStr("UnionRank_TodayScore");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRemission
	{
		get
		{
			return edStr.Inst.GetStr("UnionRemission");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRemission_Exhausted
	{
		get
		{
			return edStr.Inst.GetStr("UnionRemission_Exhausted");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRemission_Failure
	{
		get
		{
			return edStr.Inst.GetStr("UnionRemission_Failure");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRemission_Failure2
	{
		get
		{
			// UnionRemission_Failure2 differs from UnionRemission_Failure only by its trailing
			// digit, so the two reads reach separate entries.
			return edStr.Inst.GetStr("UnionRemission_Failure2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRemission_Locked
	{
		get
		{
			return edStr.Inst.GetStr("UnionRemission_Locked");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRemission_Success
	{
		get
		{
			return edStr.Inst.GetStr("UnionRemission_Success");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRemission_Success2
	{
		get
		{
			// UnionRemission_Success2 likewise stands apart from UnionRemission_Success. Picking
			// which one to show is left to the caller.
			return edStr.Inst.GetStr("UnionRemission_Success2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionRemission_Times
	{
		get
		{
			// The getter returns the stored text as it is. Any value a caller places into it is
			// handled outside this class.
			return edStr.Inst.GetStr("UnionRemission_Times");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop
	{
		get
		{
			return edStr.Inst.GetStr("UnionShop");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_AllScore_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionShop_AllScore_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_CurGongXian
	{
		get
		{
			return edStr.Inst.GetStr("UnionShop_CurGongXian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_CurXunZhang
	{
		get
		{
			// UnionShop_CurXunZhang, UnionShop_Medal_Tip and UnionMyMedal are three unrelated keys
			// as far as this class is concerned.
			return edStr.Inst.GetStr("UnionShop_CurXunZhang");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_ItemOff
	{
		get
		{
			return edStr.Inst.GetStr("UnionShop_ItemOff");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_LevelLimit
	{
		get
		{
			return edStr.Inst.GetStr("UnionShop_LevelLimit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_Medal_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionShop_Medal_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_Price
	{
		get
		{
			return edStr.Inst.GetStr("UnionShop_Price");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_Score_Tip
	{
		get
		{
			// UnionShop_Score_Tip and UnionShop_AllScore_Tip are separate keys, although one name
			// contains the other.
			return edStr.Inst.GetStr("UnionShop_Score_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionShop_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionShop_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionSign
	{
		get
		{
			// UnionSign, UnionLiaoTian_Sign and UnionEdit_Sign2 are independent lookups that share
			// a word.
			return edStr.Inst.GetStr("UnionSign");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Big
	{
		get
		{
			// UnionTemple_Big and UnionTemple_Large are distinct keys. Each getter reaches only
			// its own entry.
			return edStr.Inst.GetStr("UnionTemple_Big");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_CanGet
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_CanGet");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Error
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_Error");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_LackOfMoney
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_LackOfMoney");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Large
	{
		get
		{
			return edStr.Inst.GetStr("UnionTemple_Large");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionTemple_Left
	{
		get
		{
			// This is the last entry, and the class defines no shared helper. A new string needs
			// its own full block: the attribute, a static get-only property, and a literal that
			// matches the key exactly.
			return edStr.Inst.GetStr("UnionTemple_Left");
		}
	}
}
