public partial class MLString
{
	/// <summary>
	/// Each property here follows one pattern: a static, expression-bodied getter that hands its
	/// own name, as a string literal, to edStr.Inst.GetStr and returns whatever that call yields.
	/// Nothing is cached in MLString, so every read makes a new lookup. The key literal must stay
	/// identical to the property name if either is renamed, or the property will silently ask for a
	/// different key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_0 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_0");

	/// <summary>
	/// The attribute above each getter carries metadata only and has no effect on what GetStr
	/// returns. Here, as on nearly every member, Languages is LanguageType.All, Example and Note
	/// are empty, and Inline is false.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_1 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_1");

	/// <summary>
	/// The suffix 10 is part of the key text and is not a number fed to any logic. No member orders
	/// or counts the run numerically.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_10 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_10");

	/// <summary>
	/// There is no indexer or loop that builds "JUN_SHI_ZHU_YAN_" plus a number. A caller wanting
	/// one entry of the run must read that property directly, and adding an entry means adding both
	/// a property and a matching key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_2 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_2");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_3 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_3");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_4 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_4");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_5 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_5");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_6 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_6");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_7 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_7");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_8 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_8");

	/// <summary>
	/// The run goes from 0 through 10, which is eleven properties. Each reaches GetStr
	/// independently, so reading all of them makes eleven separate calls.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JUN_SHI_ZHU_YAN_9 => edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_9");

	/// <summary>
	/// JunShiZhuYan and the JUN_SHI_ZHU_YAN_ entries above are separate keys, since the literals
	/// differ in letter case and underscores. Nothing here relates them, so whether they resolve to
	/// related text depends entirely on the store behind GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JunShiZhuYan => edStr.Inst.GetStr("JunShiZhuYan");

	/// <summary>
	/// The Title, WanBai, XiBai and ZhanBai variants share the JunShiZhuYan prefix only by name.
	/// Each passes its full literal, underscore included, and none derives its key from another.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JunShiZhuYan_Title => edStr.Inst.GetStr("JunShiZhuYan_Title");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JunShiZhuYan_WanBai => edStr.Inst.GetStr("JunShiZhuYan_WanBai");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JunShiZhuYan_XiBai => edStr.Inst.GetStr("JunShiZhuYan_XiBai");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JunShiZhuYan_ZhanBai => edStr.Inst.GetStr("JunShiZhuYan_ZhanBai");

	/// <summary>
	/// A getter with no parameters cannot insert values into the returned text. Any text that needs
	/// a name or number filled in must be completed by the caller after the read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KA_ZHU_BU_NENG_CUI_LIAN => edStr.Inst.GetStr("KA_ZHU_BU_NENG_CUI_LIAN");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KA_ZHU_BU_NENG_JUE_XING => edStr.Inst.GetStr("KA_ZHU_BU_NENG_JUE_XING");

	/// <summary>
	/// The return type is string, and the value is whatever GetStr supplies for the key. There is
	/// no null check or fallback here, so an unknown key yields exactly what GetStr returns for it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KA_ZU_ZONG_SHU_XING => edStr.Inst.GetStr("KA_ZU_ZONG_SHU_XING");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KaBaoKuoChong_MAX => edStr.Inst.GetStr("KaBaoKuoChong_MAX");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KaBaoKuoChong_Success => edStr.Inst.GetStr("KaBaoKuoChong_Success");

	/// <summary>
	/// Every key is written out in full rather than produced with nameof. The compiler therefore
	/// will not catch a mismatch between a renamed property and its literal, so both spellings must
	/// be edited together.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KaCao_Num => edStr.Inst.GetStr("KaCao_Num");

