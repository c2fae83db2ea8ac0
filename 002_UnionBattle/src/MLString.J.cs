	public partial class MLString
		{
			/// <summary>
			/// The attribute arguments on this entry (all languages, empty Example and Note, Inline
			/// false) appear unchanged on each property in this class. Being a C# attribute, it has
			/// no effect at run time unless some code reads it by reflection. The getter passes the
			/// literal key "JianDing_AutoTargetCard", spelled exactly like the property name, to
			/// edStr.Inst.GetStr and returns whatever that call gives back.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_AutoTargetCard { get { return edStr.Inst.GetStr("JianDing_AutoTargetCard"); } }
			
			/// <summary>
			/// Each key is its own literal string, so this "2" entry is looked up separately from
			/// the one above it. The shared prefix plays no part in the lookup, and neither entry
			/// falls back to the other.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_AutoTargetCard2 { get { return edStr.Inst.GetStr("JianDing_AutoTargetCard2"); } }
			
			/// <summary>
			/// No backing field holds the text. Each read of the property makes a fresh GetStr call
			/// through edStr.Inst, so a caller reading it in a loop does one lookup per read. The
			/// returned text is whatever edStr.Inst yields at the moment of that read.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_AutoTargetCardLabel { get { return edStr.Inst.GetStr("JianDing_AutoTargetCardLabel"); } }
			
			/// <summary>
			/// The property name and the key string must be kept in step by hand. Renaming only the
			/// property changes what callers write but not the key sent to GetStr. Editing only the
			/// string changes which entry is fetched and leaves the two names out of line.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_AutoTargetLevel { get { return edStr.Inst.GetStr("JianDing_AutoTargetLevel"); } }
			
			/// <summary>
			/// The getter calls GetStr directly on the value of edStr.Inst. If Inst yields null
			/// when any of these properties is read, the read throws a NullReferenceException
			/// instead of returning text.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_ChengGong { get { return edStr.Inst.GetStr("JianDing_ChengGong"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_Hou { get { return edStr.Inst.GetStr("JianDing_Hou"); } }
			
			/// <summary>
			/// Five threshold entries follow, suffixed 1 through 5, and each is a separate key. No
			/// property here builds a key from a number, so a sixth threshold would need a new
			/// property with its own literal key.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_LevelThreshold1 { get { return edStr.Inst.GetStr("JianDing_LevelThreshold1"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_LevelThreshold2 { get { return edStr.Inst.GetStr("JianDing_LevelThreshold2"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_LevelThreshold3 { get { return edStr.Inst.GetStr("JianDing_LevelThreshold3"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_LevelThreshold4 { get { return edStr.Inst.GetStr("JianDing_LevelThreshold4"); } }
			
			/// <summary>
			/// This is the highest-numbered threshold entry present. A caller choosing among them
			/// by a level value must map that value to one of the five named properties itself.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_LevelThreshold5 { get { return edStr.Inst.GetStr("JianDing_LevelThreshold5"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_OneGeneralChooseLeast { get { return edStr.Inst.GetStr("JianDing_OneGeneralChooseLeast"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_Qian { get { return edStr.Inst.GetStr("JianDing_Qian"); } }
			
			/// <summary>
			/// The getter has the same shape as its neighbours: a read-only static property with no
			/// setter. Callers can only read the text; they cannot assign a replacement through
			/// this class.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_SkillLevel { get { return edStr.Inst.GetStr("JianDing_SkillLevel"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDing_Zhong { get { return edStr.Inst.GetStr("JianDing_Zhong"); } }
			
			/// <summary>
			/// The key JianDingHelp has no underscore after its prefix, unlike the JianDing_
			/// entries. It is still sent to GetStr exactly as written, so its spelling must match
			/// the stored entry character for character.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDingHelp { get { return edStr.Inst.GetStr("JianDingHelp"); } }
			
			/// <summary>
			/// The JianDingShi_ entries form their own group of keys. They are sorted after the
			/// JianDing_ and JianDingHelp keys because, compared without case, "s" follows "_" and
			/// "h" at that position.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDingShi_BuPiPei { get { return edStr.Inst.GetStr("JianDingShi_BuPiPei"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDingShi_BuZu_Tip { get { return edStr.Inst.GetStr("JianDingShi_BuZu_Tip"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDingShi_Descr_GainFree { get { return edStr.Inst.GetStr("JianDingShi_Descr_GainFree"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDingShi_LeiXing { get { return edStr.Inst.GetStr("JianDingShi_LeiXing"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDingTip { get { return edStr.Inst.GetStr("JianDingTip"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianDingTip2 { get { return edStr.Inst.GetStr("JianDingTip2"); } }
			
			/// <summary>
			/// Jiang_li, JIANG_LI_WU_JIANG and the JiangLi_ entries below pass differently cased
			/// and punctuated strings to GetStr. Whether edStr treats any of them as the same key
			/// is decided inside edStr, not here. Callers must use the property they mean, since C#
			/// identifiers are case-sensitive.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string Jiang_li { get { return edStr.Inst.GetStr("Jiang_li"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIANG_LI_WU_JIANG { get { return edStr.Inst.GetStr("JIANG_LI_WU_JIANG"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIANG_LI_WU_JIANG_TIP { get { return edStr.Inst.GetStr("JIANG_LI_WU_JIANG_TIP"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIANG_LI_YI_TONG_GUO_YOU_JIAN { get { return edStr.Inst.GetStr("JIANG_LI_YI_TONG_GUO_YOU_JIAN"); } }
			
			/// <summary>
			/// The numbered JiangLi_ series in this class covers suffixes 0, 1, 2, 3, 6, 7 and 8,
			/// with no property for 4 or 5. A caller picking one of these by number has to stay
			/// within the suffixes that exist.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_0 { get { return edStr.Inst.GetStr("JiangLi_0"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_1 { get { return edStr.Inst.GetStr("JiangLi_1"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_2 { get { return edStr.Inst.GetStr("JiangLi_2"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_3 { get { return edStr.Inst.GetStr("JiangLi_3"); } }
			
			/// <summary>
			/// The series continues at suffix 6 right after 3. The sorted order of the keys puts
			/// these entries next to each other.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_6 { get { return edStr.Inst.GetStr("JiangLi_6"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_7 { get { return edStr.Inst.GetStr("JiangLi_7"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_8 { get { return edStr.Inst.GetStr("JiangLi_8"); } }
			
			/// <summary>
			/// Six entries share the JiangLi_CaiShen_ prefix and sit together because of the key
			/// ordering. Each is still fetched on its own key, with no grouping logic in the
			/// getters.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_CaiShen_Button { get { return edStr.Inst.GetStr("JiangLi_CaiShen_Button"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_CaiShen_Content { get { return edStr.Inst.GetStr("JiangLi_CaiShen_Content"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_CaiShen_DangQianYuanBao { get { return edStr.Inst.GetStr("JiangLi_CaiShen_DangQianYuanBao"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_CaiShen_Need { get { return edStr.Inst.GetStr("JiangLi_CaiShen_Need"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_CaiShen_NoChance { get { return edStr.Inst.GetStr("JiangLi_CaiShen_NoChance"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_CaiShen_ShenYuCiShu { get { return edStr.Inst.GetStr("JiangLi_CaiShen_ShenYuCiShu"); } }
			
			/// <summary>
			/// JiangLi_DanBi_Tip and JiangLi_LeiJi_Tip are separate keys despite their matching
			/// "_Tip" endings. A change to one entry's text does not reach the other.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_DanBi_Tip { get { return edStr.Inst.GetStr("JiangLi_DanBi_Tip"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_LeiJi_Tip { get { return edStr.Inst.GetStr("JiangLi_LeiJi_Tip"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_LingJiang_Item { get { return edStr.Inst.GetStr("JiangLi_LingJiang_Item"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_LingJiang_Tip { get { return edStr.Inst.GetStr("JiangLi_LingJiang_Tip"); } }
			
			/// <summary>
			/// The JiangLi_MiZhao_ entries come next. JiangLi_MiZhao_Tip_ChongZhi extends the key
			/// of JiangLi_MiZhao_Tip but is looked up independently.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_MiZhao_CountDown { get { return edStr.Inst.GetStr("JiangLi_MiZhao_CountDown"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_MiZhao_Tip { get { return edStr.Inst.GetStr("JiangLi_MiZhao_Tip"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_MiZhao_Tip_ChongZhi { get { return edStr.Inst.GetStr("JiangLi_MiZhao_Tip_ChongZhi"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_QianDao_Tip_7 { get { return edStr.Inst.GetStr("JiangLi_QianDao_Tip_7"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_QianDao_Title { get { return edStr.Inst.GetStr("JiangLi_QianDao_Title"); } }
			
			/// <summary>
			/// Seven JiangLi_WZSJ_ entries follow, each returning the text for its own key, such as
			/// Bracket, Collect or Confirm. Nothing in these getters combines or formats them.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_WZSJ_Bracket { get { return edStr.Inst.GetStr("JiangLi_WZSJ_Bracket"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_WZSJ_Collect { get { return edStr.Inst.GetStr("JiangLi_WZSJ_Collect"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_WZSJ_Confirm { get { return edStr.Inst.GetStr("JiangLi_WZSJ_Confirm"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_WZSJ_Free { get { return edStr.Inst.GetStr("JiangLi_WZSJ_Free"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_WZSJ_Lack { get { return edStr.Inst.GetStr("JiangLi_WZSJ_Lack"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_WZSJ_Opened { get { return edStr.Inst.GetStr("JiangLi_WZSJ_Opened"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiangLi_WZSJ_Tip { get { return edStr.Inst.GetStr("JiangLi_WZSJ_Tip"); } }
			
			/// <summary>
			/// The entries run in the order of their keys compared without case, with an underscore
			/// sorting before letters. JiangLi_WZSJ_Tip comes before JianJie because the fifth
			/// characters are "g" and "j". Jiang_li comes before JiangLi_0 because "_" sorts before
			/// "l". Putting a new key where its lowercased form falls keeps this order.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JianJie { get { return edStr.Inst.GetStr("JianJie"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string Jiao_Qiang { get { return edStr.Inst.GetStr("Jiao_Qiang"); } }
			
			/// <summary>
			/// Three entries share the JIE_CHU_BANG_DING stem. The "_CUN_SHI" and "_CUN_SHI_2"
			/// variants are separate keys, each with its own property.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_CHU_BANG_DING { get { return edStr.Inst.GetStr("JIE_CHU_BANG_DING"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_CHU_BANG_DING_CUN_SHI { get { return edStr.Inst.GetStr("JIE_CHU_BANG_DING_CUN_SHI"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_CHU_BANG_DING_CUN_SHI_2 { get { return edStr.Inst.GetStr("JIE_CHU_BANG_DING_CUN_SHI_2"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_SHOU { get { return edStr.Inst.GetStr("JIE_SHOU"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_SHOU_CHENG_GONG { get { return edStr.Inst.GetStr("JIE_SHOU_CHENG_GONG"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_SUO_JUN_SHI_TI_XING { get { return edStr.Inst.GetStr("JIE_SUO_JUN_SHI_TI_XING"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_SUO_XIN_WU_JIANG_LAN { get { return edStr.Inst.GetStr("JIE_SUO_XIN_WU_JIANG_LAN"); } }
			
			/// <summary>
			/// JIE_YUAN starts a run of entries with that stem, including the JIE_YUAN_PANEL_
			/// group. Each one makes its own GetStr call.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN { get { return edStr.Inst.GetStr("JIE_YUAN"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_CI_SHU_YONG_WAN { get { return edStr.Inst.GetStr("JIE_YUAN_CI_SHU_YONG_WAN"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_PANEL_CURRENT_YING_XIONG_TIE { get { return edStr.Inst.GetStr("JIE_YUAN_PANEL_CURRENT_YING_XIONG_TIE"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_PANEL_HUN_YU_JIE_YUAN { get { return edStr.Inst.GetStr("JIE_YUAN_PANEL_HUN_YU_JIE_YUAN"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_PANEL_QUE_REN_HUN_YU { get { return edStr.Inst.GetStr("JIE_YUAN_PANEL_QUE_REN_HUN_YU"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_PANEL_YING_XIONG_TIE_JIE_YUAN { get { return edStr.Inst.GetStr("JIE_YUAN_PANEL_YING_XIONG_TIE_JIE_YUAN"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_PANEL_YXT_BU_ZU { get { return edStr.Inst.GetStr("JIE_YUAN_PANEL_YXT_BU_ZU"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_QU_LIAN_HUA { get { return edStr.Inst.GetStr("JIE_YUAN_QU_LIAN_HUA"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_QUE_REN_YXT { get { return edStr.Inst.GetStr("JIE_YUAN_QUE_REN_YXT"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIE_YUAN_SHI_BAI { get { return edStr.Inst.GetStr("JIE_YUAN_SHI_BAI"); } }
			
			/// <summary>
			/// JieDongFeng_Defeated and JieDongFeng_Win are a pair of separate keys. A caller must
			/// choose which one to read; neither getter picks between them.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JieDongFeng_Defeated { get { return edStr.Inst.GetStr("JieDongFeng_Defeated"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JieDongFeng_Win { get { return edStr.Inst.GetStr("JieDongFeng_Win"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIFEN_JIANGLI { get { return edStr.Inst.GetStr("JIFEN_JIANGLI"); } }
			
			/// <summary>
			/// JIN_RI_JIE_YUAN sorts here rather than with the JIE_YUAN entries because its key
			/// starts "jin_", which follows "jif" when compared without case.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIN_RI_JIE_YUAN { get { return edStr.Inst.GetStr("JIN_RI_JIE_YUAN"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIN_RU { get { return edStr.Inst.GetStr("JIN_RU"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIN_RU_SHANG_DIAN { get { return edStr.Inst.GetStr("JIN_RU_SHANG_DIAN"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIN_RU_ZHU_YE { get { return edStr.Inst.GetStr("JIN_RU_ZHU_YE"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JinDu { get { return edStr.Inst.GetStr("JinDu"); } }
			
			/// <summary>
			/// Four entries share the JING_JI_ stem. JING_JI_ZHUANG_DAO_SHANG_XIAN sorts after the
			/// JING_JI_CHANG_ entries because "z" follows "c" at the seventh character.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JING_JI_CHANG { get { return edStr.Inst.GetStr("JING_JI_CHANG"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JING_JI_CHANG_DES { get { return edStr.Inst.GetStr("JING_JI_CHANG_DES"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JING_JI_CHANG_MAX_BP { get { return edStr.Inst.GetStr("JING_JI_CHANG_MAX_BP"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JING_JI_ZHUANG_DAO_SHANG_XIAN { get { return edStr.Inst.GetStr("JING_JI_ZHUANG_DAO_SHANG_XIAN"); } }
			
			/// <summary>
			/// JING_JIU, JING_JIU_XIAO_GUO_TIP, JingJiu_ChongTu and JingjiuXiaoguo1 and 2 are five
			/// separate keys with different casing and underscores. Each property passes only its
			/// own string.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JING_JIU { get { return edStr.Inst.GetStr("JING_JIU"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JING_JIU_XIAO_GUO_TIP { get { return edStr.Inst.GetStr("JING_JIU_XIAO_GUO_TIP"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JING_YAN { get { return edStr.Inst.GetStr("JING_YAN"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JingDingShi_BuZu_ZhengYing { get { return edStr.Inst.GetStr("JingDingShi_BuZu_ZhengYing"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JingJiChang_CD { get { return edStr.Inst.GetStr("JingJiChang_CD"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JingJiChang_TiaoGuo { get { return edStr.Inst.GetStr("JingJiChang_TiaoGuo"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JingJiu_ChongTu { get { return edStr.Inst.GetStr("JingJiu_ChongTu"); } }
			
			/// <summary>
			/// JingjiuXiaoguo1 and JingjiuXiaoguo2 are separate literal keys. No property here
			/// chooses between them by an index.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JingjiuXiaoguo1 { get { return edStr.Inst.GetStr("JingjiuXiaoguo1"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JingjiuXiaoguo2 { get { return edStr.Inst.GetStr("JingjiuXiaoguo2"); } }
			
			/// <summary>
			/// Both JingYingBoss_ entries return plain looked-up text. Any numbers or names a
			/// caller wants in that text must be inserted by the caller after the read.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JingYingBoss_Come { get { return edStr.Inst.GetStr("JingYingBoss_Come"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JingYingBoss_Continue { get { return edStr.Inst.GetStr("JingYingBoss_Continue"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JinRi_DengLu_JiangLi { get { return edStr.Inst.GetStr("JinRi_DengLu_JiangLi"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JinRi_TiaoZhan_Wan { get { return edStr.Inst.GetStr("JinRi_TiaoZhan_Wan"); } }
			
			/// <summary>
			/// JinriKeGoumaiCishu sorts after JinRi_TiaoZhan_Wan because, compared without case,
			/// "jinri_" comes before "jinrik".
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JinriKeGoumaiCishu { get { return edStr.Inst.GetStr("JinriKeGoumaiCishu"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JinRu_XiaYiCeng { get { return edStr.Inst.GetStr("JinRu_XiaYiCeng"); } }
			
			/// <summary>
			/// jiTui_Num and jiTui_Use begin with a lowercase letter, unlike their neighbours.
			/// Callers must match that casing exactly, and the same spelling is sent to GetStr.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string jiTui_Num { get { return edStr.Inst.GetStr("jiTui_Num"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string jiTui_Use { get { return edStr.Inst.GetStr("jiTui_Use"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JIUGONGGE_ZHENXING_TIPS { get { return edStr.Inst.GetStr("JIUGONGGE_ZHENXING_TIPS"); } }
			
			/// <summary>
			/// JiXu sorts after JIUGONGGE_ZHENXING_TIPS because "x" follows "u" at the third
			/// character.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JiXu { get { return edStr.Inst.GetStr("JiXu"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JU_LI_JIE_ZHI { get { return edStr.Inst.GetStr("JU_LI_JIE_ZHI"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JU_LI_TAO_PAO { get { return edStr.Inst.GetStr("JU_LI_TAO_PAO"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JU_QING { get { return edStr.Inst.GetStr("JU_QING"); } }
			
			/// <summary>
			/// JUE_JUE and JUE_JUE_YAO_QING are separate keys. The longer key is not derived from
			/// the shorter one, and both are looked up in full.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUE_JUE { get { return edStr.Inst.GetStr("JUE_JUE"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUE_JUE_YAO_QING { get { return edStr.Inst.GetStr("JUE_JUE_YAO_QING"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUE_XING { get { return edStr.Inst.GetStr("JUE_XING"); } }
			
			/// <summary>
			/// JueXing_ChongTu and JueXingConflict are two properties with two different keys. Each
			/// fetches only its own entry, so changing the text behind one leaves the other as it
			/// was.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JueXing_ChongTu { get { return edStr.Inst.GetStr("JueXing_ChongTu"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JueXing_ManJi { get { return edStr.Inst.GetStr("JueXing_ManJi"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JueXingConflict { get { return edStr.Inst.GetStr("JueXingConflict"); } }
			
			/// <summary>
			/// JueXingHelp and JueXingHelpTip are separate entries. Reading the help text does not
			/// also fetch the tip.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JueXingHelp { get { return edStr.Inst.GetStr("JueXingHelp"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JueXingHelpTip { get { return edStr.Inst.GetStr("JueXingHelpTip"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JuLiKaiFang { get { return edStr.Inst.GetStr("JuLiKaiFang"); } }
			
			/// <summary>
			/// Five entries share the JUN_LING_ stem and sit together because of the key ordering.
			/// Each property makes one independent lookup.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_LING_BU_ZU_TALK { get { return edStr.Inst.GetStr("JUN_LING_BU_ZU_TALK"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_LING_FU_TIME { get { return edStr.Inst.GetStr("JUN_LING_FU_TIME"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_LING_HUI_FU_YAO { get { return edStr.Inst.GetStr("JUN_LING_HUI_FU_YAO"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_LING_SHI_YONG_TIP { get { return edStr.Inst.GetStr("JUN_LING_SHI_YONG_TIP"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_LING_ZHUANG_SHI_YONG_TIP { get { return edStr.Inst.GetStr("JUN_LING_ZHUANG_SHI_YONG_TIP"); } }
			
			/// <summary>
			/// The JUN_SHI_JIN_NANG_ entries are numbered 0 through 5. The matching _Desc_ entries
			/// below exist only for suffixes 2 through 5, so no Desc property is available here for
			/// 0 or 1.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_0 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_0"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_1 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_1"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_2 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_2"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_3 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_3"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_4 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_4"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_5 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_5"); } }
			
			/// <summary>
			/// The Desc series starts at 2. Code pairing a JUN_SHI_JIN_NANG_ entry with its
			/// description has to handle suffixes 0 and 1, which have no Desc property in this
			/// class.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_Desc_2 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_2"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_Desc_3 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_3"); } }
			
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_Desc_4 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_4"); } }
			
			/// <summary>
			/// This is the last entry in the sorted run. Like the others, it returns the result of
			/// GetStr for its literal key each time it is read, with nothing stored between reads.
			/// </summary>
			[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")] 
			public static string JUN_SHI_JIN_NANG_Desc_5 { get { return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_5"); } }
		}
