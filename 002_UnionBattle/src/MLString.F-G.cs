/*
 * Exposes language-dependent text as static read-only string properties of the partial MLString
 * class. Each getter passes its own name, as a string literal, to edStr.Inst.GetStr and returns
 * the result unchanged. This part of the class keeps no state: it has no fields, no caching and no
 * required call order, so every read does a fresh lookup. Each property also carries an
 * MLAttribute that records its LanguageType set and a note. The getters never read that attribute,
 * so it only matters to code that inspects it.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
 
public partial class MLString {
		/// <summary>
		/// Languages is ZH here rather than All. This is one of three FH_ entries tagged that way
		/// in this part. The getter below does the same lookup whatever the tag says, so changing
		/// the tag never changes what a read returns.
		/// </summary>
		[MLAttribute(Languages=LanguageType.ZH,Example="",Inline=false,Note="凤凰网平台使用")]
		public static string FH_DengLu {
			get {
				// The key literal is the property name spelled exactly, case included. If the
				// property is renamed without editing the literal, or the literal without the
				// property, the name callers use and the key actually looked up stop matching.
				return edStr.Inst.GetStr("FH_DengLu");	
			}
		}
		/// <summary>
		/// FH_LogIn_Failure_Tip sits between ZH-only neighbours yet is tagged All. The FH_ prefix
		/// therefore does not decide the language set; each attribute has to be read on its own.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FH_LogIn_Failure_Tip {
			get {
				return edStr.Inst.GetStr("FH_LogIn_Failure_Tip");	
			}
		}
		/// <summary>
		/// Another ZH-only entry with a non-empty Note. Example stays empty and Inline stays false,
		/// as they do in every attribute in this file.
		/// </summary>
		[MLAttribute(Languages=LanguageType.ZH,Example="",Inline=false,Note="凤凰iOS")]
		public static string FH_ShiWanZhangHao {
			get {
				return edStr.Inst.GetStr("FH_ShiWanZhangHao");	
			}
		}
		[MLAttribute(Languages=LanguageType.ZH,Example="",Inline=false,Note="凤凰网平台使用")]
		public static string FH_ZhuXiao {
			get {
				return edStr.Inst.GetStr("FH_ZhuXiao");	
			}
		}
		/// <summary>
		/// Members follow key order compared without regard to case, with the underscore ranking
		/// below letters. That is why FIGHT_FINISHED and FIGHT_WIN come before FIGHTRESULT_ENERGY.
		/// A new entry placed by the same rule keeps the listing easy to scan.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHT_FINISHED {
			get {
				return edStr.Inst.GetStr("FIGHT_FINISHED");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHT_WIN {
			get {
				return edStr.Inst.GetStr("FIGHT_WIN");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHTRESULT_ENERGY {
			get {
				// No backing field holds the result, so each read of FIGHTRESULT_ENERGY calls
				// GetStr again. A caller that copies the value into its own field keeps whatever
				// GetStr returned at that moment and will not see a different result from later
				// calls.
				return edStr.Inst.GetStr("FIGHTRESULT_ENERGY");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHTRESULT_GAINEXP {
			get {
				return edStr.Inst.GetStr("FIGHTRESULT_GAINEXP");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHTRESULT_GAINEXPLOIT {
			get {
				return edStr.Inst.GetStr("FIGHTRESULT_GAINEXPLOIT");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHTRESULT_GAINGOLD {
			get {
				return edStr.Inst.GetStr("FIGHTRESULT_GAINGOLD");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHTRESULT_RED {
			get {
				return edStr.Inst.GetStr("FIGHTRESULT_RED");	
			}
		}
		/// <summary>
		/// FIGHTRESULT_XIANJING_OCCUR and FIGHTRESULT_XIANJING_TIPS share a prefix but are separate
		/// lookups. Nothing here ties one to the other, so editing or removing one leaves the other
		/// untouched.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHTRESULT_XIANJING_OCCUR {
			get {
				return edStr.Inst.GetStr("FIGHTRESULT_XIANJING_OCCUR");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FIGHTRESULT_XIANJING_TIPS {
			get {
				return edStr.Inst.GetStr("FIGHTRESULT_XIANJING_TIPS");	
			}
		}
		/// <summary>
		/// FINISH and FIGHT_FINISHED are distinct keys despite the shared word. Each literal is
		/// looked up on its own, so swapping one property for the other at a call site changes
		/// which key is read.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FINISH {
			get {
				return edStr.Inst.GetStr("FINISH");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FirstFail_Content {
			get {
				return edStr.Inst.GetStr("FirstFail_Content");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FirstRechargeGuide {
			get {
				return edStr.Inst.GetStr("FirstRechargeGuide");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string Force_Percentage {
			get {
				return edStr.Inst.GetStr("Force_Percentage");	
			}
		}
		/// <summary>
		/// The thirteen FRIEND_EVENT_INFOARR entries run 1, 10, 11, 12, 13, then 2 through 9,
		/// because they follow text order rather than numeric order. Each suffix is fixed inside
		/// its own literal, and nothing in this part builds a key from an index. Selecting one of
		/// them by number means naming the property directly.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_1 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_1");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_10 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_10");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_11 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_11");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_12 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_12");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_13 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_13");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_2 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_2");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_3 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_3");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_4 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_4");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_5 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_5");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_6 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_6");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_7 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_7");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_8 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_8");	
			}
		}
		/// <summary>
		/// FRIEND_EVENT_INFOARR_9 closes the family even though 13 is the highest suffix. Under
		/// text order, "9" sorts after "1" followed by any digit.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FRIEND_EVENT_INFOARR_9 {
			get {
				return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_9");	
			}
		}
		/// <summary>
		/// FU_BI_BU_ZU through FU_HAO_3 come ahead of FUBING_NUM_NOTENOUGH because the underscore
		/// after FU ranks below the letter B in the ordering these members follow.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FU_BI_BU_ZU {
			get {
				return edStr.Inst.GetStr("FU_BI_BU_ZU");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FU_BI_SHU {
			get {
				return edStr.Inst.GetStr("FU_BI_SHU");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FU_CHOU {
			get {
				return edStr.Inst.GetStr("FU_CHOU");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FU_HAO_1 {
			get {
				return edStr.Inst.GetStr("FU_HAO_1");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FU_HAO_3 {
			get {
				return edStr.Inst.GetStr("FU_HAO_3");	
			}
		}
		/// <summary>
		/// FUBING_NUM_NOTENOUGH and FUBING_NUM_ZERO are two separate keys. The getters do no
		/// counting or comparing, so choosing between them is left to the caller.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FUBING_NUM_NOTENOUGH {
			get {
				return edStr.Inst.GetStr("FUBING_NUM_NOTENOUGH");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FUBING_NUM_ZERO {
			get {
				return edStr.Inst.GetStr("FUBING_NUM_ZERO");	
			}
		}
		/// <summary>
		/// The XX inside this key is only part of the key text. The getter substitutes nothing into
		/// the returned string, so any filling-in of a level value has to happen in the calling
		/// code.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string FUNCTION_LOCK_UNTIL_XX_LEVEL {
			get {
				return edStr.Inst.GetStr("FUNCTION_LOCK_UNTIL_XX_LEVEL");	
			}
		}
		/// <summary>
		/// The five GAIN_CARD_ entries share a prefix but are looked up one by one. The mixed case
		/// of GAIN_CARD_ZhuanJingWuJiang is carried into its literal unchanged, so that key keeps
		/// the same casing as the property.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GAIN_CARD_FANG {
			get {
				return edStr.Inst.GetStr("GAIN_CARD_FANG");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GAIN_CARD_GONG {
			get {
				return edStr.Inst.GetStr("GAIN_CARD_GONG");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GAIN_CARD_JI {
			get {
				return edStr.Inst.GetStr("GAIN_CARD_JI");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GAIN_CARD_MING {
			get {
				return edStr.Inst.GetStr("GAIN_CARD_MING");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GAIN_CARD_ZhuanJingWuJiang {
			get {
				return edStr.Inst.GetStr("GAIN_CARD_ZhuanJingWuJiang");	
			}
		}
		/// <summary>
		/// Four keys begin with GameBase. Each is its own literal, and none is built by appending
		/// text to another, so changing the GameBase entry does not affect GameBaseUrl,
		/// GameBaseUrlCon or GameBaseUrlTips.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GameBase {
			get {
				return edStr.Inst.GetStr("GameBase");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GameBaseUrl {
			// GameBaseUrl is named like an address, but it is fetched through the same GetStr call
			// as display text. Its value therefore comes from edStr.Inst and is not a constant
			// fixed in this class.
			get {
				return edStr.Inst.GetStr("GameBaseUrl");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GameBaseUrlCon {
			get {
				return edStr.Inst.GetStr("GameBaseUrlCon");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GameBaseUrlTips {
			get {
				return edStr.Inst.GetStr("GameBaseUrlTips");	
			}
		}
		/// <summary>
		/// The three GameView_ entries are the only ones here tagged LanguageType.TW, and all carry
		/// the same Note. As with the ZH-only FH_ entries, the restriction lives only in the
		/// attribute, and the getter runs unconditionally.
		/// </summary>
		[MLAttribute(Languages=LanguageType.TW,Example="",Inline=false,Note="GameView版专用")]
		public static string GameView_ContactUs {
			get {
				return edStr.Inst.GetStr("GameView_ContactUs");	
			}
		}
		[MLAttribute(Languages=LanguageType.TW,Example="",Inline=false,Note="GameView版专用")]
		public static string GameView_Currency {
			get {
				return edStr.Inst.GetStr("GameView_Currency");	
			}
		}
		[MLAttribute(Languages=LanguageType.TW,Example="",Inline=false,Note="GameView版专用")]
		public static string GameView_WeiXin {
			get {
				return edStr.Inst.GetStr("GameView_WeiXin");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GEI_SHUI_LIU_YAN {
			get {
				return edStr.Inst.GetStr("GEI_SHUI_LIU_YAN");	
			}
		}
		/// <summary>
		/// GEN_HUAN precedes GeneralSelectOneAtLeast because, compared letter by letter, the
		/// underscore after "GEN" ranks below the "e" of "General".
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GEN_HUAN {
			get {
				return edStr.Inst.GetStr("GEN_HUAN");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GeneralSelectOneAtLeast {
			get {
				return edStr.Inst.GetStr("GeneralSelectOneAtLeast");	
			}
		}
		/// <summary>
		/// GET_FUBING shares a word with the FUBING_NUM_ keys further up, but it is an unrelated
		/// lookup. The files sort by the first differing character, so related-looking keys can end
		/// up far apart.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GET_FUBING {
			get {
				return edStr.Inst.GetStr("GET_FUBING");	
			}
		}
		/// <summary>
		/// Gift_Reward, GiftTimeSurplusToday and GiftTip show the ordering rule once more. The
		/// underscore sorts first, then "Time" comes before "Tip" because "m" ranks below "p".
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string Gift_Reward {
			get {
				return edStr.Inst.GetStr("Gift_Reward");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GiftTimeSurplusToday {
			get {
				return edStr.Inst.GetStr("GiftTimeSurplusToday");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GiftTip {
			get {
				return edStr.Inst.GetStr("GiftTip");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string Give {
			get {
				return edStr.Inst.GetStr("Give");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GO_REN_WU {
			get {
				return edStr.Inst.GetStr("GO_REN_WU");	
			}
		}
		/// <summary>
		/// GO_REN_WU_SHUO_MING and GO_REN_WU_SHUO_MING_2 are independent keys. Reading one never
		/// fetches the other, so text meant to follow on has to be requested explicitly.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GO_REN_WU_SHUO_MING {
			get {
				return edStr.Inst.GetStr("GO_REN_WU_SHUO_MING");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GO_REN_WU_SHUO_MING_2 {
			get {
				return edStr.Inst.GetStr("GO_REN_WU_SHUO_MING_2");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GO_TAO_FA {
			get {
				return edStr.Inst.GetStr("GO_TAO_FA");	
			}
		}
		/// <summary>
		/// GO_TAO_FA and GO_TAO_FA_SHUO_MING follow the same pairing as the GO_REN_WU entries: a
		/// short key and a longer companion, each read separately.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GO_TAO_FA_SHUO_MING {
			get {
				return edStr.Inst.GetStr("GO_TAO_FA_SHUO_MING");	
			}
		}
		/// <summary>
		/// GONG and GONGS differ by one letter, yet the GONG_ and GONGCHENG keys sit between them
		/// because of the ordering. Check the whole G block for a near-identical key before adding
		/// a new one.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG {
			get {
				return edStr.Inst.GetStr("GONG");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_1 {
			get {
				return edStr.Inst.GetStr("GONG_1");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_2 {
			get {
				return edStr.Inst.GetStr("GONG_2");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_JI {
			get {
				return edStr.Inst.GetStr("GONG_JI");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_JI_LI {
			get {
				return edStr.Inst.GetStr("GONG_JI_LI");	
			}
		}
		/// <summary>
		/// GONG_JI, GONG_JI_LI and GONG_JI_MAX each have their own literal. None is derived from
		/// GONG_JI, so renaming the shorter key leaves the longer ones as they were.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_JI_MAX {
			get {
				return edStr.Inst.GetStr("GONG_JI_MAX");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_XI_NIN_HUO_DE {
			get {
				return edStr.Inst.GetStr("GONG_XI_NIN_HUO_DE");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_XI_ZHU_GONG_JIN_SHENG {
			get {
				return edStr.Inst.GetStr("GONG_XI_ZHU_GONG_JIN_SHENG");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_XI_ZHU_GONG_SHENG_JI {
			get {
				return edStr.Inst.GetStr("GONG_XI_ZHU_GONG_SHENG_JI");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_XUN_NUM {
			get {
				return edStr.Inst.GetStr("GONG_XUN_NUM");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONG_XUN_SHANG_CHENG {
			get {
				return edStr.Inst.GetStr("GONG_XUN_SHANG_CHENG");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONGCHENG_REWARD {
			get {
				return edStr.Inst.GetStr("GONGCHENG_REWARD");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONGCHENG_XIAOGUO {
			get {
				return edStr.Inst.GetStr("GONGCHENG_XIAOGUO");	
			}
		}
		/// <summary>
		/// GongChengZhan and GONGCHENGZHAN_OPEN_LEVEL differ in case as well as length. Each
		/// literal copies its own property's casing, so they are separate keys, and neither is
		/// built from the other.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GongChengZhan {
			get {
				return edStr.Inst.GetStr("GongChengZhan");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONGCHENGZHAN_OPEN_LEVEL {
			get {
				return edStr.Inst.GetStr("GONGCHENGZHAN_OPEN_LEVEL");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GONGS {
			get {
				return edStr.Inst.GetStr("GONGS");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GotoShenMiShangDian {
			get {
				return edStr.Inst.GetStr("GotoShenMiShangDian");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GOU_MAI {
			get {
				return edStr.Inst.GetStr("GOU_MAI");	
			}
		}
		/// <summary>
		/// GOU_MAI, GOU_MAI_CHENG_GONG2, Goumai_XuyaoVIP and GouMaiCiShu spell the same stem with
		/// three different casings. When adding a call, copy the property name exactly rather than
		/// retyping it from memory.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GOU_MAI_CHENG_GONG2 {
			get {
				return edStr.Inst.GetStr("GOU_MAI_CHENG_GONG2");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string Goumai_XuyaoVIP {
			get {
				return edStr.Inst.GetStr("Goumai_XuyaoVIP");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GouMaiCiShu {
			get {
				return edStr.Inst.GetStr("GouMaiCiShu");	
			}
		}
		/// <summary>
		/// The GT_ entries fill the rest of the file. Each is tagged All with an empty Note and is
		/// looked up under its own name, with no shared helper or prefix constant.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_AutoFormation {
			get {
				return edStr.Inst.GetStr("GT_AutoFormation");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_BianDui_FanHuiZhuYe {
			get {
				return edStr.Inst.GetStr("GT_BianDui_FanHuiZhuYe");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_BianDui_QueRen {
			get {
				return edStr.Inst.GetStr("GT_BianDui_QueRen");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_BianDui_Result {
			get {
				return edStr.Inst.GetStr("GT_BianDui_Result");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_BianDui_TiShiTongShuai {
			get {
				return edStr.Inst.GetStr("GT_BianDui_TiShiTongShuai");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_BianDui_ZiDongShengCheng {
			get {
				return edStr.Inst.GetStr("GT_BianDui_ZiDongShengCheng");	
			}
		}
		/// <summary>
		/// GT_BianduiZhanli uses a lower-case d, while the GT_BianDui_ keys above it use a capital.
		/// Its literal keeps that difference, so it is not part of the same spelled family.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_BianduiZhanli {
			get {
				return edStr.Inst.GetStr("GT_BianduiZhanli");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Card_Max_Upgrade {
			get {
				return edStr.Inst.GetStr("GT_Card_Max_Upgrade");	
			}
		}
		/// <summary>
		/// GT_Challenge_1_1_2 and its Boss, Four, One, Three and Two variants appear in
		/// alphabetical order of the suffix word. One to Four are therefore not in counting order
		/// here, and each still reads its own key.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Challenge_1_1_2 {
			get {
				return edStr.Inst.GetStr("GT_Challenge_1_1_2");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Challenge_1_1_2_Boss {
			get {
				return edStr.Inst.GetStr("GT_Challenge_1_1_2_Boss");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Challenge_1_1_2_Four {
			get {
				return edStr.Inst.GetStr("GT_Challenge_1_1_2_Four");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Challenge_1_1_2_One {
			get {
				return edStr.Inst.GetStr("GT_Challenge_1_1_2_One");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Challenge_1_1_2_Three {
			get {
				return edStr.Inst.GetStr("GT_Challenge_1_1_2_Three");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Challenge_1_1_2_Two {
			get {
				return edStr.Inst.GetStr("GT_Challenge_1_1_2_Two");	
			}
		}
		/// <summary>
		/// GT_Chang_Boss follows the Challenge group because "l" ranks below "n". Its Boss suffix
		/// is unrelated to GT_Challenge_1_1_2_Boss as far as the lookup is concerned.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Chang_Boss {
			get {
				return edStr.Inst.GetStr("GT_Chang_Boss");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_ChiBi_QianJin {
			get {
				return edStr.Inst.GetStr("GT_ChiBi_QianJin");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_ChiBi_ZhanChang {
			get {
				return edStr.Inst.GetStr("GT_ChiBi_ZhanChang");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Chuang_Forth {
			get {
				return edStr.Inst.GetStr("GT_Chuang_Forth");	
			}
		}
		/// <summary>
		/// GT_Chuang_Forth_ZhiXing extends the key above it, but it is fetched independently.
		/// Reading GT_Chuang_Forth does not also fetch this one.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Chuang_Forth_ZhiXing {
			get {
				return edStr.Inst.GetStr("GT_Chuang_Forth_ZhiXing");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Chuang_LevelUp {
			get {
				return edStr.Inst.GetStr("GT_Chuang_LevelUp");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Chuang_Third {
			get {
				return edStr.Inst.GetStr("GT_Chuang_Third");	
			}
		}
		/// <summary>
		/// The five GT_Click entries each return one string. The getters attach no behaviour to a
		/// click, so what happens on one is decided elsewhere.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_ClickDefeat {
			get {
				return edStr.Inst.GetStr("GT_ClickDefeat");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_ClickFreeGeneral {
			get {
				return edStr.Inst.GetStr("GT_ClickFreeGeneral");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_ClickFreeHire {
			get {
				return edStr.Inst.GetStr("GT_ClickFreeHire");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_ClickSign {
			get {
				return edStr.Inst.GetStr("GT_ClickSign");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_ClickVisit {
			get {
				return edStr.Inst.GetStr("GT_ClickVisit");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_DestBoxDesc {
			get {
				return edStr.Inst.GetStr("GT_DestBoxDesc");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_EnterFreeGold {
			get {
				return edStr.Inst.GetStr("GT_EnterFreeGold");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Equip_Chuang {
			get {
				return edStr.Inst.GetStr("GT_Equip_Chuang");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Equip_Effect {
			get {
				return edStr.Inst.GetStr("GT_Equip_Effect");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Equip_Success {
			get {
				return edStr.Inst.GetStr("GT_Equip_Success");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Equip_Type {
			get {
				return edStr.Inst.GetStr("GT_Equip_Type");	
			}
		}
		/// <summary>
		/// GT_Equip_WuQi1 is the only GT_Equip_ entry with a digit. The digit is part of the
		/// literal key, not an index that the getter interprets.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Equip_WuQi1 {
			get {
				return edStr.Inst.GetStr("GT_Equip_WuQi1");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Favor_Desc {
			get {
				return edStr.Inst.GetStr("GT_Favor_Desc");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Favor_Enter {
			get {
				return edStr.Inst.GetStr("GT_Favor_Enter");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Favor_GoBack {
			get {
				return edStr.Inst.GetStr("GT_Favor_GoBack");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Favor_RelativeUnion {
			get {
				return edStr.Inst.GetStr("GT_Favor_RelativeUnion");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_FiveLevel_Reward {
			get {
				return edStr.Inst.GetStr("GT_FiveLevel_Reward");	
			}
		}
		/// <summary>
		/// GT_Free_For_Three and GT_Free_WuJiang1 to 3 sort before GT_FreeGeneralDesc and
		/// GT_FreeLowHire because the underscore after "Free" ranks below "G" and "L".
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Free_For_Three {
			get {
				return edStr.Inst.GetStr("GT_Free_For_Three");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Free_WuJiang1 {
			get {
				return edStr.Inst.GetStr("GT_Free_WuJiang1");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Free_WuJiang2 {
			get {
				return edStr.Inst.GetStr("GT_Free_WuJiang2");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Free_WuJiang3 {
			get {
				return edStr.Inst.GetStr("GT_Free_WuJiang3");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_FreeGeneralDesc {
			get {
				return edStr.Inst.GetStr("GT_FreeGeneralDesc");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_FreeLowHire {
			get {
				return edStr.Inst.GetStr("GT_FreeLowHire");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Friend_Effect {
			get {
				return edStr.Inst.GetStr("GT_Friend_Effect");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Friend_InviteBtn {
			get {
				return edStr.Inst.GetStr("GT_Friend_InviteBtn");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Friend_InviteDesc {
			get {
				return edStr.Inst.GetStr("GT_Friend_InviteDesc");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Friend_Page {
			get {
				return edStr.Inst.GetStr("GT_Friend_Page");	
			}
		}
		/// <summary>
		/// GT_Friend_ZuiJiu closes the GT_Friend_ group. Like the others, its text comes only from
		/// GetStr, so updating the wording never requires touching this class.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_Friend_ZuiJiu {
			get {
				return edStr.Inst.GetStr("GT_Friend_ZuiJiu");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_FunctionPanelDesc {
			get {
				return edStr.Inst.GetStr("GT_FunctionPanelDesc");	
			}
		}
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_GetCottageReward {
			get {
				return edStr.Inst.GetStr("GT_GetCottageReward");	
			}
		}
		/// <summary>
		/// GT_GetGold ends this part. Like every member above it, it returns whatever GetStr yields
		/// without checking for null or an empty result, so callers receive that value exactly as
		/// produced.
		/// </summary>
		[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
		public static string GT_GetGold {
			get {
				return edStr.Inst.GetStr("GT_GetGold");	
			}
		}
}
