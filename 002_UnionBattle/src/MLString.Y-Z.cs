/*
 * Exposes named text entries as static, read-only string properties on MLString. Each getter
 * passes its own key literal to edStr.Inst.GetStr and returns the result unchanged. Nothing is
 * stored in the class, so every read goes back to edStr.Inst at that moment. Each property carries
 * an MLAttribute with Languages set to LanguageType.All, and every property shown uses the same
 * remaining arguments. Callers bind only to the property name, while the lookup binds only to the
 * literal inside the getter, so the two can drift apart if one is edited without the other.
 */
using UnityEngine;

public partial class MLString
{
	/// <summary>
	/// The MLAttribute is metadata on the property and does not change what the getter returns.
	/// Every attribute shown uses the same four arguments, so a new entry copied from this one
	/// matches the rest.
	/// </summary>
	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YijianJingjiuTiaojian
	{ 			
		// Only a getter is declared, so callers can read the text but never assign it. Changing
		// what a property returns means changing the data behind edStr.Inst or the key literal in
		// the getter.
		get
		{
			// The lookup uses the key literal, not the property name. Here the two are spelled the
			// same. Renaming the property alone leaves this lookup untouched, while editing the
			// literal makes it read a different entry.
			return  edStr.Inst.GetStr("YijianJingjiuTiaojian");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YijianJingjiuYuanbao
	{ 			
		get
		{
			// Nothing is kept in a field, so each read of the property calls GetStr again. It
			// returns whatever edStr.Inst gives at that moment, not a value captured earlier.
			return  edStr.Inst.GetStr("YijianJingjiuYuanbao");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YiJing_Shi_VIP
	{ 			
		get
		{
			// The getter calls through edStr.Inst with no check of its own. It relies on that
			// instance being available whenever any property of this class is read.
			return  edStr.Inst.GetStr("YiJing_Shi_VIP");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YIN_LIANG_BU_ZU
	{ 			
		get
		{
			// Whatever GetStr returns for this key is handed to the caller unchanged, including
			// the result for a key it does not hold. No fallback text is supplied here.
			return  edStr.Inst.GetStr("YIN_LIANG_BU_ZU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YIN_LIANG_N
	{ 			
		get
		{
			// The getter does no formatting or substitution. If the stored text expects a value to
			// be inserted, the caller must do that after reading the property.
			return  edStr.Inst.GetStr("YIN_LIANG_N");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YIN_YUE
	{ 			
		get
		{
			// The compiler cannot check a key literal against the stored entries. A misspelled key
			// still builds, so the literal must match the entry name exactly as stored.
			return  edStr.Inst.GetStr("YIN_YUE");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YinCang_JiangLi
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YinCang_JiangLi");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YING_XIAO
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YING_XIAO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YingLingDian
	{ 			
		get
		{
			// Key spelling, including letter case, follows the property name as written. Casing
			// like this one's must be kept exactly when the pattern is copied into a new getter.
			return  edStr.Inst.GetStr("YingLingDian");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YiWanCheng
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YiWanCheng");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string Yiyongyou
	{ 			
		get
		{
			// Each property is static, so it is read through the class name without creating an
			// MLString. The getter touches no instance state.
			return  edStr.Inst.GetStr("Yiyongyou");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YLD_Help
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YLD_Help");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YLD_Tip
	{ 			
		get
		{
			// YLD_Help and YLD_Tip use separate keys and are read independently. Reading one never
			// looks up the other.
			return  edStr.Inst.GetStr("YLD_Tip");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string Yong_You
	{ 			
		get
		{
			return  edStr.Inst.GetStr("Yong_You");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YONG_YOU_SHU
	{ 			
		get
		{
			// The return type is string. Any caller that needs a number or a flag from this text
			// must convert it itself, because the getter returns the stored text as it is.
			return  edStr.Inst.GetStr("YONG_YOU_SHU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YOU_XIANG
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YOU_XIANG");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YOU_XIANG_TI_SHI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YOU_XIANG_TI_SHI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YUAN_BAO
	{ 			
		get
		{
			// YUAN_BAO and the YUAN_BAO_BU_ZU entries below share a prefix, but each getter passes
			// its complete literal. There is no prefix matching, so each entry is fetched by its
			// full key.
			return  edStr.Inst.GetStr("YUAN_BAO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YUAN_BAO_BU_ZU
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YUAN_BAO_BU_ZU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YUAN_BAO_BU_ZU_GOU_MAI
	{ 			
		get
		{
			// Entries that differ only by suffix, such as this one and YUAN_BAO_BU_ZU_TIP, stay
			// independent. Deleting one property leaves the others working, and only the callers
			// of the deleted one stop compiling.
			return  edStr.Inst.GetStr("YUAN_BAO_BU_ZU_GOU_MAI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YUAN_BAO_BU_ZU_TIP
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YUAN_BAO_BU_ZU_TIP");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YUAN_BAO_LEFT
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YUAN_BAO_LEFT");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string Yuan_Sheng
	{ 			
		get
		{
			// Mixed naming styles, such as Yuan_Sheng next to YUAN_XIAO_GUO, carry through to the
			// literals. Normalizing a literal changes the string passed to GetStr, so it has to be
			// matched by the same change to the stored key names.
			return  edStr.Inst.GetStr("Yuan_Sheng");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YUAN_XIAO_GUO
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YUAN_XIAO_GUO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string Yuan_Xun
	{ 			
		get
		{
			return  edStr.Inst.GetStr("Yuan_Xun");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string YuanBao_Num
	{ 			
		get
		{
			return  edStr.Inst.GetStr("YuanBao_Num");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZA_XIANG
	{ 			
		get
		{
			// The getter body is one expression with no branching. The same key is requested on
			// every call, whatever the caller or current state.
			return  edStr.Inst.GetStr("ZA_XIANG");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZA_XIANG_DESCR
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZA_XIANG_DESCR");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZAI_TI_SHENG_HUO_DE
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZAI_TI_SHENG_HUO_DE");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZAN_BU_GO_MAI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZAN_BU_GO_MAI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZAO_CHENG_N_SHANG_HAI
	{ 			
		get
		{
			// If callers build a message from this text, any placeholder handling lives with them.
			// This property returns only the raw stored text.
			return  edStr.Inst.GetStr("ZAO_CHENG_N_SHANG_HAI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZENG_JIA_TI_LI_FRIEND
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZENG_JIA_TI_LI_FRIEND");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZERO
	{ 			
		get
		{
			// ZERO is an ordinary text key like the others. The property returns a string from
			// GetStr, not a numeric zero, so a caller needing a number must parse it.
			return  edStr.Inst.GetStr("ZERO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string Zhan
	{ 			
		get
		{
			// Zhan and ZHAN differ only in letter case. C# treats them as two properties, and they
			// pass two different literals to GetStr, so whether they yield different text depends
			// on how GetStr compares keys.
			return  edStr.Inst.GetStr("Zhan");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN
	{ 			
		get
		{
			// Renaming either Zhan or ZHAN to the other's casing would not compile, because a
			// class cannot declare two members with the same name.
			return  edStr.Inst.GetStr("ZHAN");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_DOU_JI_LU
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_DOU_JI_LU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_DOU_JI_LU_INFO
	{ 			
		get
		{
			// The _INFO suffix makes this a separate key from ZHAN_DOU_JI_LU. Both getters run the
			// same lookup, each with its own literal.
			return  edStr.Inst.GetStr("ZHAN_DOU_JI_LU_INFO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_GONG_PAI_HANG
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_GONG_PAI_HANG");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_JI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_JI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_LI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_LI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_LI_COLOR
	{ 			
		get
		{
			// Despite COLOR in the name, this getter returns only the stored string and creates no
			// UnityEngine Color. Any conversion into a colour value happens in the caller.
			return  edStr.Inst.GetStr("ZHAN_LI_COLOR");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_LI_ZHAN_BI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_LI_ZHAN_BI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_LING_JIANG_LI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_LING_JIANG_LI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_YI_MEI_RI_JIANG_LI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_YI_MEI_RI_JIANG_LI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_YOU_DU_1
	{ 			
		get
		{
			// ZHAN_YOU_DU_1 through ZHAN_YOU_DU_6 are six separate properties, not an indexed
			// list. A caller holding a number from 1 to 6 must map it to the right property
			// itself, and a seventh would need a new property and key.
			return  edStr.Inst.GetStr("ZHAN_YOU_DU_1");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_YOU_DU_2
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_YOU_DU_2");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_YOU_DU_3
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_YOU_DU_3");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_YOU_DU_4
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_YOU_DU_4");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_YOU_DU_5
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_YOU_DU_5");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAN_YOU_DU_6
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAN_YOU_DU_6");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHANG_DAN
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHANG_DAN");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHANG_HAO
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHANG_HAO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHANG_HAO_TI_SHI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHANG_HAO_TI_SHI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHANG_JIE_JIN_DU
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHANG_JIE_JIN_DU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhanLi_HuoDong
	{ 			
		get
		{
			// The ZhanLi_ entries are grouped only by naming. No shared logic handles the prefix,
			// and each one is fetched on its own.
			return  edStr.Inst.GetStr("ZhanLi_HuoDong");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhanLi_JingJi
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhanLi_JingJi");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhanLi_JueXing
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhanLi_JueXing");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhanLi_TaoFa
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhanLi_TaoFa");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhanLi_XunLian
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhanLi_XunLian");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhanLi_ZhaoMu
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhanLi_ZhaoMu");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhanLing_XiaoGuo
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhanLing_XiaoGuo");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhanYi_DianJiJingRu
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhanYi_DianJiJingRu");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAO_MU
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAO_MU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAO_MU_AFTER_TIMES_FREE
	{ 			
		get
		{
			// ZHAO_MU_AFTER_TIMES_FREE and ZHAO_MU_AFTER_TIMES_FREE_1 are distinct keys. The _1
			// variant is not derived from the other, and the caller chooses which one to read.
			return  edStr.Inst.GetStr("ZHAO_MU_AFTER_TIMES_FREE");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAO_MU_AFTER_TIMES_FREE_1
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAO_MU_AFTER_TIMES_FREE_1");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAO_MU_HUA_FEI_YUAN_BAO
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHAO_MU_WU_JIANG_YI_MANG
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhaoMu_2
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhaoMu_2");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhaoMu_Tip
	{ 			
		get
		{
			// Names like ZhaoMu_Tip next to ZHAO_MU refer to different keys despite the similar
			// spelling. Each getter asks only for its own literal.
			return  edStr.Inst.GetStr("ZhaoMu_Tip");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhaoMuLing_BuZu
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhaoMuLing_BuZu");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhaoMuLing_ShiYong_1
	{ 			
		get
		{
			// ZhaoMuLing_ShiYong_1 and ZhaoMuLing_ShiYong_2 are fetched separately. Showing both
			// takes two reads and two GetStr calls.
			return  edStr.Inst.GetStr("ZhaoMuLing_ShiYong_1");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhaoMuLing_ShiYong_2
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhaoMuLing_ShiYong_2");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHE_KOU
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHE_KOU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHEN_RONG
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHEN_RONG");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHEN_XING
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHEN_XING");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhengRong_Tishi
	{ 			
		get
		{
			// ZhengRong_Tishi and zhenrong_message differ from ZHEN_RONG in both spelling and
			// casing, so each reads its own entry. The names must be kept exactly as they stand.
			return  edStr.Inst.GetStr("ZhengRong_Tishi");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string zhenrong_message
	{ 			
		get
		{
			// A lower-case property name is valid C#, and its literal is passed to GetStr exactly
			// as written, lower case included.
			return  edStr.Inst.GetStr("zhenrong_message");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHI_XING
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHI_XING");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhifuName
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhifuName");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhifuNameDesc1
	{ 			
		get
		{
			// ZhifuNameDesc1 to ZhifuNameDesc3 are three fixed properties with no array or count
			// behind them. A caller that walks through them must list all three itself.
			return  edStr.Inst.GetStr("ZhifuNameDesc1");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhifuNameDesc2
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhifuNameDesc2");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhifuNameDesc3
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhifuNameDesc3");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHONG_WEN_DOU_HAO
	{ 			
		get
		{
			// These two getters add no characters around the stored text. Any spacing or joining
			// with other texts is left to the caller.
			return  edStr.Inst.GetStr("ZHONG_WEN_DOU_HAO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHONG_WEN_MAO_HAO
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHONG_WEN_MAO_HAO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_CE_ZHANG_HAO
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_CE_ZHANG_HAO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string Zhu_Che
	{ 			
		get
		{
			return  edStr.Inst.GetStr("Zhu_Che");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_JIANG_QUAN_SHU_XING
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_JIANG_QUAN_SHU_XING");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_CHUANGGUAN
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_CHUANGGUAN");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_JINGJICHANG
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_JINGJICHANG");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_JUEXING
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_JUEXING");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_QIANDAO
	{ 			
		get
		{
			// The ZHU_YAN_XIANG_XI_ entries each end in a different word and are read separately.
			// Adding another one means writing a new property with a matching literal, since
			// nothing enumerates the family.
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_QIANDAO");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_QIANGHUA
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_QIANGHUA");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_RICHANG
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_RICHANG");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_SHOUJI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_SHOUJI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_TAOFA
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_TAOFA");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_TIAOZHAN
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_TIAOZHAN");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_YAOQING
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_YAOQING");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_XIANG_XI_ZHAOMU
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_ZHAOMU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_YUAN_BAO_0
	{ 			
		get
		{
			// ZHU_YAN_YUAN_BAO_ starts at 0, while ZHAN_YOU_DU_ starts at 1. A caller mapping an
			// index to a property must allow for this: index 0 picks ZHU_YAN_YUAN_BAO_0, but
			// ZHAN_YOU_DU has no _0 entry.
			return  edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_0");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_YUAN_BAO_1
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_1");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_YUAN_BAO_2
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_2");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_YUAN_BAO_3
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_3");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_ZHAN_LI_0
	{ 			
		get
		{
			// ZHU_YAN_ZHAN_LI_0 through ZHU_YAN_ZHAN_LI_6 make seven properties, against four in
			// the ZHU_YAN_YUAN_BAO_ run. Because the ranges differ per family, one index range
			// cannot serve both.
			return  edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_0");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_ZHAN_LI_1
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_1");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_ZHAN_LI_2
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_2");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_ZHAN_LI_3
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_3");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_ZHAN_LI_4
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_4");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_ZHAN_LI_5
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_5");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHU_YAN_ZHAN_LI_6
	{ 			
		get
		{
			// ZHU_YAN_ZHAN_LI_6 is the last of its run. An index of 7 has no matching property in
			// this class.
			return  edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_6");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHUANG_BEI_TU_JIAN
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHUANG_BEI_TU_JIAN");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHUANG_BEI_YI_LAN
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHUANG_BEI_YI_LAN");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZHUANG_TAI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZHUANG_TAI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuangBei_ChuShou
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuangBei_ChuShou");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuangBei_JianDing
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuangBei_JianDing");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuangBei_RongLian
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuangBei_RongLian");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuangBei_Select
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuangBei_Select");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuangBei_XinXi
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuangBei_XinXi");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuangBeiNum
	{ 			
		get
		{
			// ZhuangBeiNum returns text, not a count. Any number shown alongside it has to come
			// from the caller.
			return  edStr.Inst.GetStr("ZhuangBeiNum");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuangBeiSelect_NoYuanBao
	{ 			
		get
		{
			// This getter has no condition of its own. When to show the text is decided entirely
			// by the caller.
			return  edStr.Inst.GetStr("ZhuangBeiSelect_NoYuanBao");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuanJin_Card
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuanJin_Card");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuanJin_JI
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuanJin_JI");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuanJin_WuJiang
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuanJin_WuJiang");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuanJin_WuJiang2
	{ 			
		get
		{
			// ZhuanJin_WuJiang2 carries its digit without an underscore, unlike
			// ZhaoMuLing_ShiYong_1. The literal must keep that exact form to reach the same entry.
			return  edStr.Inst.GetStr("ZhuanJin_WuJiang2");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string zhuanshengdan
	{ 			
		get
		{
			// This is another all-lower-case key, passed to GetStr exactly as written.
			return  edStr.Inst.GetStr("zhuanshengdan");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string Zhudong_Ji
	{ 			
		get
		{
			return  edStr.Inst.GetStr("Zhudong_Ji");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuYe_WuJiang
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuYe_WuJiang");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZhuYe_ZhanLi
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZhuYe_ZhanLi");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZI_DONG_HUI_FU
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZI_DONG_HUI_FU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZI_DONG_SHENG_CHENG
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZI_DONG_SHENG_CHENG");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZiDong_WanCheng
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZiDong_WanCheng");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZONG_FANG_YU
	{ 			
		get
		{
			return  edStr.Inst.GetStr("ZONG_FANG_YU");
		}
	}

	[MLAttribute(
	Languages=LanguageType.All, Example="", Inline=false, Note=""
	)]
	public static string ZONG_GONG_JI
	{ 			
		get
		{
			// The last property follows the same pattern as the rest. A new entry needs the
			// attribute, a static getter-only string property and a GetStr call with its own
			// literal key.
			return  edStr.Inst.GetStr("ZONG_GONG_JI");
		}
	}


}
