public partial class MLString
{
	/// <summary>
	/// Tags TIAOZHAN_GUANKAN_ZHANDOU with LanguageType.All, an empty Example and Note, and Inline
	/// set to false. Nearly every property in this class carries exactly these arguments. The two
	/// that differ are UC_YONGHUZHONGXIN, which limits Languages, and FenveviaAndroid_ItemDesc,
	/// which fills in Example.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_GUANKAN_ZHANDOU
	{
		// Each read calls edStr.Inst and then GetStr again. The class keeps no backing field or
		// cache, so a caller gets whatever GetStr returns at the moment of the read. Two reads can
		// differ if that source changes between them.
		get
		{
			// The key is a string literal that equals the property name character for character.
			// It is not built with nameof. Renaming the property therefore leaves the lookup
			// unchanged, and editing only the literal changes which entry GetStr is asked for.
			return edStr.Inst.GetStr("TIAOZHAN_GUANKAN_ZHANDOU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_HuanTaTiShi
	{
		// Like every getter here it takes no arguments and has no setter. Any value that must be
		// placed into the fetched text has to be supplied by the caller after the read.
		get
		{
			// This key is mixed case after the TiaoZhan_ prefix, while the entry above is all
			// capitals. Each getter passes its literal exactly as written, so the two spellings
			// stay separate keys and must not be normalised to one style.
			return edStr.Inst.GetStr("TiaoZhan_HuanTaTiShi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_HuoDongShiJian
	{
		get
		{
			// Uses the same pattern as its neighbours. Only the name and literal change between
			// entries, so a new text is added by copying one of these blocks and giving both the
			// property and the literal the new key.
			return edStr.Inst.GetStr("TiaoZhan_HuoDongShiJian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_JinRiZhanGong
	{
		get
		{
			// TiaoZhan_JinRiZhanGong is one of several TiaoZhan_ keys ending in ZhanGong. Each has
			// its own property and literal, and no shared-prefix or grouped lookup takes place in
			// this class.
			return edStr.Inst.GetStr("TiaoZhan_JinRiZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_JiShaZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_JiShaZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_JUEZHAN
	{
		get
		{
			// TIAOZHAN_JUEZHAN keeps the all-capitals form. A caller that compares against the key
			// text, rather than reading the property, needs the same casing.
			return edStr.Inst.GetStr("TIAOZHAN_JUEZHAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_LeiJiZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_LeiJiZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_LianShengZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_LianShengZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_NANDU
	{
		get
		{
			// TIAOZHAN_NANDU is fetched on demand like the rest. Nothing here checks the result
			// for null or empty text before it is returned.
			return edStr.Inst.GetStr("TIAOZHAN_NANDU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_Opponent
	{
		get
		{
			// TiaoZhan_Opponent mixes an English word into the TiaoZhan_ group. Its literal still
			// matches the property name exactly, just as the pinyin-style names do.
			return edStr.Inst.GetStr("TiaoZhan_Opponent");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_ORANGE
	{
		get
		{
			// TIAOZHAN_ORANGE and TIAOZHAN_YELLOW further down are two independent keys. This
			// class returns their text untouched and adds no colour or markup of its own.
			return edStr.Inst.GetStr("TIAOZHAN_ORANGE");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_PingJiaZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_PingJiaZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_ShangHaiZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_ShangHaiZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TaDiRenShu
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TaDiRenShu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TaLock
	{
		get
		{
			// TiaoZhan_TaLock sits beside TiaoZhan_TaTitle and TiaoZhan_TaDiRenShu. These share
			// the TiaoZhan_Ta start only in their names; each getter asks GetStr for its own full
			// key.
			return edStr.Inst.GetStr("TiaoZhan_TaLock");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TaTitle
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TaTitle");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TongTaBiaoYu
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TongTaBiaoYu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TongTaJiangLi
	{
		get
		{
			// TiaoZhan_TongTaJiangLi and TiaoZhan_TongTaBiaoYu above differ only after the TongTa
			// part. A typo in either literal would silently fetch a different entry, because
			// nothing ties the literal to the property name.
			return edStr.Inst.GetStr("TiaoZhan_TongTaJiangLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TuiJianZhanLi
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TuiJianZhanLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_WEIJIESUO
	{
		get
		{
			// TIAOZHAN_WEIJIESUO is another all-capitals key among mixed-case ones. The casing of
			// its literal is what is passed on, whatever GetStr does with case.
			return edStr.Inst.GetStr("TIAOZHAN_WEIJIESUO");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_XiaoHaoTiLi
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_XiaoHaoTiLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_YELLOW
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_YELLOW");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_ZONGXUELIANG
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_ZONGXUELIANG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_ZongZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_ZongZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhanJiLu
	{
		get
		{
			// TiaoZhanJiLu has no underscore after the prefix, unlike the TiaoZhan_ entries above.
			// The literal keeps that form, so adding an underscore to the property name alone
			// would not change the lookup.
			return edStr.Inst.GetStr("TiaoZhanJiLu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIME_DAY
	{
		get
		{
			// TIME_DAY, TIME_HOUR, TIME_MONTH and TIME_YEAR are four separate lookups with no
			// shared code beyond the GetStr call. Changing one does not affect the others.
			return edStr.Inst.GetStr("TIME_DAY");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIME_HOUR
	{
		get
		{
			return edStr.Inst.GetStr("TIME_HOUR");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIME_MONTH
	{
		get
		{
			return edStr.Inst.GetStr("TIME_MONTH");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIME_YEAR
	{
		get
		{
			return edStr.Inst.GetStr("TIME_YEAR");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TimeFormat_DHMS
	{
		// TimeFormat_DHMS, TimeFormat_HMS and TimeFormat_MS each return their text as fetched. Any
		// filling of values into that text happens in the caller, since the getters take no
		// parameters.
		get
		{
			return edStr.Inst.GetStr("TimeFormat_DHMS");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TimeFormat_HMS
	{
		get
		{
			return edStr.Inst.GetStr("TimeFormat_HMS");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TimeFormat_MS
	{
		get
		{
			return edStr.Inst.GetStr("TimeFormat_MS");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIP_DESTINY_PANEL
	{
		get
		{
			// TIP_DESTINY_PANEL and TIP_DESTINY_VIP share a prefix but are fetched independently.
			// Each read costs one GetStr call, so callers reading inside loops repeat the lookup
			// every time.
			return edStr.Inst.GetStr("TIP_DESTINY_PANEL");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIP_DESTINY_VIP
	{
		get
		{
			return edStr.Inst.GetStr("TIP_DESTINY_VIP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Tip_DuiHuan
	{
		get
		{
			// The Tip_ keys use mixed case, while the TIP_ keys above use capitals. Both styles
			// coexist here because each literal is passed exactly as written.
			return edStr.Inst.GetStr("Tip_DuiHuan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Tip_SouJi_LingQu
	{
		get
		{
			return edStr.Inst.GetStr("Tip_SouJi_LingQu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Tip_ZhanYi
	{
		get
		{
			return edStr.Inst.GetStr("Tip_ZhanYi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TipDialogTitleText
	{
		get
		{
			// TipDialogTitleText joins its words with no separators, unlike the
			// underscore-separated Tip_ entries. Its literal carries the same form.
			return edStr.Inst.GetStr("TipDialogTitleText");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TITAL_ZUI_JIU_EFFECT_TEXT
	{
		get
		{
			// The key keeps the spelling TITAL as it stands. Correcting the property name would
			// not reach the literal, and correcting the literal would change which entry GetStr is
			// asked for.
			return edStr.Inst.GetStr("TITAL_ZUI_JIU_EFFECT_TEXT");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TodayChallengeTime
	{
		get
		{
			return edStr.Inst.GetStr("TodayChallengeTime");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string todayUnionRank
	{
		get
		{
			// todayUnionRank begins with a lower-case letter, as does totalUnionRank below. C#
			// accepts such property names, and the key literal carries the same lower-case start.
			return edStr.Inst.GetStr("todayUnionRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TONG_QIAN
	{
		get
		{
			return edStr.Inst.GetStr("TONG_QIAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TONG_QIAN_BU_ZU_TIP
	{
		get
		{
			// TONG_QIAN_BU_ZU_TIP extends the TONG_QIAN key as a longer, separate literal. Reading
			// one property never fetches the other's text.
			return edStr.Inst.GetStr("TONG_QIAN_BU_ZU_TIP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TONG_QUE_TAI_JIA_CHENG
	{
		get
		{
			return edStr.Inst.GetStr("TONG_QUE_TAI_JIA_CHENG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string totalUnionRank
	{
		get
		{
			return edStr.Inst.GetStr("totalUnionRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TrapModifyTip
	{
		get
		{
			return edStr.Inst.GetStr("TrapModifyTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_1
	{
		get
		{
			// TREASUREBOXINFO_1 to TREASUREBOXINFO_6 are six separate properties, each with its
			// digit written into its literal. Within this class a numbered entry is reachable only
			// through its own property, so a seventh entry would need its own new property.
			return edStr.Inst.GetStr("TREASUREBOXINFO_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_2
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_3
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_4
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_4");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_5
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_5");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TREASUREBOXINFO_6
	{
		get
		{
			return edStr.Inst.GetStr("TREASUREBOXINFO_6");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Triple
	{
		get
		{
			// Triple is a single English word used as both property name and key. It follows the
			// same fetch-on-read pattern as every other entry here.
			return edStr.Inst.GetStr("Triple");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TU_FEI_DAN_BU_ZU
	{
		get
		{
			// TU_FEI_DAN_BU_ZU and TuFeiDan_BuZuo further down differ in casing, in underscores
			// and in their last letters. They are two distinct lookups even where callers use them
			// for similar cases.
			return edStr.Inst.GetStr("TU_FEI_DAN_BU_ZU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TU_FEI_DAN_BU_ZU_DES
	{
		get
		{
			return edStr.Inst.GetStr("TU_FEI_DAN_BU_ZU_DES");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TU_FEI_DAN_NUM
	{
		get
		{
			// TU_FEI_DAN_NUM and TuFeiDan_Num below are likewise separate keys with different
			// casing. Choosing the wrong property yields the other entry's text, not an error from
			// this class.
			return edStr.Inst.GetStr("TU_FEI_DAN_NUM");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TU_JIAN_DA_QUAN
	{
		get
		{
			return edStr.Inst.GetStr("TU_JIAN_DA_QUAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuFeiDan_BuZuo
	{
		get
		{
			return edStr.Inst.GetStr("TuFeiDan_BuZuo");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuFeiDan_Num
	{
		get
		{
			return edStr.Inst.GetStr("TuFeiDan_Num");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TUI_JIAN_ZHAN_LI
	{
		get
		{
			// TUI_JIAN_ZHAN_LI and TiaoZhan_TuiJianZhanLi above are unrelated lookups at this
			// level. The prefix and separators make them different literals.
			return edStr.Inst.GetStr("TUI_JIAN_ZHAN_LI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo
	{
		get
		{
			// TuPo is the shortest key of the TuPo group, and the TuPo_ entries that follow are
			// separate keys, not suffixes added to it at run time.
			return edStr.Inst.GetStr("TuPo");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_Help
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_Help");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_MeiYouFuJiang
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_MeiYouFuJiang");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_MeiYouZuKa
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_MeiYouZuKa");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_ShuXingJiCheng
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_ShuXingJiCheng");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_WeiManJi
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_WeiManJi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_XuanZeSuCai
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_XuanZeSuCai");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_XuanZeTuPo
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_XuanZeTuPo");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_YinLiangBuZu
	{
		get
		{
			return edStr.Inst.GetStr("TuPo_YinLiangBuZu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TuPo_ZuiDaDengJiBianHua
	{
		get
		{
			// TuPo_ZuiDaDengJiBianHua ends the TuPo_ group. Like the others, it returns the
			// fetched text without trimming or formatting.
			return edStr.Inst.GetStr("TuPo_ZuiDaDengJiBianHua");
		}
	}

	/// <summary>
	/// This is the only attribute here that sets Languages to LanguageType.ZH instead of All. The
	/// getter below does not check the language itself and calls GetStr the same way as every other
	/// entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string UC_YONGHUZHONGXIN
	{
		get
		{
			return edStr.Inst.GetStr("UC_YONGHUZHONGXIN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Fenvevia_Tips
	{
		get
		{
			// Fenvevia_Tips and FenveviaBtn use different separators after the same stem. Each
			// literal is passed exactly as it stands.
			return edStr.Inst.GetStr("Fenvevia_Tips");
		}
	}

	/// <summary>
	/// This is the only attribute in this class with a non-empty Example: a sample line of four
	/// hyphen-separated parts. The getter ignores the attribute and returns the fetched text
	/// unchanged.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "伺服器-角色名称-角色ID-购买XX元宝", Inline = false, Note = "")]
	public static string FenveviaAndroid_ItemDesc
	{
		get
		{
			return edStr.Inst.GetStr("FenveviaAndroid_ItemDesc");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FenveviaBtn
	{
		get
		{
			return edStr.Inst.GetStr("FenveviaBtn");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ApplyUnion
	{
		get
		{
			// Union_ApplyUnion opens the Union_ group. These keys use an underscore after Union,
			// while the UnionAdmit, UnionApply and UnionBattle_ keys further down do not, so names
			// that look alike can point at different entries.
			return edStr.Inst.GetStr("Union_ApplyUnion");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_AutoAdmit
	{
		get
		{
			return edStr.Inst.GetStr("Union_AutoAdmit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_AutoJoin
	{
		get
		{
			return edStr.Inst.GetStr("Union_AutoJoin");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_Banish
	{
		get
		{
			return edStr.Inst.GetStr("Union_Banish");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_Change
	{
		get
		{
			return edStr.Inst.GetStr("Union_Change");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangeGongGao
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangeGongGao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangeSign
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangeSign");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangName
	{
		get
		{
			// Union_ChangName, Union_ChangName_Lack, Union_ChangName_Limit and
			// Union_ChangName_Success share a stem spelled as it stands. Each suffix forms a full
			// key of its own.
			return edStr.Inst.GetStr("Union_ChangName");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangName_Lack
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangName_Lack");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangName_Limit
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangName_Limit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_ChangName_Success
	{
		get
		{
			return edStr.Inst.GetStr("Union_ChangName_Success");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_DemotionTip
	{
		get
		{
			return edStr.Inst.GetStr("Union_DemotionTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_Dissolve
	{
		get
		{
			return edStr.Inst.GetStr("Union_Dissolve");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_DissolveTip
	{
		get
		{
			return edStr.Inst.GetStr("Union_DissolveTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_GongXian
	{
		get
		{
			// Union_GongXian and Union_GongXian2 differ only by the trailing digit, which is part
			// of the literal. The two are independent lookups.
			return edStr.Inst.GetStr("Union_GongXian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_GongXian2
	{
		get
		{
			return edStr.Inst.GetStr("Union_GongXian2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_JinPai
	{
		get
		{
			return edStr.Inst.GetStr("Union_JinPai");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_Quit
	{
		get
		{
			return edStr.Inst.GetStr("Union_Quit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_SetGongGao
	{
		get
		{
			return edStr.Inst.GetStr("Union_SetGongGao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_SetSign
	{
		get
		{
			return edStr.Inst.GetStr("Union_SetSign");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_WeekLimit
	{
		get
		{
			return edStr.Inst.GetStr("Union_WeekLimit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_XiaoMiShu
	{
		get
		{
			return edStr.Inst.GetStr("Union_XiaoMiShu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_YunLiang
	{
		get
		{
			// Union_YunLiang, Union_YunLiang_FuChou and Union_YunLiang_QiangDuo are three keys.
			// Reading the shorter one does not bring in either longer entry.
			return edStr.Inst.GetStr("Union_YunLiang");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_YunLiang_FuChou
	{
		get
		{
			return edStr.Inst.GetStr("Union_YunLiang_FuChou");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Union_YunLiang_QiangDuo
	{
		get
		{
			return edStr.Inst.GetStr("Union_YunLiang_QiangDuo");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit
	{
		get
		{
			// UnionAdmit has no underscore after Union, unlike Union_AutoAdmit above. The
			// UnionAdmit_ suffixes that follow build on this underscore-free form.
			return edStr.Inst.GetStr("UnionAdmit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_Already
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_Already");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_Not
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_Not");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_NumLimit
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_NumLimit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_Success
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_Success");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAdmit_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionAdmit_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApplicationOver10
	{
		get
		{
			// The 10 in UnionApplicationOver10 is only part of the key text. This getter checks no
			// count and returns the same lookup whatever the number of applications.
			return edStr.Inst.GetStr("UnionApplicationOver10");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApply
	{
		get
		{
			return edStr.Inst.GetStr("UnionApply");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApply_Full
	{
		get
		{
			return edStr.Inst.GetStr("UnionApply_Full");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApply_Repeat
	{
		get
		{
			// UnionApply_Repeat, UnionApply_Full and UnionApply_Success are separate entries.
			// Nothing in this class picks among them; callers choose the property.
			return edStr.Inst.GetStr("UnionApply_Repeat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApply_Success
	{
		get
		{
			return edStr.Inst.GetStr("UnionApply_Success");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionApplyTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionApplyTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint_EmptyTip
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint_EmptyTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint_Failure
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint_Failure");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint_PostUnexisted
	{
		get
		{
			// UnionAppoint_PostUnexisted keeps its wording as written, and the literal matches it
			// exactly.
			return edStr.Inst.GetStr("UnionAppoint_PostUnexisted");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionAppoint_Tip
	{
		get
		{
			return edStr.Inst.GetStr("UnionAppoint_Tip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBanish
	{
		get
		{
			return edStr.Inst.GetStr("UnionBanish");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBanish_Admit
	{
		get
		{
			// UnionBanish_Admit and UnionBanish_Failure extend UnionBanish, while Union_Banish
			// above is yet another key. These are four separate literals.
			return edStr.Inst.GetStr("UnionBanish_Admit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBanish_Failure
	{
		get
		{
			return edStr.Inst.GetStr("UnionBanish_Failure");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_AllRank
	{
		get
		{
			// UnionBattle_ is the largest group in this class. Each of its entries follows the
			// same single-call getter, so none of them depends on another being read first.
			return edStr.Inst.GetStr("UnionBattle_AllRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_AllRank_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_AllRank_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Analysis_Title
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Analysis_Title");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Applied
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Applied");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Applied2
	{
		get
		{
			// UnionBattle_Applied2 and UnionBattle_Applied differ only by the digit in their
			// literals, the same pattern as Union_GongXian2.
			return edStr.Inst.GetStr("UnionBattle_Applied2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_City
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply_City");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_HasApplied
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply_HasApplied");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_HasBattled
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply_HasBattled");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_HasCanceledError
	{
		get
		{
			// UnionBattle_Apply_HasCanceledError and UnionBattle_Apply_HasConqueredError end in
			// Error only as part of their key text. The getters raise nothing themselves and
			// return whatever GetStr gives back.
			return edStr.Inst.GetStr("UnionBattle_Apply_HasCanceledError");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_HasConquered
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply_HasConquered");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_HasConqueredError
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply_HasConqueredError");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_HasConqueredTip
	{
		get
		{
			// UnionBattle_Apply_HasConquered, its Error form and its Tip form are three keys
			// sharing a stem. Each needs its own entry for GetStr to find.
			return edStr.Inst.GetStr("UnionBattle_Apply_HasConqueredTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_Limit
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply_Limit");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply_UnionNum
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_Apply_UnionNum");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_Apply2
	{
		get
		{
			// UnionBattle_Apply2 appends its digit without an underscore, unlike the
			// UnionBattle_Apply_ entries. The literal keeps that form.
			return edStr.Inst.GetStr("UnionBattle_Apply2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ApplyAttack
	{
		get
		{
			return edStr.Inst.GetStr("UnionBattle_ApplyAttack");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string UnionBattle_ApplyTip
	{
		get
		{
			// UnionBattle_ApplyTip and UnionApplyTip above look alike but are different literals.
			// Picking the wrong property returns the other group's text.
			return edStr.Inst.GetStr("UnionBattle_ApplyTip");
		}
	}
}
