public partial class MLString
{
	/// <summary>
	/// Every entry here has the same shape: an MLAttribute marks which language set it belongs to,
	/// and a static read-only property passes one literal key to edStr.Inst.GetStr. The literal is
	/// spelled exactly like the property name. The lookup uses the string, not the identifier, so
	/// renaming the property alone leaves lookups unchanged, while editing the literal alone
	/// changes which entry is read.
	/// </summary>
	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LIU_HUN_DAN
	{
		// MLString stores nothing. Every read of the property goes through edStr.Inst again, so
		// the result is whatever GetStr yields at that moment. A caller that keeps the returned
		// string in a field holds that earlier text rather than a live binding.
		get
		{
			// The key is a plain string literal, so the compiler does not check it against any
			// table. A mistyped key builds cleanly and only shows up when this getter runs.
			return edStr.Inst.GetStr("LIU_HUN_DAN");
		}
	}

	/// <summary>
	/// Example and Note are empty and Inline is false here, as on every entry in this class. Only
	/// the Languages argument varies from entry to entry.
	/// </summary>
	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LIU_HUN_DAN_BU_ZU_DES
	{
		get
		{
			// This key extends LIU_HUN_DAN with a suffix but is looked up on its own; nothing here
			// combines it with the shorter key's text.
			return edStr.Inst.GetStr("LIU_HUN_DAN_BU_ZU_DES");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LIU_HUN_DAN_NUM
	{
		get
		{
			// LiuFunDan_Num below reads a separately spelled key with different casing. The two
			// properties fetch two distinct entries, and neither getter falls back to the other.
			return edStr.Inst.GetStr("LIU_HUN_DAN_NUM");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LiuFunDan_Num
	{
		get
		{
			// The literal keeps this mixed-case spelling exactly; changing its case or letters
			// points the getter at a different key.
			return edStr.Inst.GetStr("LiuFunDan_Num");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LOCK_CONDITION
	{
		get
		{
			// The getter takes no arguments, so it returns the raw stored text. Any condition
			// values meant to appear in it must be inserted by the caller.
			return edStr.Inst.GetStr("LOCK_CONDITION");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LockTip
	{
		get
		{
			// LockTip and LockTip_Source share a prefix, but each getter passes only its own full
			// literal. Prefixes carry no meaning to this code.
			return edStr.Inst.GetStr("LockTip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LockTip_Source
	{
		get
		{
			return edStr.Inst.GetStr("LockTip_Source");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string Login_0
	{
		get
		{
			// The trailing _0 is part of the key string itself; no index is computed or appended
			// at run time.
			return edStr.Inst.GetStr("Login_0");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LouDanTip
	{
		get
		{
			return edStr.Inst.GetStr("LouDanTip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LUN_TAN_BTN_NAME
	{
		get
		{
			// The key is passed through unchanged in upper case, matching the property name
			// character for character.
			return edStr.Inst.GetStr("LUN_TAN_BTN_NAME");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string LvOfDialyTaskOpen
	{
		get
		{
			return edStr.Inst.GetStr("LvOfDialyTaskOpen");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string Mail
	{
		get
		{
			// Mail here and Mall further down differ by one letter. Each property is bound only to
			// its own literal, so swapping the two names in a caller silently swaps the texts.
			return edStr.Inst.GetStr("Mail");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MAINMENU_BANGZHU
	{
		get
		{
			// The MAINMENU_ entries in upper case and the MainMenu_ entries in mixed case are
			// separate keys. Their shared prefix is never used to group or enumerate them.
			return edStr.Inst.GetStr("MAINMENU_BANGZHU");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MAINMENU_DAOJU
	{
		get
		{
			return edStr.Inst.GetStr("MAINMENU_DAOJU");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MainMenu_JingJiChangWeiJieSuo
	{
		get
		{
			return edStr.Inst.GetStr("MainMenu_JingJiChangWeiJieSuo");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MainMenu_RefineLocked
	{
		get
		{
			// MainMenu_RefineLocked and MainMenu_XiLianLocked below are two independent keys.
			// Whatever relation their texts have comes from the string data, not from this code.
			return edStr.Inst.GetStr("MainMenu_RefineLocked");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MAINMENU_SHEZHI
	{
		get
		{
			return edStr.Inst.GetStr("MAINMENU_SHEZHI");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MAINMENU_SHOP
	{
		get
		{
			return edStr.Inst.GetStr("MAINMENU_SHOP");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MainMenu_XiLianLocked
	{
		get
		{
			return edStr.Inst.GetStr("MainMenu_XiLianLocked");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MainMenu_ZhanYiWeiJieSuo
	{
		get
		{
			return edStr.Inst.GetStr("MainMenu_ZhanYiWeiJieSuo");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string Mall
	{
		get
		{
			// Mall is passed to GetStr as written, which keeps it distinct from the Mail key
			// above.
			return edStr.Inst.GetStr("Mall");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string Man_Ji
	{
		get
		{
			// This key and MAN_JI just below differ only in letter case. Both are passed to GetStr
			// as written, so whether they resolve to the same text depends on how GetStr compares
			// keys, not on anything in these getters.
			return edStr.Inst.GetStr("Man_Ji");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MAN_JI
	{
		get
		{
			// The upper-case counterpart of Man_Ji. Removing either property does not affect the
			// other's lookup.
			return edStr.Inst.GetStr("MAN_JI");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string ManXueBoss_YuanZhu_Tip
	{
		get
		{
			return edStr.Inst.GetStr("ManXueBoss_YuanZhu_Tip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MAO_HAO
	{
		get
		{
			// MAO_HAO and MAO_HAO_1 below are separate keys. The _1 is fixed in the literal, not a
			// parameter, so a caller picks a variant by choosing a property.
			return edStr.Inst.GetStr("MAO_HAO");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MAO_HAO_1
	{
		get
		{
			return edStr.Inst.GetStr("MAO_HAO_1");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MAX
	{
		get
		{
			return edStr.Inst.GetStr("MAX");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_RI_PAI_MING
	{
		get
		{
			// MEI_RI_PAI_MING and the MEI_RI_REN_WU entries share a prefix but are fetched one key
			// at a time; nothing iterates over entries by prefix.
			return edStr.Inst.GetStr("MEI_RI_PAI_MING");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_RI_REN_WU
	{
		get
		{
			return edStr.Inst.GetStr("MEI_RI_REN_WU");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_RI_REN_WU_DESC
	{
		get
		{
			// The plain _DESC key and its _2 and _3 siblings are three fixed literals read by
			// three properties. With no index argument, a caller that wants the nth description
			// must map n to a property itself.
			return edStr.Inst.GetStr("MEI_RI_REN_WU_DESC");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_RI_REN_WU_DESC_2
	{
		get
		{
			return edStr.Inst.GetStr("MEI_RI_REN_WU_DESC_2");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_RI_REN_WU_DESC_3
	{
		get
		{
			// _3 is the last numbered description key here. Adding a _4 means adding a new
			// property and literal, since nothing generates keys from a number.
			return edStr.Inst.GetStr("MEI_RI_REN_WU_DESC_3");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_TIAN_FEN_XIANG
	{
		get
		{
			return edStr.Inst.GetStr("MEI_TIAN_FEN_XIANG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_YOU_0_XING_JIANG
	{
		get
		{
			// The 0 inside this key is literal text, as in MEI_YOU_0_XING_ZHUANG_BEI; no count is
			// substituted into the key at run time.
			return edStr.Inst.GetStr("MEI_YOU_0_XING_JIANG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_YOU_0_XING_ZHUANG_BEI
	{
		get
		{
			return edStr.Inst.GetStr("MEI_YOU_0_XING_ZHUANG_BEI");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_YOU_FU_HE_WU_JIANG
	{
		get
		{
			return edStr.Inst.GetStr("MEI_YOU_FU_HE_WU_JIANG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_YOU_FU_HE_ZHUANG_BEI
	{
		get
		{
			return edStr.Inst.GetStr("MEI_YOU_FU_HE_ZHUANG_BEI");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MEI_YOU_WU_JIANG
	{
		get
		{
			// MEI_YOU_WU_JIANG and MeiYou_WuJiang below differ in case and underscores, so they
			// are two distinct lookups even if callers use them in similar places.
			return edStr.Inst.GetStr("MEI_YOU_WU_JIANG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MeiRiZhanBao
	{
		get
		{
			return edStr.Inst.GetStr("MeiRiZhanBao");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MeiYou_WuJiang
	{
		get
		{
			return edStr.Inst.GetStr("MeiYou_WuJiang");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MeiYou_ZhuangBei
	{
		get
		{
			// Paired with MeiYou_WuJiang above; each property reads only its own key.
			return edStr.Inst.GetStr("MeiYou_ZhuangBei");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MessageEdit_Empty
	{
		get
		{
			return edStr.Inst.GetStr("MessageEdit_Empty");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MI_MA
	{
		get
		{
			return edStr.Inst.GetStr("MI_MA");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MI_MA_TI_SHI
	{
		get
		{
			// MI_MA_TI_SHI is a separate key from MI_MA, not a suffix applied to that entry's
			// text.
			return edStr.Inst.GetStr("MI_MA_TI_SHI");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MilitaryCOMPARE
	{
		get
		{
			return edStr.Inst.GetStr("MilitaryCOMPARE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MING
	{
		get
		{
			// MING, Ming_Bai and MING_ZHONG are three unrelated lookups. The common start of their
			// names plays no part in how they are resolved.
			return edStr.Inst.GetStr("MING");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string Ming_Bai
	{
		get
		{
			return edStr.Inst.GetStr("Ming_Bai");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MING_ZHONG
	{
		get
		{
			return edStr.Inst.GetStr("MING_ZHONG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MiZhao_ChongZhi
	{
		get
		{
			return edStr.Inst.GetStr("MiZhao_ChongZhi");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MiZhao_TiShi
	{
		get
		{
			// MiZhao_ChongZhi and MiZhao_TiShi share a prefix and nothing else in this code.
			return edStr.Inst.GetStr("MiZhao_TiShi");
		}
	}

	/// <summary>
	/// Languages is LanguageType.TW here and on the three MOL_ entries that follow, instead of the
	/// LanguageType.All used on most entries. The getter still performs the same unconditional
	/// lookup, so these getters do not enforce the language restriction when they run.
	/// </summary>
	[MLAttribute(Languages=(LanguageType.TW), Example="", Inline=false, Note="")]
	public static string MOL_Current
	{
		get
		{
			// Like every getter here, this does not check the current language before calling
			// GetStr; it only passes the key.
			return edStr.Inst.GetStr("MOL_Current");
		}
	}

	[MLAttribute(Languages=(LanguageType.TW), Example="", Inline=false, Note="")]
	public static string MOL_PinPay
	{
		get
		{
			return edStr.Inst.GetStr("MOL_PinPay");
		}
	}

	[MLAttribute(Languages=(LanguageType.TW), Example="", Inline=false, Note="")]
	public static string MOL_WalletPay
	{
		get
		{
			return edStr.Inst.GetStr("MOL_WalletPay");
		}
	}

	[MLAttribute(Languages=(LanguageType.TW), Example="", Inline=false, Note="")]
	public static string MOL_XuanZe
	{
		get
		{
			// Last of the four TW-tagged MOL_ entries. The entry after it returns to
			// LanguageType.All.
			return edStr.Inst.GetStr("MOL_XuanZe");
		}
	}

	/// <summary>
	/// Languages is back to LanguageType.All from this entry onward, up to the ZH-tagged OP_ group.
	/// </summary>
	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MOU_DAN_BU_ZU
	{
		get
		{
			return edStr.Inst.GetStr("MOU_DAN_BU_ZU");
		}
	}

	/// <summary>
	/// The MSG_BATTLE_ entries come as ATT and DEF groups with _1 and _2 variants and a NOTICE
	/// each, plus AM_ATT, AM_DEF and COLOR. Each is its own key with no shared handling, so adding
	/// a variant means adding another property with its own literal.
	/// </summary>
	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_AM_ATT
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_AM_ATT");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_AM_DEF
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_AM_DEF");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_LOSE_1
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_LOSE_1");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_LOSE_2
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_LOSE_2");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_NOTICE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_NOTICE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_WIN_1
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_WIN_1");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_WIN_2
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_WIN_2");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_COLOR
	{
		get
		{
			// Only a string is returned. Any use of this text as a colour value needs conversion
			// by the caller.
			return edStr.Inst.GetStr("MSG_BATTLE_COLOR");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_LOSE_1
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_LOSE_1");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_LOSE_2
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_LOSE_2");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_NOTICE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_NOTICE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_WIN_1
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_WIN_1");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_WIN_2
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_WIN_2");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_GIFT_BOX_01
	{
		get
		{
			// The numeric suffix is fixed in the literal. MSG_GIFT_BOX_01 and MSG_GIFT_BOX_03 are
			// read by separate properties rather than by index.
			return edStr.Inst.GetStr("MSG_GIFT_BOX_01");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_GIFT_BOX_03
	{
		get
		{
			return edStr.Inst.GetStr("MSG_GIFT_BOX_03");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_GIFT_GETCARD_01
	{
		get
		{
			return edStr.Inst.GetStr("MSG_GIFT_GETCARD_01");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_GIFT_GETCARD_02
	{
		get
		{
			return edStr.Inst.GetStr("MSG_GIFT_GETCARD_02");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_SYSTEM_ACTIVITY
	{
		get
		{
			// The MSG_SYSTEM_ keys sit side by side but are each fetched on their own; this code
			// does not choose among them.
			return edStr.Inst.GetStr("MSG_SYSTEM_ACTIVITY");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_SYSTEM_MAINTENANCE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_SYSTEM_MAINTENANCE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_SYSTEM_NOTICE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_SYSTEM_NOTICE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_SYSTEM_UPDATE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_SYSTEM_UPDATE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSG_TIP
	{
		get
		{
			return edStr.Inst.GetStr("MSG_TIP");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string MSGPLAYER_INFO_01
	{
		get
		{
			return edStr.Inst.GetStr("MSGPLAYER_INFO_01");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string N_CengYuDao
	{
		get
		{
			// The N_ prefix is fixed key text. No number is put in place of N when the key is
			// built.
			return edStr.Inst.GetStr("N_CengYuDao");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string N_JI_JIE_SUO
	{
		get
		{
			return edStr.Inst.GetStr("N_JI_JIE_SUO");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string N_XING_WU_JIANG
	{
		get
		{
			// N_XING_WU_JIANG and N_XING_ZHUANG_BEI below are separate keys. Any count shown
			// alongside them has to be inserted into the returned text by the caller.
			return edStr.Inst.GetStr("N_XING_WU_JIANG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string N_XING_ZHUANG_BEI
	{
		get
		{
			return edStr.Inst.GetStr("N_XING_ZHUANG_BEI");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string N_ZHUANG
	{
		get
		{
			return edStr.Inst.GetStr("N_ZHUANG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NeedVIPRewardWelfare
	{
		get
		{
			return edStr.Inst.GetStr("NeedVIPRewardWelfare");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NEI_RONG
	{
		get
		{
			return edStr.Inst.GetStr("NEI_RONG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NEXT_CHALLENGE
	{
		get
		{
			return edStr.Inst.GetStr("NEXT_CHALLENGE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NextCallTip
	{
		get
		{
			return edStr.Inst.GetStr("NextCallTip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_CHANG_DU
	{
		get
		{
			// NI_CHENG_CHANG_DU and NI_CHENG_CHANG_DU_ERROR below are two entries. The _ERROR
			// variant is not derived from the base text here.
			return edStr.Inst.GetStr("NI_CHENG_CHANG_DU");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_CHANG_DU_ERROR
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_CHANG_DU_ERROR");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_CHONG_FU_ERROR
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_CHONG_FU_ERROR");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_PING_BI_ERROR
	{
		get
		{
			// Each NI_CHENG_ error key is independent. Callers choose which message to show by
			// choosing the property; these getters contain no validation.
			return edStr.Inst.GetStr("NI_CHENG_PING_BI_ERROR");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_SHU_RU
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_SHU_RU");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_SUCCEED
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_SUCCEED");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_TI_SHI
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_TI_SHI");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_WEI_KONG_ERROR
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_WEI_KONG_ERROR");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_CHENG_WU_KONG_GE
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_WU_KONG_GE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NI_QUE_DING_YAO_QU_XIAO_JING_JIU
	{
		get
		{
			return edStr.Inst.GetStr("NI_QUE_DING_YAO_QU_XIAO_JING_JIU");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string Nightmare
	{
		get
		{
			return edStr.Inst.GetStr("Nightmare");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NIN_DE_ZHUANG_TAI_YI
	{
		get
		{
			return edStr.Inst.GetStr("NIN_DE_ZHUANG_TAI_YI");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NING_HUO_DE_LE
	{
		get
		{
			return edStr.Inst.GetStr("NING_HUO_DE_LE");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NO_JUEXING_WUJIANG
	{
		get
		{
			return edStr.Inst.GetStr("NO_JUEXING_WUJIANG");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NO_SKILL
	{
		get
		{
			return edStr.Inst.GetStr("NO_SKILL");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NoLianHuaEquip
	{
		get
		{
			return edStr.Inst.GetStr("NoLianHuaEquip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NoLianHuaWuJiang
	{
		get
		{
			return edStr.Inst.GetStr("NoLianHuaWuJiang");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NoneGiftTip
	{
		get
		{
			return edStr.Inst.GetStr("NoneGiftTip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string Normal
	{
		get
		{
			return edStr.Inst.GetStr("Normal");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NOTHING
	{
		get
		{
			return edStr.Inst.GetStr("NOTHING");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NotSelectLianHuaItem
	{
		get
		{
			return edStr.Inst.GetStr("NotSelectLianHuaItem");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string NotVIP_GiftTime_BuyTip
	{
		get
		{
			return edStr.Inst.GetStr("NotVIP_GiftTime_BuyTip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OneBossBeatTimesOver
	{
		get
		{
			return edStr.Inst.GetStr("OneBossBeatTimesOver");
		}
	}

	/// <summary>
	/// LanguageType.ZH tags this entry and the eight OP_ entries that follow it, through
	/// OP_UsernameIllegal. The lookup code is the same as for the All entries.
	/// </summary>
	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_ACCOUNT_LOGIN
	{
		get
		{
			return edStr.Inst.GetStr("OP_ACCOUNT_LOGIN");
		}
	}

	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_BindFail
	{
		get
		{
			// OP_BindFail and OP_BindSuccess are read separately. A caller showing a bind result
			// picks one of the two properties itself.
			return edStr.Inst.GetStr("OP_BindFail");
		}
	}

	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_BindSuccess
	{
		get
		{
			return edStr.Inst.GetStr("OP_BindSuccess");
		}
	}

	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_BINDUSER
	{
		get
		{
			return edStr.Inst.GetStr("OP_BINDUSER");
		}
	}

	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_LoginFail
	{
		get
		{
			return edStr.Inst.GetStr("OP_LoginFail");
		}
	}

	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_PasswordIllegal
	{
		get
		{
			return edStr.Inst.GetStr("OP_PasswordIllegal");
		}
	}

	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_RegisterFail
	{
		get
		{
			return edStr.Inst.GetStr("OP_RegisterFail");
		}
	}

	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_UsernameExist
	{
		get
		{
			return edStr.Inst.GetStr("OP_UsernameExist");
		}
	}

	[MLAttribute(Languages=(LanguageType.ZH), Example="", Inline=false, Note="")]
	public static string OP_UsernameIllegal
	{
		get
		{
			// Last ZH-tagged entry. The OverServer_ group that follows returns to
			// LanguageType.All.
			return edStr.Inst.GetStr("OP_UsernameIllegal");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer
	{
		get
		{
			// OverServer is the bare key; the OverServer_ entries below are longer literals and
			// are not built by appending to this one.
			return edStr.Inst.GetStr("OverServer");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_CDFormat
	{
		get
		{
			// The text is returned with no arguments applied. Any placeholders in it stay unfilled
			// here and must be filled by the code that uses it.
			return edStr.Inst.GetStr("OverServer_CDFormat");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_CurPointFormat
	{
		get
		{
			// Like the other ...Format keys in this group, the getter hands back the stored text
			// as is. Values such as a current point total are not supplied by this code.
			return edStr.Inst.GetStr("OverServer_CurPointFormat");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_Descr
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_Descr");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_DescrTip
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_DescrTip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_EndTip
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_EndTip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_IsOver
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_IsOver");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_Multiple
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_Multiple");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_MyPointFormat
	{
		get
		{
			// Like the other ...Format keys in this group, the getter applies no values. The
			// caller must fill any placeholders before display.
			return edStr.Inst.GetStr("OverServer_MyPointFormat");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_NameText
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_NameText");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_NextPointFormat
	{
		get
		{
			// Returned raw, like the other ...Format entries; nothing here inserts a next-point
			// value.
			return edStr.Inst.GetStr("OverServer_NextPointFormat");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_NotOpen
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_NotOpen");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_PointNotEnough
	{
		get
		{
			// This is a separate key from OverServer_PointText below, even though both names
			// mention points.
			return edStr.Inst.GetStr("OverServer_PointNotEnough");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_PointText
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_PointText");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_RankRewardTip
	{
		get
		{
			return edStr.Inst.GetStr("OverServer_RankRewardTip");
		}
	}

	[MLAttribute(Languages=(LanguageType.All), Example="", Inline=false, Note="")]
	public static string OverServer_RankText
	{
		get
		{
			// Last entry in this part of the class. It follows the same pattern: the literal
			// matches the property name and is looked up again on every read.
			return edStr.Inst.GetStr("OverServer_RankText");
		}
	}
}
