public partial class MLString
{
	/// <summary>
	/// Every member of this partial class has the same shape: a static read-only property whose
	/// getter passes a string literal to edStr.Inst.GetStr and returns the result unchanged.
	/// Nothing is stored in this class. Each read makes a fresh call, so a value reflects the state
	/// behind edStr.Inst at the moment of the read, not at the moment the type was loaded.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIPWelfare{get{return edStr.Inst.GetStr("VIPWelfare");}}
	/// <summary>
	/// The ML attribute arguments are the same on every entry in this part, with one exception
	/// further down. Any code that reflects over these attributes gets identical Languages,
	/// Example, Inline and Note values for all the others.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VIPWelfareTip{get{return edStr.Inst.GetStr("VIPWelfareTip");}}
	/// <summary>
	/// The key is a separate string literal and is not built from the property name, for example
	/// with nameof. Renaming a property therefore leaves its lookup key as it was. In every entry
	/// here the literal is spelled exactly like the property name, including case and underscores,
	/// and that match has to be kept by hand.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisitTip{get{return edStr.Inst.GetStr("VisitTip");}}
	/// <summary>
	/// Several key styles sit side by side, such as underscore-separated
	/// VisualBoss_Introduction_Detail next to VisualBossAttackNum with no separators. Nothing here
	/// changes case or style before the call, so GetStr receives each literal exactly as written.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBoss_Introduction_Detail{get{return edStr.Inst.GetStr("VisualBoss_Introduction_Detail");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBoss_Introduction_Title{get{return edStr.Inst.GetStr("VisualBoss_Introduction_Title");}}
	/// <summary>
	/// No getter takes arguments. Any text read from here that needs values inserted must be
	/// formatted by the caller after the read; this class inserts nothing.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBoss_ResultFormat{get{return edStr.Inst.GetStr("VisualBoss_ResultFormat");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBossAttackNum{get{return edStr.Inst.GetStr("VisualBossAttackNum");}}
	/// <summary>
	/// Entries run in roughly alphabetical order by key, ignoring case. Placing a new entry by that
	/// order keeps related keys next to each other, since the code itself has no grouping.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBossKeZhi{get{return edStr.Inst.GetStr("VisualBossKeZhi");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBossLabel{get{return edStr.Inst.GetStr("VisualBossLabel");}}
	/// <summary>
	/// Each read costs a call through edStr.Inst plus a GetStr lookup. A caller that uses the same
	/// text many times in a loop can read the property once into a local, which gives the same
	/// result as long as nothing behind edStr.Inst changes in between.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBossPlayInfo{get{return edStr.Inst.GetStr("VisualBossPlayInfo");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBossText{get{return edStr.Inst.GetStr("VisualBossText");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string VisualBossWeak{get{return edStr.Inst.GetStr("VisualBossWeak");}}
	/// <summary>
	/// WAN_CHENG and WAN_CHENG_DU are separate keys. One being a prefix of the other has no effect,
	/// because GetStr is always handed the whole literal, never a part of it.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WAN_CHENG{get{return edStr.Inst.GetStr("WAN_CHENG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WAN_CHENG_DU{get{return edStr.Inst.GetStr("WAN_CHENG_DU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WAN_JIA{get{return edStr.Inst.GetStr("WAN_JIA");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WAN_JIA_XIAO_XI{get{return edStr.Inst.GetStr("WAN_JIA_XIAO_XI");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WAN_JIA_XIAO_XI_INFO{get{return edStr.Inst.GetStr("WAN_JIA_XIAO_XI_INFO");}}
	/// <summary>
	/// WanliZhaomuBide4Xing and WanliZhaomuSong4Xing differ only in their middle segment. The digit
	/// is part of each literal and is not parsed or used as a number anywhere in this class.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WanliZhaomuBide4Xing{get{return edStr.Inst.GetStr("WanliZhaomuBide4Xing");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WanliZhaomuSong4Xing{get{return edStr.Inst.GetStr("WanliZhaomuSong4Xing");}}
	/// <summary>
	/// This is the only entry in this part with Languages = LanguageType.ZH and a non-empty Note.
	/// Its getter has the same call shape as all the others. Any difference in handling therefore
	/// comes from whatever reads the attribute; the getter itself checks no language.
	/// </summary>
	[ML(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "机锋网用到")]
	public static string WanShanXinXi{get{return edStr.Inst.GetStr("WanShanXinXi");}}
	/// <summary>
	/// WEI is a short key and also the prefix of many keys that follow. Each one is still looked up
	/// as its own full literal, so the shared prefix creates no link between their values.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI{get{return edStr.Inst.GetStr("WEI");}}
	/// <summary>
	/// The WEI_BO_ entries form the longest run in this part that shares one prefix. They are held
	/// together only by their alphabetical position; no code groups them, loops over them or builds
	/// their keys from parts.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_BANG_DING_CHENG_GONG{get{return edStr.Inst.GetStr("WEI_BO_BANG_DING_CHENG_GONG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_BANG_DING_CHU_CUO{get{return edStr.Inst.GetStr("WEI_BO_BANG_DING_CHU_CUO");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CI_RI_HUI_FU{get{return edStr.Inst.GetStr("WEI_BO_CI_RI_HUI_FU");}}
	/// <summary>
	/// The WEI_BO_CONTENT_ keys differ only in their last segment. A caller that picks one of them
	/// by some category has to choose the property directly, because no method here maps a category
	/// to a key.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CONTENT_BAND_DING{get{return edStr.Inst.GetStr("WEI_BO_CONTENT_BAND_DING");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CONTENT_CHOU_KA{get{return edStr.Inst.GetStr("WEI_BO_CONTENT_CHOU_KA");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CONTENT_CHUANG_GUAN{get{return edStr.Inst.GetStr("WEI_BO_CONTENT_CHUANG_GUAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CONTENT_JIN_SHENG{get{return edStr.Inst.GetStr("WEI_BO_CONTENT_JIN_SHENG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CONTENT_JUE_XING{get{return edStr.Inst.GetStr("WEI_BO_CONTENT_JUE_XING");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CONTENT_SHENG_JI{get{return edStr.Inst.GetStr("WEI_BO_CONTENT_SHENG_JI");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CONTENT_TIAO_ZHAN{get{return edStr.Inst.GetStr("WEI_BO_CONTENT_TIAO_ZHAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_CONTENT_YAO_QING_MA{get{return edStr.Inst.GetStr("WEI_BO_CONTENT_YAO_QING_MA");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_FEN_XIANG{get{return edStr.Inst.GetStr("WEI_BO_FEN_XIANG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_JIANG_LI_FA_SONG{get{return edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_JUN_LING_HUI_FU{get{return edStr.Inst.GetStr("WEI_BO_JUN_LING_HUI_FU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_MING_RI{get{return edStr.Inst.GetStr("WEI_BO_MING_RI");}}
	/// <summary>
	/// Every getter here returns only what GetStr returns. This class adds no default, fallback
	/// text or null check, so a caller receives exactly what edStr.Inst supplies for the key.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_QU_XIAO_DENG_LU{get{return edStr.Inst.GetStr("WEI_BO_QU_XIAO_DENG_LU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_SUCCESS{get{return edStr.Inst.GetStr("WEI_BO_SUCCESS");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_TI_LI_HUI_FU{get{return edStr.Inst.GetStr("WEI_BO_TI_LI_HUI_FU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_TIP_JIA_TONG_QIAN{get{return edStr.Inst.GetStr("WEI_BO_TIP_JIA_TONG_QIAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_TIP_JUN_LING_BU_MAN{get{return edStr.Inst.GetStr("WEI_BO_TIP_JUN_LING_BU_MAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_TIP_TI_LI_BU_MAN{get{return edStr.Inst.GetStr("WEI_BO_TIP_TI_LI_BU_MAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_XIAZAIDIZHI{get{return edStr.Inst.GetStr("WEI_BO_XIAZAIDIZHI");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_YI_BANG_DING{get{return edStr.Inst.GetStr("WEI_BO_YI_BANG_DING");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_YI_FEN_XIANG{get{return edStr.Inst.GetStr("WEI_BO_YI_FEN_XIANG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_BO_ZHANG_HAO{get{return edStr.Inst.GetStr("WEI_BO_ZHANG_HAO");}}
	/// <summary>
	/// WEI_GUO, WU_GUO and their neighbours follow the same pattern as the rest. Two keys with
	/// similar spelling are still unrelated entries; no value depends on another.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_GUO{get{return edStr.Inst.GetStr("WEI_GUO");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_HUO_DE_WU_HUN{get{return edStr.Inst.GetStr("WEI_HUO_DE_WU_HUN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_JIAN_DING{get{return edStr.Inst.GetStr("WEI_JIAN_DING");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_KAI_FANG{get{return edStr.Inst.GetStr("WEI_KAI_FANG");}}
	/// <summary>
	/// WEI_WANG and WEI_WANG2 are distinct keys. The trailing 2 is part of the literal, and this
	/// code has no fallback from one to the other.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_WANG{get{return edStr.Inst.GetStr("WEI_WANG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_WANG2{get{return edStr.Inst.GetStr("WEI_WANG2");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_ZHAO_DAO_WAN_JIA{get{return edStr.Inst.GetStr("WEI_ZHAO_DAO_WAN_JIA");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEI_ZHAO_HUAN_DENG_JI{get{return edStr.Inst.GetStr("WEI_ZHAO_HUAN_DENG_JI");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WEN_HOU{get{return edStr.Inst.GetStr("WEN_HOU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WO_DE_HAO_YOU{get{return edStr.Inst.GetStr("WO_DE_HAO_YOU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WO_DE_HAO_YOU_MAN_LE{get{return edStr.Inst.GetStr("WO_DE_HAO_YOU_MAN_LE");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WO_DE_HAO_YOU_YI_MAN{get{return edStr.Inst.GetStr("WO_DE_HAO_YOU_YI_MAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WODE_PAIMING{get{return edStr.Inst.GetStr("WODE_PAIMING");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU{get{return edStr.Inst.GetStr("WU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_GUO{get{return edStr.Inst.GetStr("WU_GUO");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_HUN_BU_ZU{get{return edStr.Inst.GetStr("WU_HUN_BU_ZU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_HUN_ZHAO_HUAN{get{return edStr.Inst.GetStr("WU_HUN_ZHAO_HUAN");}}
	/// <summary>
	/// WU_JIANG and the later WU_JIANG2 are separate lookups with separate literals. Reading one
	/// never reads the other.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_JIANG{get{return edStr.Inst.GetStr("WU_JIANG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_JIANG_JI_SHA{get{return edStr.Inst.GetStr("WU_JIANG_JI_SHA");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_JIANG_LAN_WEI_SHU{get{return edStr.Inst.GetStr("WU_JIANG_LAN_WEI_SHU");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_JIANG_NENG_LI_TI_SHENG{get{return edStr.Inst.GetStr("WU_JIANG_NENG_LI_TI_SHENG");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_JIANG_TU_JIAN{get{return edStr.Inst.GetStr("WU_JIANG_TU_JIAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_JIANG_TU_JIAN_TIP{get{return edStr.Inst.GetStr("WU_JIANG_TU_JIAN_TIP");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_JIANG_YI_LAN{get{return edStr.Inst.GetStr("WU_JIANG_YI_LAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_JIANG2{get{return edStr.Inst.GetStr("WU_JIANG2");}}
	/// <summary>
	/// WU_QI_GONG_JI_2 ends in an underscore plus digit, while WU_JIANG2 and WEI_WANG2 put the
	/// digit straight after the name. The key must be copied with that exact form, since the
	/// literal is what is passed.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_QI_GONG_JI{get{return edStr.Inst.GetStr("WU_QI_GONG_JI");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_QI_GONG_JI_2{get{return edStr.Inst.GetStr("WU_QI_GONG_JI_2");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_QI_LAN{get{return edStr.Inst.GetStr("WU_QI_LAN");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WU_QIONG_DA{get{return edStr.Inst.GetStr("WU_QIONG_DA");}}
	/// <summary>
	/// WuaJiangFilter_LingXingWuJiang is spelled with Wua, unlike the six WuJiangFilter_ entries
	/// further down. For that reason it sorts apart from them in this list; its literal has to stay
	/// as written for the lookup to ask for the same key.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuaJiangFilter_LingXingWuJiang{get{return edStr.Inst.GetStr("WuaJiangFilter_LingXingWuJiang");}}
	/// <summary>
	/// The WuHun_ block is a grid of eighteen entries: the three segments Bu, Ce and Gong, each
	/// with Attack, Defence and Hp, and each of those with a Tip twin. A caller that chooses an
	/// entry by segment and stat has to map the pair to a property itself, because no key is
	/// assembled here.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Bu_Attack{get{return edStr.Inst.GetStr("WuHun_Bu_Attack");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Bu_AttackTip{get{return edStr.Inst.GetStr("WuHun_Bu_AttackTip");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Bu_Defence{get{return edStr.Inst.GetStr("WuHun_Bu_Defence");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Bu_DefenceTip{get{return edStr.Inst.GetStr("WuHun_Bu_DefenceTip");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Bu_Hp{get{return edStr.Inst.GetStr("WuHun_Bu_Hp");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Bu_HpTip{get{return edStr.Inst.GetStr("WuHun_Bu_HpTip");}}
	/// <summary>
	/// The Ce entries repeat the Bu layout exactly: Attack, AttackTip, Defence, DefenceTip, Hp,
	/// HpTip. When adding a stat to one segment, the same six-entry pattern is what the other
	/// segments show.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Ce_Attack{get{return edStr.Inst.GetStr("WuHun_Ce_Attack");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Ce_AttackTip{get{return edStr.Inst.GetStr("WuHun_Ce_AttackTip");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Ce_Defence{get{return edStr.Inst.GetStr("WuHun_Ce_Defence");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Ce_DefenceTip{get{return edStr.Inst.GetStr("WuHun_Ce_DefenceTip");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Ce_Hp{get{return edStr.Inst.GetStr("WuHun_Ce_Hp");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Ce_HpTip{get{return edStr.Inst.GetStr("WuHun_Ce_HpTip");}}
	/// <summary>
	/// The Gong entries close the grid with the same six keys. Each Tip key is a separate lookup
	/// from its base key; reading the base never reads the Tip.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Gong_Attack{get{return edStr.Inst.GetStr("WuHun_Gong_Attack");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Gong_AttackTip{get{return edStr.Inst.GetStr("WuHun_Gong_AttackTip");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Gong_Defence{get{return edStr.Inst.GetStr("WuHun_Gong_Defence");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Gong_DefenceTip{get{return edStr.Inst.GetStr("WuHun_Gong_DefenceTip");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Gong_Hp{get{return edStr.Inst.GetStr("WuHun_Gong_Hp");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Gong_HpTip{get{return edStr.Inst.GetStr("WuHun_Gong_HpTip");}}
	/// <summary>
	/// WuHun_Use keeps the underscore form but is not part of the three-by-three grid above. The
	/// WuHun keys that follow drop the underscore entirely, so both forms exist under the same
	/// leading word.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHun_Use{get{return edStr.Inst.GetStr("WuHun_Use");}}
	/// <summary>
	/// The WuHun keys from here to WuHunTip have no underscore after WuHun. Their alphabetical
	/// place after the WuHun_ block comes from that spelling, not from any grouping in the code.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunDianLack{get{return edStr.Inst.GetStr("WuHunDianLack");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunExp{get{return edStr.Inst.GetStr("WuHunExp");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunExpLack{get{return edStr.Inst.GetStr("WuHunExpLack");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunLackNum{get{return edStr.Inst.GetStr("WuHunLackNum");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunLevel{get{return edStr.Inst.GetStr("WuHunLevel");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunLevelMax{get{return edStr.Inst.GetStr("WuHunLevelMax");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunSchool{get{return edStr.Inst.GetStr("WuHunSchool");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunSchoolLabel{get{return edStr.Inst.GetStr("WuHunSchoolLabel");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunText{get{return edStr.Inst.GetStr("WuHunText");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuHunTip{get{return edStr.Inst.GetStr("WuHunTip");}}
	/// <summary>
	/// WuJiang_ChuShou, WUJIANG_INFO2 and WuJiang_JueXing sit next to each other only because the
	/// ordering ignores case. As literals passed to GetStr they keep their exact casing, so they
	/// are not interchangeable spellings of one key.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiang_ChuShou{get{return edStr.Inst.GetStr("WuJiang_ChuShou");}}
	/// <summary>
	/// The WUJIANG_INFO entries carry numeric suffixes that run from 2 to 5 in this part. A caller
	/// that selects one by number has to map the number to the property itself, because no getter
	/// accepts an index.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_INFO2{get{return edStr.Inst.GetStr("WUJIANG_INFO2");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_INFO3{get{return edStr.Inst.GetStr("WUJIANG_INFO3");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_INFO4{get{return edStr.Inst.GetStr("WUJIANG_INFO4");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_INFO5{get{return edStr.Inst.GetStr("WUJIANG_INFO5");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiang_JueXing{get{return edStr.Inst.GetStr("WuJiang_JueXing");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiang_XunLian{get{return edStr.Inst.GetStr("WuJiang_XunLian");}}
	/// <summary>
	/// WUJIANG_XUNLIAN_INFO1 through WUJIANG_XUNLIAN_INFO5 are five separate keys with one getter
	/// each. As with the other numbered keys, the digit is only part of the literal, and nothing
	/// here loops over or validates the range.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_XUNLIAN_INFO1{get{return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO1");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_XUNLIAN_INFO2{get{return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO2");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_XUNLIAN_INFO3{get{return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO3");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_XUNLIAN_INFO4{get{return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO4");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WUJIANG_XUNLIAN_INFO5{get{return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO5");}}
	/// <summary>
	/// The six WuJiangFilter_ entries appear in alphabetical order of their key text. Code that
	/// needs them in some other sequence must arrange the properties itself.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangFilter_ErXingWuJiang{get{return edStr.Inst.GetStr("WuJiangFilter_ErXingWuJiang");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangFilter_LiuXingWuJiang{get{return edStr.Inst.GetStr("WuJiangFilter_LiuXingWuJiang");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangFilter_SanXingWuJiang{get{return edStr.Inst.GetStr("WuJiangFilter_SanXingWuJiang");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangFilter_SiXingWuJiang{get{return edStr.Inst.GetStr("WuJiangFilter_SiXingWuJiang");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangFilter_WuXingWuJiang{get{return edStr.Inst.GetStr("WuJiangFilter_WuXingWuJiang");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangFilter_YiXingWuJiang{get{return edStr.Inst.GetStr("WuJiangFilter_YiXingWuJiang");}}
	/// <summary>
	/// WuJiangNum, WuJiangSex and WuJiangShu have the same prefix as the filter keys above but no
	/// underscore after it. Each is an independent lookup.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangNum{get{return edStr.Inst.GetStr("WuJiangNum");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangSex{get{return edStr.Inst.GetStr("WuJiangSex");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuJiangShu{get{return edStr.Inst.GetStr("WuJiangShu");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WujiangYuan{get{return edStr.Inst.GetStr("WujiangYuan");}}
	/// <summary>
	/// WuQi1 through WuQi5 are five numbered keys with a getter each. Selecting one by number needs
	/// a mapping in the caller, for example 3 going to WuQi3, since no method here builds the key
	/// from an integer.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuQi1{get{return edStr.Inst.GetStr("WuQi1");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuQi2{get{return edStr.Inst.GetStr("WuQi2");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuQi3{get{return edStr.Inst.GetStr("WuQi3");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuQi4{get{return edStr.Inst.GetStr("WuQi4");}}
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuQi5{get{return edStr.Inst.GetStr("WuQi5");}}
	/// <summary>
	/// WuQiType shares the WuQi prefix but has no digit. It is a separate key and not part of the
	/// numbered run.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string WuQiType{get{return edStr.Inst.GetStr("WuQiType");}}
	/// <summary>
	/// This is the last entry in this part. Every key here begins with V, W or X, matching the
	/// range in the file name. An entry whose key starts with another letter would sit outside that
	/// range, even though the partial class itself places no limit on which part it is declared in.
	/// </summary>
	[ML(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string X_DIAN_ZUI_JIU_DU{get{return edStr.Inst.GetStr("X_DIAN_ZUI_JIU_DU");}}
}