	/// <summary>
	/// KAI_QI is a prefix of the next four keys, but each lookup uses the whole string. Changing
	/// the text stored for KAI_QI does not affect KAI_QI_JING_JI_CHANG or the others unless the
	/// store behind GetStr links them.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAI_QI => edStr.Inst.GetStr("KAI_QI");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAI_QI_JING_JI_CHANG => edStr.Inst.GetStr("KAI_QI_JING_JI_CHANG");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAI_QI_JING_JI_CHANG_TI_SHI => edStr.Inst.GetStr("KAI_QI_JING_JI_CHANG_TI_SHI");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAI_QI_TAO_FA => edStr.Inst.GetStr("KAI_QI_TAO_FA");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAI_QI_TAO_FA_TI_SHI => edStr.Inst.GetStr("KAI_QI_TAO_FA_TI_SHI");

	/// <summary>
	/// Upper-case snake-case names and camel-style names sit side by side because each property
	/// mirrors its key. Changing a property's casing to fit a convention would also change the key
	/// it looks up.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KaiQi_MiMa => edStr.Inst.GetStr("KaiQi_MiMa");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KaiQi_Tip => edStr.Inst.GetStr("KaiQi_Tip");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KaPai_JiangLi => edStr.Inst.GetStr("KaPai_JiangLi");

	/// <summary>
	/// The three INFO keys and three INIT keys that follow are numbered 1 to 3 and are otherwise
	/// unrelated in this code. Each is read through its own property.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAPAI_XUNLIAN_INFO1 => edStr.Inst.GetStr("KAPAI_XUNLIAN_INFO1");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAPAI_XUNLIAN_INFO2 => edStr.Inst.GetStr("KAPAI_XUNLIAN_INFO2");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAPAI_XUNLIAN_INFO3 => edStr.Inst.GetStr("KAPAI_XUNLIAN_INFO3");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAPAI_XUNLIAN_INIT1 => edStr.Inst.GetStr("KAPAI_XUNLIAN_INIT1");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAPAI_XUNLIAN_INIT2 => edStr.Inst.GetStr("KAPAI_XUNLIAN_INIT2");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KAPAI_XUNLIAN_INIT3 => edStr.Inst.GetStr("KAPAI_XUNLIAN_INIT3");

	/// <summary>
	/// Because these are static properties, callers read them without an MLString instance, for
	/// example MLString.KE_CHONG_ZHI_YUAN_WU_JIANG. Each read goes through edStr.Inst at that
	/// moment, not once when the type is initialised.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KE_CHONG_ZHI_YUAN_WU_JIANG => edStr.Inst.GetStr("KE_CHONG_ZHI_YUAN_WU_JIANG");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KE_HUO_DE_YIN_LIANG_N => edStr.Inst.GetStr("KE_HUO_DE_YIN_LIANG_N");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Ke_JueXing => edStr.Inst.GetStr("Ke_JueXing");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Ke_TuPo => edStr.Inst.GetStr("Ke_TuPo");

	/// <summary>
	/// The KeFuXinXi group holds five keys that differ only in suffix. Four are declared for
	/// LanguageType.All and one below is restricted, so members of the same family carry different
	/// attribute metadata.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KeFuXinXi_CW => edStr.Inst.GetStr("KeFuXinXi_CW");

