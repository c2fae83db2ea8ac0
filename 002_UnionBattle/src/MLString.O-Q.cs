public partial class MLString
{
	/// <summary>
	/// MLString is declared partial, so every property name here must stay unique across all of its
	/// declarations. The named arguments on this attribute are compile-time constants stored as
	/// metadata on the property. The getter below never reads them, so editing Languages, Example,
	/// Inline or Note does not change the text this property returns.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OverServer_RewardHaveGot {
		// The property is static and get-only, so callers read it as
		// MLString.OverServer_RewardHaveGot with no instance. Any assignment to it fails to
		// compile. Each read runs the body again, and nothing is cached in this class.
		get {
			// The result is whatever GetStr returns for this literal key, passed through
			// unchanged. Inst is read fresh on every call: if it is null, the access throws
			// NullReferenceException. Any exception from GetStr also reaches the caller, because
			// there is no try/catch here.
			return edStr.Inst.GetStr("OverServer_RewardHaveGot");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OverServer_RewardPointFormat {
		// The getter does no formatting. Any placeholders in the returned text are left for the
		// caller to fill, for example through string.Format with its own arguments.
		get {
			// The key literal matches the property name character for character. A search for the
			// key therefore finds both this accessor and any other place that uses the same
			// string.
			return edStr.Inst.GetStr("OverServer_RewardPointFormat");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OverServer_ServerText {
		get {
			return edStr.Inst.GetStr("OverServer_ServerText");
		}
	}
	
	/// <summary>
	/// OverServer_Tab1 through OverServer_Tab4 are four independent properties with no indexed
	/// accessor. A caller that picks a tab label by number must map each number to its property,
	/// for example 3 to OverServer_Tab3.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OverServer_Tab1 {
		get {
			// The digit belongs to the literal key. Only this exact string is looked up, and
			// nothing here derives a key from a number at run time.
			return edStr.Inst.GetStr("OverServer_Tab1");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OverServer_Tab2 {
		get {
			return edStr.Inst.GetStr("OverServer_Tab2");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OverServer_Tab3 {
		get {
			return edStr.Inst.GetStr("OverServer_Tab3");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OverServer_Tab4 {
		get {
			return edStr.Inst.GetStr("OverServer_Tab4");
		}
	}
	
	/// <summary>
	/// Like the other accessors, this one returns the stored text as is. It does no date or time
	/// conversion, so any time value must be combined with the result by the caller.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OverServer_TimeFormat {
		get {
			return edStr.Inst.GetStr("OverServer_TimeFormat");
		}
	}
	
	/// <summary>
	/// The key keeps the same underscores and upper case as the property name. The literal passed
	/// to GetStr is the only thing that selects the text, so renaming the property alone would not
	/// change what is fetched.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PAI_LIE_SHUN_XU {
		get {
			return edStr.Inst.GetStr("PAI_LIE_SHUN_XU");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PAI_MING_JIANG_LI {
		get {
			return edStr.Inst.GetStr("PAI_MING_JIANG_LI");
		}
	}
	
	/// <summary>
	/// PAI_XU, PAI_LIE_SHUN_XU and PAI_MING_JIANG_LI are separate keys. Sharing a prefix gives them
	/// no shared lookup, and each read fetches only its own entry.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PAI_XU {
		get {
			return edStr.Inst.GetStr("PAI_XU");
		}
	}
	
	/// <summary>
	/// PAIMING_JIANGLI and PAI_MING_JIANG_LI differ only in underscores. They are two distinct
	/// literals, so they are two independent lookups.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PAIMING_JIANGLI {
		get {
			return edStr.Inst.GetStr("PAIMING_JIANGLI");
		}
	}
	
	/// <summary>
	/// PassWord_Again and Password_Input use different casing in their keys. Each literal is passed
	/// exactly as written, so keep its casing when you edit it, and do not let the property and its
	/// key drift apart.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PassWord_Again {
		get {
			return edStr.Inst.GetStr("PassWord_Again");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PassWord_Diff {
		get {
			// Every read makes its own call to GetStr. A UI that reads this text several times
			// pays for several lookups, unless the caller stores the result itself.
			return edStr.Inst.GetStr("PassWord_Diff");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Password_Input {
		get {
			return edStr.Inst.GetStr("Password_Input");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PasswordAgaing_Input {
		// The property name and the key are spelled identically here. If only one of them is
		// changed, the accessor keeps working but the two no longer match, which breaks searches
		// that rely on them being equal.
		get {
			return edStr.Inst.GetStr("PasswordAgaing_Input");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string People_popular {
		get {
			return edStr.Inst.GetStr("People_popular");
		}
	}
	
	/// <summary>
	/// PER_DAY_FREE_CHANCE and PER_DAY_FREE_CHANCE_1 are separate keys. No code here falls back
	/// from one to the other, so a caller that wants the second text must read the second property.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PER_DAY_FREE_CHANCE {
		get {
			return edStr.Inst.GetStr("PER_DAY_FREE_CHANCE");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PER_DAY_FREE_CHANCE_1 {
		get {
			return edStr.Inst.GetStr("PER_DAY_FREE_CHANCE_1");
		}
	}
	
	/// <summary>
	/// This getter returns only the text. Deciding whether the condition applies is the caller's
	/// job, and this class keeps no state to check it.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PER_DAY_FREE_CHANCE_HAS_USE_UP {
		get {
			return edStr.Inst.GetStr("PER_DAY_FREE_CHANCE_HAS_USE_UP");
		}
	}
	
	/// <summary>
	/// PERCENT returns a string, not a number. Joining it with a value, for example 25 followed by
	/// this text, is done by the caller.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PERCENT {
		get {
			return edStr.Inst.GetStr("PERCENT");
		}
	}
	
	/// <summary>
	/// The PHOTO entries that follow, from PHOTO through PHOTO_REWARD_YUANBAO, each map to one key.
	/// Their shared prefix creates no grouping in code, and each property must be referenced by
	/// name.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO {
		get {
			return edStr.Inst.GetStr("PHOTO");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_CONDITION_NOTENOUGH {
		get {
			return edStr.Inst.GetStr("PHOTO_CONDITION_NOTENOUGH");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_CONDITION_REWARD {
		get {
			return edStr.Inst.GetStr("PHOTO_CONDITION_REWARD");
		}
	}
	
	/// <summary>
	/// PHOTO_CONDITION_REWARD_YUANBAO and PHOTO_REWARD_YUANBAO are different keys. Choosing the
	/// wrong property returns a different entry without any error.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_CONDITION_REWARD_YUANBAO {
		get {
			return edStr.Inst.GetStr("PHOTO_CONDITION_REWARD_YUANBAO");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_REWARD_FINISH {
		get {
			return edStr.Inst.GetStr("PHOTO_REWARD_FINISH");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_REWARD_GAIN {
		get {
			return edStr.Inst.GetStr("PHOTO_REWARD_GAIN");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_REWARD_GOLD {
		get {
			// A key that is absent from whatever GetStr consults still compiles, because the key
			// is only a string literal. How a missing key behaves depends entirely on GetStr.
			return edStr.Inst.GetStr("PHOTO_REWARD_GOLD");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_REWARD_JUNLING {
		get {
			return edStr.Inst.GetStr("PHOTO_REWARD_JUNLING");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_REWARD_KABAO {
		get {
			return edStr.Inst.GetStr("PHOTO_REWARD_KABAO");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_REWARD_TILI {
		get {
			return edStr.Inst.GetStr("PHOTO_REWARD_TILI");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_REWARD_YUANBAO {
		get {
			return edStr.Inst.GetStr("PHOTO_REWARD_YUANBAO");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PIN_ZHI {
		get {
			return edStr.Inst.GetStr("PIN_ZHI");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PING_JIA {
		get {
			return edStr.Inst.GetStr("PING_JIA");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PINGJIA_APP_STORE {
		get {
			return edStr.Inst.GetStr("PINGJIA_APP_STORE");
		}
	}
	
	/// <summary>
	/// Unlike its neighbours, this attribute sets Languages to LanguageType.EN rather than
	/// LanguageType.All. The getter still calls GetStr in the same way, because it ignores the
	/// attribute.
	/// </summary>
	[MLAttribute(Languages=LanguageType.EN, Example="", Inline=false, Note="")]
	public static string PINGJIA_FB {
		get {
			// The getter itself has no language check. Reading this property makes the same GetStr
			// call whatever language is in effect.
			return edStr.Inst.GetStr("PINGJIA_FB");
		}
	}
	
	/// <summary>
	/// This entry is marked LanguageType.All, while PINGJIA_FB just above is marked EN. Keep that
	/// difference in mind when moving or copying attributes between entries.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PINGJIA_GOOGLE_PLAY {
		get {
			return edStr.Inst.GetStr("PINGJIA_GOOGLE_PLAY");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PinZhi_TiGao {
		get {
			return edStr.Inst.GetStr("PinZhi_TiGao");
		}
	}
	
	/// <summary>
	/// The PLAYERINFO_ entries use upper case with underscores, while the PlayerInfo entries below
	/// use mixed case. These are unrelated literals, so both spellings must be kept as they stand.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PLAYERINFO_HAOYOUSHU {
		get {
			return edStr.Inst.GetStr("PLAYERINFO_HAOYOUSHU");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PLAYERINFO_JINGJISHENGLI {
		get {
			// PLAYERINFO_JINGJISHENGLI and PLAYERINFO_JINGJISHIBAI are paired keys with no shared
			// logic. Each returns its own stored text.
			return edStr.Inst.GetStr("PLAYERINFO_JINGJISHENGLI");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PLAYERINFO_JINGJISHIBAI {
		get {
			return edStr.Inst.GetStr("PLAYERINFO_JINGJISHIBAI");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PLAYERINFO_LINGDISHU {
		get {
			return edStr.Inst.GetStr("PLAYERINFO_LINGDISHU");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PLAYERINFO_TAOFASHENGLI {
		get {
			return edStr.Inst.GetStr("PLAYERINFO_TAOFASHENGLI");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PLAYERINFO_TAOFASHIBAI {
		get {
			return edStr.Inst.GetStr("PLAYERINFO_TAOFASHIBAI");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PLAYERINFO_WANJIAXINXI {
		get {
			return edStr.Inst.GetStr("PLAYERINFO_WANJIAXINXI");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PLAYERINFO_WUJIANGSHU {
		get {
			return edStr.Inst.GetStr("PLAYERINFO_WUJIANGSHU");
		}
	}
	
	/// <summary>
	/// PlayerInfoBase and the mixed-case PlayerInfo properties after it each return exactly one
	/// fixed key. None of them takes a parameter or selects among entries.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoBase {
		get {
			return edStr.Inst.GetStr("PlayerInfoBase");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoClan {
		get {
			return edStr.Inst.GetStr("PlayerInfoClan");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoClanInfo {
		get {
			return edStr.Inst.GetStr("PlayerInfoClanInfo");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoCombat {
		get {
			return edStr.Inst.GetStr("PlayerInfoCombat");
		}
	}
	
	/// <summary>
	/// PlayerInfoGuanzhi is followed by several suffixed variants, such as Adviser, Chief and Vice.
	/// Choosing one from a value held elsewhere needs a mapping written by the caller, because this
	/// class offers only fixed properties.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhi {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhiAdviser {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhiAdviser");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhiCaptaincy {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhiCaptaincy");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhiChief {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhiChief");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhiCounselor {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhiCounselor");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhiGeneral {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhiGeneral");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhiGuarder {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhiGuarder");
		}
	}
	
	/// <summary>
	/// PlayerInfoGuanzhiNormal is a key in its own right. Nothing here treats it as a default when
	/// another Guanzhi entry is missing.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhiNormal {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhiNormal");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoGuanzhiVice {
		get {
			return edStr.Inst.GetStr("PlayerInfoGuanzhiVice");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoHighRank {
		get {
			return edStr.Inst.GetStr("PlayerInfoHighRank");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoJingjiRank {
		get {
			return edStr.Inst.GetStr("PlayerInfoJingjiRank");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoJunxian {
		get {
			return edStr.Inst.GetStr("PlayerInfoJunxian");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoLing {
		get {
			return edStr.Inst.GetStr("PlayerInfoLing");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoLingdi {
		get {
			return edStr.Inst.GetStr("PlayerInfoLingdi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoPkLose {
		get {
			return edStr.Inst.GetStr("PlayerInfoPkLose");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoPkWin {
		get {
			return edStr.Inst.GetStr("PlayerInfoPkWin");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoRecover {
		get {
			return edStr.Inst.GetStr("PlayerInfoRecover");
		}
	}
	
	/// <summary>
	/// PlayerInfoRecover, PlayerInfoRecoverHaste and PlayerInfoRecoverTime are three distinct
	/// lookups. The shared prefix does not link them in any way.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoRecoverHaste {
		get {
			return edStr.Inst.GetStr("PlayerInfoRecoverHaste");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoRecoverTime {
		get {
			return edStr.Inst.GetStr("PlayerInfoRecoverTime");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoTi {
		get {
			return edStr.Inst.GetStr("PlayerInfoTi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PlayerInfoTitle {
		get {
			return edStr.Inst.GetStr("PlayerInfoTitle");
		}
	}
	
	/// <summary>
	/// PP_Center, PP_ContactUs and PP_ZoneID carry LanguageType.ZH in their attributes. Even so,
	/// their getters run the same unconditional GetStr call as the entries marked All.
	/// </summary>
	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string PP_Center {
		get {
			return edStr.Inst.GetStr("PP_Center");
		}
	}
	
	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string PP_ContactUs {
		get {
			return edStr.Inst.GetStr("PP_ContactUs");
		}
	}
	
	/// <summary>
	/// This is the last of the three consecutive ZH-marked entries. The PVP_ entries that follow
	/// return to LanguageType.All.
	/// </summary>
	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string PP_ZoneID {
		get {
			return edStr.Inst.GetStr("PP_ZoneID");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ActivityComing {
		get {
			return edStr.Inst.GetStr("PVP_ActivityComing");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ActivityContinue {
		get {
			return edStr.Inst.GetStr("PVP_ActivityContinue");
		}
	}
	
	/// <summary>
	/// The key contains mixed-case segments joined by underscores, and it is passed verbatim.
	/// Changing its casing would produce a different literal.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_BiWu_DuiShou_XuanZe {
		get {
			return edStr.Inst.GetStr("PVP_BiWu_DuiShou_XuanZe");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_DuiShou {
		get {
			return edStr.Inst.GetStr("PVP_DuiShou");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_GongJi {
		get {
			return edStr.Inst.GetStr("PVP_GongJi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_GuoGuan_JiangLi {
		get {
			return edStr.Inst.GetStr("PVP_GuoGuan_JiangLi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_Help {
		get {
			return edStr.Inst.GetStr("PVP_Help");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JinDu {
		get {
			return edStr.Inst.GetStr("PVP_JinDu");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JiSha_ZhanGong {
		get {
			return edStr.Inst.GetStr("PVP_JiSha_ZhanGong");
		}
	}
	
	/// <summary>
	/// PVP_JiSha_ZhanGong and PVP_JiSha_ZhanGong2 are separate keys. The trailing 2 is part of the
	/// literal and does not mean an index or a version chosen in code.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JiSha_ZhanGong2 {
		get {
			return edStr.Inst.GetStr("PVP_JiSha_ZhanGong2");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXian {
		get {
			return edStr.Inst.GetStr("PVP_JunXian");
		}
	}
	
	/// <summary>
	/// PVP_JunXian_Add and PVP_JunXian_Del are independent strings. A caller that chooses between
	/// them by the sign of a change must branch itself, for example using Add for +5 and Del for
	/// -5.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXian_Add {
		get {
			return edStr.Inst.GetStr("PVP_JunXian_Add");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXian_Del {
		get {
			return edStr.Inst.GetStr("PVP_JunXian_Del");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXian_JiaCheng {
		get {
			return edStr.Inst.GetStr("PVP_JunXian_JiaCheng");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXian_Keep {
		get {
			return edStr.Inst.GetStr("PVP_JunXian_Keep");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXian_TiSheng {
		get {
			return edStr.Inst.GetStr("PVP_JunXian_TiSheng");
		}
	}
	
	/// <summary>
	/// PVP_JunXian and PVP_JunXian2 are separate lookups. Neither property calls the other.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXian2 {
		get {
			return edStr.Inst.GetStr("PVP_JunXian2");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXianBuZu {
		get {
			return edStr.Inst.GetStr("PVP_JunXianBuZu");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXianJiangLi {
		get {
			return edStr.Inst.GetStr("PVP_JunXianJiangLi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_JunXianTip {
		get {
			return edStr.Inst.GetStr("PVP_JunXianTip");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_LianJi {
		get {
			return edStr.Inst.GetStr("PVP_LianJi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_LianSheng {
		get {
			return edStr.Inst.GetStr("PVP_LianSheng");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_LianSheng_Add {
		get {
			return edStr.Inst.GetStr("PVP_LianSheng_Add");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_LianSheng_Del {
		get {
			return edStr.Inst.GetStr("PVP_LianSheng_Del");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_LianSheng_ZhanGong {
		get {
			return edStr.Inst.GetStr("PVP_LianSheng_ZhanGong");
		}
	}
	
	/// <summary>
	/// PVP_MeiRi_0 through PVP_MeiRi_3 are four fixed properties, starting from 0. Picking one by a
	/// runtime number needs a switch or a table on the caller's side, because no indexed getter
	/// exists here.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_MeiRi_0 {
		get {
			return edStr.Inst.GetStr("PVP_MeiRi_0");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_MeiRi_1 {
		get {
			return edStr.Inst.GetStr("PVP_MeiRi_1");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_MeiRi_2 {
		get {
			return edStr.Inst.GetStr("PVP_MeiRi_2");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_MeiRi_3 {
		get {
			// The highest number in this series is 3. A key such as PVP_MeiRi_4 has no accessor
			// here, so code that builds a name from a number cannot reach it through this class.
			return edStr.Inst.GetStr("PVP_MeiRi_3");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_MengJI {
		get {
			return edStr.Inst.GetStr("PVP_MengJI");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_PingJi {
		get {
			return edStr.Inst.GetStr("PVP_PingJi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_QuanShuXing_TiSheng {
		get {
			return edStr.Inst.GetStr("PVP_QuanShuXing_TiSheng");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ShenJia {
		get {
			return edStr.Inst.GetStr("PVP_ShenJia");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ShouJiang {
		get {
			return edStr.Inst.GetStr("PVP_ShouJiang");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ShouJiang_ZhengRong {
		get {
			return edStr.Inst.GetStr("PVP_ShouJiang_ZhengRong");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ShuaXin {
		get {
			return edStr.Inst.GetStr("PVP_ShuaXin");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ShuaXin_Cost {
		// Any cost value shown with this text is supplied by the caller. The getter returns only
		// the stored string.
		get {
			return edStr.Inst.GetStr("PVP_ShuaXin_Cost");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ShuaXin_Empty {
		get {
			return edStr.Inst.GetStr("PVP_ShuaXin_Empty");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ShuaXin_NotEnough {
		get {
			return edStr.Inst.GetStr("PVP_ShuaXin_NotEnough");
		}
	}
	
	/// <summary>
	/// PVP_ShuaXin2 stands apart from PVP_ShuaXin and its suffixed variants _Cost, _Empty and
	/// _NotEnough. Each is a distinct literal key.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ShuaXin2 {
		get {
			return edStr.Inst.GetStr("PVP_ShuaXin2");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_SuoXu_ZhanGong {
		get {
			return edStr.Inst.GetStr("PVP_SuoXu_ZhanGong");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_TiLi {
		get {
			return edStr.Inst.GetStr("PVP_TiLi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_TongGuan_JiangLi {
		get {
			return edStr.Inst.GetStr("PVP_TongGuan_JiangLi");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_WuJunXian {
		get {
			return edStr.Inst.GetStr("PVP_WuJunXian");
		}
	}
	
	/// <summary>
	/// The getter neither checks nor consumes anything. It only fetches text, so reading it has no
	/// effect on game state.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_XiaoHao_JunLing {
		get {
			return edStr.Inst.GetStr("PVP_XiaoHao_JunLing");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ZhanJiang {
		get {
			return edStr.Inst.GetStr("PVP_ZhanJiang");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PVP_ZongZhanGong {
		get {
			return edStr.Inst.GetStr("PVP_ZongZhanGong");
		}
	}
	
	/// <summary>
	/// The Q entries use the same pattern: a get-only static property that returns GetStr for a key
	/// equal to its own name.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIAN_DAO {
		get {
			return edStr.Inst.GetStr("QIAN_DAO");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIAN_JIN {
		get {
			return edStr.Inst.GetStr("QIAN_JIN");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIAN_SAN_WU_JIANG {
		get {
			return edStr.Inst.GetStr("QIAN_SAN_WU_JIANG");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIAN_ZHI_TIAO_JIAN {
		get {
			return edStr.Inst.GetStr("QIAN_ZHI_TIAO_JIAN");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIANG_HUA {
		get {
			return edStr.Inst.GetStr("QIANG_HUA");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIANG_HUA_BIAO_TI_TIP {
		get {
			return edStr.Inst.GetStr("QIANG_HUA_BIAO_TI_TIP");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QiangHua_CuiLian {
		get {
			return edStr.Inst.GetStr("QiangHua_CuiLian");
		}
	}
	
	/// <summary>
	/// QIANGHUA_WEIJIESUO, QIANG_HUA and QiangHua_CuiLian are spelled differently and are therefore
	/// unrelated keys. Copy each literal exactly when referring to it.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIANGHUA_WEIJIESUO {
		get {
			return edStr.Inst.GetStr("QIANGHUA_WEIJIESUO");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QianWang_JianDing {
		get {
			return edStr.Inst.GetStr("QianWang_JianDing");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIE_CUO {
		get {
			return edStr.Inst.GetStr("QIE_CUO");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIE_HUAN_ZHANG_HAO {
		get {
			return edStr.Inst.GetStr("QIE_HUAN_ZHANG_HAO");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QIN_MI_DU {
		get {
			return edStr.Inst.GetStr("QIN_MI_DU");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QING_SHU_RU_NICKNAME {
		get {
			return edStr.Inst.GetStr("QING_SHU_RU_NICKNAME");
		}
	}
	
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QING_XIAN_JIAN_DING {
		get {
			return edStr.Inst.GetStr("QING_XIAN_JIAN_DING");
		}
	}
	
	/// <summary>
	/// This is the last accessor in this declaration of the class. Adding another means repeating
	/// the attribute, a get-only property and a GetStr call whose key matches the property name.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string QING_XUAN_JIAN_ZHUANG {
		get {
			return edStr.Inst.GetStr("QING_XUAN_JIAN_ZHUANG");
		}
	}
}