	/// <summary>
	/// This is the only member here whose attribute sets Languages to LanguageType.ZH and gives a
	/// non-empty Note. The getter itself is unchanged, so the restriction matters only to code that
	/// reads the attribute, not to the lookup.
	/// </summary>
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "凤凰网客服信息")]
	public static string KeFuXinXi_FH => edStr.Inst.GetStr("KeFuXinXi_FH");

	/// <summary>
	/// Suffixes such as GaoQ, OP, CW and Fenvevia must be kept exactly as written in both the
	/// property and the key. The literal is the only link between the property and its stored text.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KeFuXinXi_GaoQ => edStr.Inst.GetStr("KeFuXinXi_GaoQ");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KeFuXinXi_OP => edStr.Inst.GetStr("KeFuXinXi_OP");

	/// <summary>
	/// Member order in the class has no effect on which key a getter requests. Moving
	/// KeFuXinXi_Fenvevia elsewhere among its siblings would not change any result of GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KeFuXinXi_Fenvevia => edStr.Inst.GetStr("KeFuXinXi_Fenvevia");

	/// <summary>
	/// KeJianDing does no computation of its own, like each of its neighbours. Each read costs one
	/// access to edStr.Inst plus one GetStr call.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KeJianDing => edStr.Inst.GetStr("KeJianDing");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KuoChong => edStr.Inst.GetStr("KuoChong");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KuoChong_KaBao => edStr.Inst.GetStr("KuoChong_KaBao");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KuoChong_KaBao2 => edStr.Inst.GetStr("KuoChong_KaBao2");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KuoChongkaBao_BuZu => edStr.Inst.GetStr("KuoChongkaBao_BuZu");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string KuoChongKaBao_Tip => edStr.Inst.GetStr("KuoChongKaBao_Tip");

	/// <summary>
	/// LackHunShi and LackSeniorHunShi are independent keys. Nothing here selects between them; the
	/// caller decides which one to read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LackHunShi => edStr.Inst.GetStr("LackHunShi");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LackSeniorHunShi => edStr.Inst.GetStr("LackSeniorHunShi");

	/// <summary>
	/// LAO_BING_ZU and LAO_BING_ZU_DENG_JI follow the same prefix-plus-suffix layout as other pairs
	/// here. Each string is fetched on its own.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LAO_BING_ZU => edStr.Inst.GetStr("LAO_BING_ZU");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LAO_BING_ZU_DENG_JI => edStr.Inst.GetStr("LAO_BING_ZU_DENG_JI");

	/// <summary>
	/// The four LEAVE_MESSAGE keys share a prefix, but nothing here chooses among INFO, LOSE, SUC
	/// and TO. Any branching happens where these properties are read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEAVE_MESSAGE_INFO => edStr.Inst.GetStr("LEAVE_MESSAGE_INFO");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEAVE_MESSAGE_LOSE => edStr.Inst.GetStr("LEAVE_MESSAGE_LOSE");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEAVE_MESSAGE_SUC => edStr.Inst.GetStr("LEAVE_MESSAGE_SUC");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEAVE_MESSAGE_TO => edStr.Inst.GetStr("LEAVE_MESSAGE_TO");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEIGU_HAOYOU_SHANGXIAN_TISHI => edStr.Inst.GetStr("LEIGU_HAOYOU_SHANGXIAN_TISHI");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEIGU_HAOYOUSHU => edStr.Inst.GetStr("LEIGU_HAOYOUSHU");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEIGU_LEIGUSHU => edStr.Inst.GetStr("LEIGU_LEIGUSHU");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEIGU_LIST_TIP => edStr.Inst.GetStr("LEIGU_LIST_TIP");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LENG_QUE_WEI_DAO => edStr.Inst.GetStr("LENG_QUE_WEI_DAO");

	/// <summary>
	/// Lev_Skill_Hight_Card is looked up with exactly this spelling. Any change to the spelling
	/// must be made in both the property name and the literal, or the two will no longer match.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Lev_Skill_Hight_Card => edStr.Inst.GetStr("Lev_Skill_Hight_Card");

	/// <summary>
	/// LEVEL_NOT_ENOUGH and Level_sort begin with the same word in different case. They pass
	/// different literals and are therefore distinct keys.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LEVEL_NOT_ENOUGH => edStr.Inst.GetStr("LEVEL_NOT_ENOUGH");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Level_sort => edStr.Inst.GetStr("Level_sort");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LevelReward_Condition => edStr.Inst.GetStr("LevelReward_Condition");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LevelReward_KeHuoDe => edStr.Inst.GetStr("LevelReward_KeHuoDe");

	/// <summary>
	/// MLString keeps no state of its own. Reading LI_JI_BIAN_DUI twice simply calls GetStr twice
	/// with the same key, and any difference between the two results comes from the store, not from
	/// this class.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LI_JI_BIAN_DUI => edStr.Inst.GetStr("LI_JI_BIAN_DUI");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LI_JI_ZHU_CE => edStr.Inst.GetStr("LI_JI_ZHU_CE");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LI_SHI_JI_LV => edStr.Inst.GetStr("LI_SHI_JI_LV");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LI_WU_XIANG => edStr.Inst.GetStr("LI_WU_XIANG");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LI_WU_XIANG_INFO => edStr.Inst.GetStr("LI_WU_XIANG_INFO");

	/// <summary>
	/// LIAN_SHENG_JIANG_LI and, further down, LianSheng_JiangLi are both declared. Their literals
	/// differ in case and underscores, so they are two lookups, not one.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LIAN_SHENG => edStr.Inst.GetStr("LIAN_SHENG");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LIAN_SHENG_JI_CHANG => edStr.Inst.GetStr("LIAN_SHENG_JI_CHANG");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LIAN_SHENG_JIANG_LI => edStr.Inst.GetStr("LIAN_SHENG_JIANG_LI");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LIAN_XI_KE_FU => edStr.Inst.GetStr("LIAN_XI_KE_FU");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LIANG_CI => edStr.Inst.GetStr("LIANG_CI");

	/// <summary>
	/// LianHua and the five properties after it form a family of six keys sharing the LianHua
	/// prefix. Extending it needs a new property for each key, since no member here builds a key
	/// from parts.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LianHua => edStr.Inst.GetStr("LianHua");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LianHuaLu => edStr.Inst.GetStr("LianHuaLu");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LianHuaLuHelp => edStr.Inst.GetStr("LianHuaLuHelp");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LianHuaTip => edStr.Inst.GetStr("LianHuaTip");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LianHuaWuJiang => edStr.Inst.GetStr("LianHuaWuJiang");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LianHuaZhuangBei => edStr.Inst.GetStr("LianHuaZhuangBei");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LianSheng_JiangLi => edStr.Inst.GetStr("LianSheng_JiangLi");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LianTiao_YuanBaoBuZu => edStr.Inst.GetStr("LianTiao_YuanBaoBuZu");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LIANXU_SHIYONG => edStr.Inst.GetStr("LIANXU_SHIYONG");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LIAO_TIAN_SHI => edStr.Inst.GetStr("LIAO_TIAN_SHI");

	/// <summary>
	/// LiaoTian_levelLimit has a lower-case segment in its key. The literal must keep that exact
	/// casing to stay equal to the property name.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiaoTian_levelLimit => edStr.Inst.GetStr("LiaoTian_levelLimit");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiaoTian_QuanFuHouQueDing => edStr.Inst.GetStr("LiaoTian_QuanFuHouQueDing");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiaoTian_VIPBuZu => edStr.Inst.GetStr("LiaoTian_VIPBuZu");

	/// <summary>
	/// The digit in LiBao_2 is only part of the key text, as in the numbered runs above. No value
	/// is passed alongside it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiBao_2 => edStr.Inst.GetStr("LiBao_2");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LIBAO_CDKEY => edStr.Inst.GetStr("LIBAO_CDKEY");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LieZhuan => edStr.Inst.GetStr("LieZhuan");

	/// <summary>
	/// LiLian and the thirty properties after it all begin with LiLian, the largest such family
	/// here. As far as this class is concerned, each is an unrelated GetStr call.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian => edStr.Inst.GetStr("LiLian");

	/// <summary>
	/// The getter takes no count argument. The 10 and 50 in LiLian_10Times and LiLian_50Times
	/// therefore select two different keys rather than act as a parameter.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_10Times => edStr.Inst.GetStr("LiLian_10Times");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_50Times => edStr.Inst.GetStr("LiLian_50Times");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_AddMax => edStr.Inst.GetStr("LiLian_AddMax");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Atk => edStr.Inst.GetStr("LiLian_Atk");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Attribute => edStr.Inst.GetStr("LiLian_Attribute");

	/// <summary>
	/// AutoCanceled, AutoCanceledDueToItem, AutoCanceledDueToYuanBao and AutoCanceledTip are four
	/// separate keys. The longer ones are not built by appending to the shorter, so the text for
	/// each can be edited in the store on its own.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_AutoCanceled => edStr.Inst.GetStr("LiLian_AutoCanceled");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_AutoCanceledDueToItem => edStr.Inst.GetStr("LiLian_AutoCanceledDueToItem");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_AutoCanceledDueToYuanBao => edStr.Inst.GetStr("LiLian_AutoCanceledDueToYuanBao");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_AutoCanceledTip => edStr.Inst.GetStr("LiLian_AutoCanceledTip");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_AutoCompletedTip => edStr.Inst.GetStr("LiLian_AutoCompletedTip");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_AutoSetting => edStr.Inst.GetStr("LiLian_AutoSetting");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_AutoStart => edStr.Inst.GetStr("LiLian_AutoStart");

	/// <summary>
	/// Names ending in Format, here and at ItemCostFormat, ItemLeftFormat and YuanBaoLeftFormat,
	/// still return the stored text unchanged. This class applies no string.Format, so filling in
	/// values is the reader's job.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_CurItemFormat => edStr.Inst.GetStr("LiLian_CurItemFormat");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Def => edStr.Inst.GetStr("LiLian_Def");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Failed => edStr.Inst.GetStr("LiLian_Failed");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Full => edStr.Inst.GetStr("LiLian_Full");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Help => edStr.Inst.GetStr("LiLian_Help");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Hp => edStr.Inst.GetStr("LiLian_Hp");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_ItemCostFormat => edStr.Inst.GetStr("LiLian_ItemCostFormat");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_ItemLeftFormat => edStr.Inst.GetStr("LiLian_ItemLeftFormat");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_ItemNotEnough => edStr.Inst.GetStr("LiLian_ItemNotEnough");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_ItemUsedUp => edStr.Inst.GetStr("LiLian_ItemUsedUp");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_LevelEffect => edStr.Inst.GetStr("LiLian_LevelEffect");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_NoSelectTip => edStr.Inst.GetStr("LiLian_NoSelectTip");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_PleaseSelect => edStr.Inst.GetStr("LiLian_PleaseSelect");

	/// <summary>
	/// LiLian_Succeed and LiLian_Failed carry no status themselves. These getters take no result
	/// argument, so whichever property a caller reads decides the text returned.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Succeed => edStr.Inst.GetStr("LiLian_Succeed");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_Use => edStr.Inst.GetStr("LiLian_Use");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_YuanBaoLeftFormat => edStr.Inst.GetStr("LiLian_YuanBaoLeftFormat");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_YuanBaoLimited => edStr.Inst.GetStr("LiLian_YuanBaoLimited");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LiLian_YuanBaoNotEnough => edStr.Inst.GetStr("LiLian_YuanBaoNotEnough");

	/// <summary>
	/// Limit_Num follows the LiLian family with a different prefix. As everywhere, the key literal
	/// repeats the property name character for character.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Limit_Num => edStr.Inst.GetStr("Limit_Num");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LING_DAO_JIA_CHENG => edStr.Inst.GetStr("LING_DAO_JIA_CHENG");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LING_DI_TYPE => edStr.Inst.GetStr("LING_DI_TYPE");

	/// <summary>
	/// LING_QU and LING_QU_CHENG_GONG are followed by LingQu_ChengGong. The second and third differ
	/// only in casing and underscores yet pass different literals, so editing the text for one
	/// leaves the other unchanged unless the store behind GetStr ties them.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LING_QU => edStr.Inst.GetStr("LING_QU");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LING_QU_CHENG_GONG => edStr.Inst.GetStr("LING_QU_CHENG_GONG");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LingQu_ChengGong => edStr.Inst.GetStr("LingQu_ChengGong");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LingQu_CiShu => edStr.Inst.GetStr("LingQu_CiShu");

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LingQu_CiShuYiMan => edStr.Inst.GetStr("LingQu_CiShuYiMan");

	/// <summary>
	/// LingQu_TiaoJianBuManZu ends this class body. A new entry can be placed anywhere in the
	/// class, since a member's position has no bearing on the key it requests.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string LingQu_TiaoJianBuManZu => edStr.Inst.GetStr("LingQu_TiaoJianBuManZu");
}
