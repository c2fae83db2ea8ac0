public partial class MLString
{

	/// <summary>
	/// Every property in this part of MLString has the same shape. It carries the same MLAttribute
	/// arguments and is a read-only static string whose getter passes a fixed key to
	/// edStr.Inst.GetStr. The attribute is metadata on the property, and the getter never reads it.
	/// Changing the attribute's arguments therefore changes nothing at the point of access. It only
	/// matters to code that inspects the property by reflection.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Go_Camp
	{
		// There is no backing field and no setter. Each read of GT_Go_Camp runs the lookup again,
		// so callers get whatever GetStr returns at that moment rather than a value captured once.
		get
		{
			// The key literal repeats the property name exactly, so GT_Go_Camp asks for
			// "GT_Go_Camp". If one is renamed without the other, callers compile against the new
			// name while the lookup still asks for the old key.
			return edStr.Inst.GetStr("GT_Go_Camp");
		}
	}

	/// <summary>
	/// Declarations follow a case-insensitive character comparison of their names. That puts
	/// GT_Go_Camp ahead of GT_GoBazaar, because the underscore sorts before the letter b. The order
	/// has no effect on lookups; it only shows where a new entry belongs.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GoBazaar
	{
		get
		{
			// "GT_GoBazaar" has no separator between its words, while "GT_Go_Camp" has one. Keys
			// in this file follow no single pattern that could be generated, so each literal must
			// be copied as it stands.
			return edStr.Inst.GetStr("GT_GoBazaar");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GoDailySign
	{
		get
		{
			// The string from GetStr is returned unchanged. Nothing here trims it, formats it or
			// substitutes a default, so an empty or null result reaches the caller as is.
			return edStr.Inst.GetStr("GT_GoDailySign");
		}
	}

	/// <summary>
	/// GT_GongCheng_ChengChiInfo1 to 3 are three separate properties, not an indexed list. A fourth
	/// text in this series would need its own property with a key ending in 4.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GongCheng_ChengChiInfo1
	{
		get
		{
			return edStr.Inst.GetStr("GT_GongCheng_ChengChiInfo1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GongCheng_ChengChiInfo2
	{
		get
		{
			// This getter asks only for its own key. Nothing here falls back to the Info1 text if
			// the Info2 lookup comes back empty.
			return edStr.Inst.GetStr("GT_GongCheng_ChengChiInfo2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GongCheng_ChengChiInfo3
	{
		get
		{
			return edStr.Inst.GetStr("GT_GongCheng_ChengChiInfo3");
		}
	}

	/// <summary>
	/// The repeated word in GT_GongCheng_GongCheng is part of the key itself. Shortening the name
	/// would also require changing the literal to keep the lookup pointed at the same entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GongCheng_GongCheng
	{
		get
		{
			return edStr.Inst.GetStr("GT_GongCheng_GongCheng");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GongCheng_TaoFa
	{
		get
		{
			return edStr.Inst.GetStr("GT_GongCheng_TaoFa");
		}
	}

	/// <summary>
	/// GT_GoOnChallenge follows the GT_GongCheng group because, compared without case, "gon" sorts
	/// before "goo".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GoOnChallenge
	{
		get
		{
			return edStr.Inst.GetStr("GT_GoOnChallenge");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GoRefinePage
	{
		get
		{
			return edStr.Inst.GetStr("GT_GoRefinePage");
		}
	}

	/// <summary>
	/// GT_GoRewardTwice follows GT_GoRefinePage because the names first differ at f and w.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GoRewardTwice
	{
		get
		{
			return edStr.Inst.GetStr("GT_GoRewardTwice");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GoTask
	{
		get
		{
			return edStr.Inst.GetStr("GT_GoTask");
		}
	}

	/// <summary>
	/// GT_Guide_Task comes before GT_GuideConquerStart because the underscore sorts below c.
	/// Entries with an underscore right after a shared prefix therefore lead their group.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Guide_Task
	{
		get
		{
			return edStr.Inst.GetStr("GT_Guide_Task");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GuideConquerStart
	{
		get
		{
			return edStr.Inst.GetStr("GT_GuideConquerStart");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GuideCottageOver
	{
		get
		{
			return edStr.Inst.GetStr("GT_GuideCottageOver");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_GuideMysticalShop
	{
		get
		{
			return edStr.Inst.GetStr("GT_GuideMysticalShop");
		}
	}

	/// <summary>
	/// Casing inside names is irregular across entries: GT_Huanhui_Zhuye here, but
	/// GT_QiangHua_FanHuiZhuYe further down. The literal keeps the exact casing of its own
	/// property, and a maintainer changing either one must change both.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Huanhui_Zhuye
	{
		get
		{
			return edStr.Inst.GetStr("GT_Huanhui_Zhuye");
		}
	}

	/// <summary>
	/// GT_JianDing_Info1 to 3 sit before GT_JiangLi because, at the first differing character, d
	/// sorts before g.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JianDing_Info1
	{
		get
		{
			return edStr.Inst.GetStr("GT_JianDing_Info1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JianDing_Info2
	{
		get
		{
			return edStr.Inst.GetStr("GT_JianDing_Info2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JianDing_Info3
	{
		get
		{
			return edStr.Inst.GetStr("GT_JianDing_Info3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JiangLi
	{
		get
		{
			return edStr.Inst.GetStr("GT_JiangLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JingJiChang_GongXun
	{
		get
		{
			return edStr.Inst.GetStr("GT_JingJiChang_GongXun");
		}
	}

	/// <summary>
	/// GT_JingJiChang_GongXunShangCheng follows GT_JingJiChang_GongXun because, when one name is a
	/// prefix of another, the shorter one sorts first.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JingJiChang_GongXunShangCheng
	{
		get
		{
			return edStr.Inst.GetStr("GT_JingJiChang_GongXunShangCheng");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JingJiChang_JieShao
	{
		get
		{
			return edStr.Inst.GetStr("GT_JingJiChang_JieShao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JingJiChang_TuiChu
	{
		get
		{
			return edStr.Inst.GetStr("GT_JingJiChang_TuiChu");
		}
	}

	/// <summary>
	/// GT_JueXing_Info1 to 3 repeat the numbered Info pattern already used by the GT_JianDing
	/// properties. Each is still its own key with no shared lookup.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JueXing_Info1
	{
		get
		{
			return edStr.Inst.GetStr("GT_JueXing_Info1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JueXing_Info2
	{
		get
		{
			return edStr.Inst.GetStr("GT_JueXing_Info2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JueXing_Info3
	{
		get
		{
			return edStr.Inst.GetStr("GT_JueXing_Info3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JunShiZuiYan
	{
		get
		{
			return edStr.Inst.GetStr("GT_JunShiZuiYan");
		}
	}

	/// <summary>
	/// GT_JunTuan follows GT_JunShiZuiYan because, after the shared "jun", s sorts before t.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_JunTuan
	{
		get
		{
			return edStr.Inst.GetStr("GT_JunTuan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_MeetBoss
	{
		get
		{
			return edStr.Inst.GetStr("GT_MeetBoss");
		}
	}

	/// <summary>
	/// GT_MengJi comes after GT_MeetBoss because "mee" sorts before "men" in the comparison that
	/// orders this file.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_MengJi
	{
		get
		{
			return edStr.Inst.GetStr("GT_MengJi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Novice_TaoFa
	{
		get
		{
			return edStr.Inst.GetStr("GT_Novice_TaoFa");
		}
	}

	/// <summary>
	/// The three GT_PVP_ properties differ only in their last segment. Each getter sends its full
	/// literal, so the shared prefix is not a namespace that GetStr resolves on its own.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_PVP_Begin
	{
		get
		{
			return edStr.Inst.GetStr("GT_PVP_Begin");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_PVP_Enter
	{
		get
		{
			return edStr.Inst.GetStr("GT_PVP_Enter");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_PVP_Rank
	{
		get
		{
			return edStr.Inst.GetStr("GT_PVP_Rank");
		}
	}

	/// <summary>
	/// GT_Qiang_Hua and the GT_QiangHua_ entries differ by the underscore between Qiang and Hua.
	/// They are distinct keys, and merging their spelling would send two properties to one entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Qiang_Hua
	{
		get
		{
			return edStr.Inst.GetStr("GT_Qiang_Hua");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QiangHua_FanHuiZhuYe
	{
		get
		{
			return edStr.Inst.GetStr("GT_QiangHua_FanHuiZhuYe");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QiangHua_FuKa_QiangHua
	{
		get
		{
			return edStr.Inst.GetStr("GT_QiangHua_FuKa_QiangHua");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QiangHua_FuKa_XuanZe
	{
		get
		{
			return edStr.Inst.GetStr("GT_QiangHua_FuKa_XuanZe");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QiangHua_Type_Select
	{
		get
		{
			return edStr.Inst.GetStr("GT_QiangHua_Type_Select");
		}
	}

	/// <summary>
	/// GT_QiangHua_YuLan_2Bei comes before GT_QiangHua_YuLan_AnNiu because the digit 2 sorts below
	/// every letter.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QiangHua_YuLan_2Bei
	{
		get
		{
			return edStr.Inst.GetStr("GT_QiangHua_YuLan_2Bei");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QiangHua_YuLan_AnNiu
	{
		get
		{
			return edStr.Inst.GetStr("GT_QiangHua_YuLan_AnNiu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QiangHua_YuLan_ShuZhi
	{
		get
		{
			return edStr.Inst.GetStr("GT_QiangHua_YuLan_ShuZhi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QiangHua_ZhuKa_XuanZe
	{
		get
		{
			return edStr.Inst.GetStr("GT_QiangHua_ZhuKa_XuanZe");
		}
	}

	/// <summary>
	/// GT_QianJin comes after the whole GT_QiangHua group, because "qiang" sorts before "qianj" (g
	/// before j).
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_QianJin
	{
		get
		{
			return edStr.Inst.GetStr("GT_QianJin");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_DiTuJieShao
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_DiTuJieShao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_GaoTui
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_GaoTui");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_HuoDeJingyan
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_HuoDeJingyan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_HuoDeWuJiang
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_HuoDeWuJiang");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_HuoDeYinLiang
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_HuoDeYinLiang");
		}
	}

	/// <summary>
	/// GT_RenWu_LieBiao_ZhiXing has no suffix, and the following entries add 2, 3 and 4 with no
	/// separator. Its key is the bare name, not one ending in 1.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_LieBiao_ZhiXing
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_LieBiao_ZhiXing");
		}
	}

	/// <summary>
	/// Here the number follows ZhiXing directly, whereas GT_Sign_In_Empty_2 puts an underscore
	/// before its digit. A key copied from one series cannot be patterned on the other.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_LieBiao_ZhiXing2
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_LieBiao_ZhiXing2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_LieBiao_ZhiXing3
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_LieBiao_ZhiXing3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_LieBiao_ZhiXing4
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_LieBiao_ZhiXing4");
		}
	}

	/// <summary>
	/// GT_RenWu_ShengJi and the later GT_ShengJi end with the same word but are unrelated keys.
	/// Changing one text does not affect the other.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_RenWu_ShengJi
	{
		get
		{
			return edStr.Inst.GetStr("GT_RenWu_ShengJi");
		}
	}

	/// <summary>
	/// GT_Ronglian_Info1 and 2 follow the GT_RenWu group because, compared without case, "re" sorts
	/// before "ro".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Ronglian_Info1
	{
		get
		{
			return edStr.Inst.GetStr("GT_Ronglian_Info1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Ronglian_Info2
	{
		get
		{
			return edStr.Inst.GetStr("GT_Ronglian_Info2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ShengJi
	{
		get
		{
			return edStr.Inst.GetStr("GT_ShengJi");
		}
	}

	/// <summary>
	/// GT_Sign_In heads its series because a name that is a prefix of the others sorts ahead of
	/// them.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Sign_In
	{
		get
		{
			return edStr.Inst.GetStr("GT_Sign_In");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Sign_In_Btn
	{
		get
		{
			return edStr.Inst.GetStr("GT_Sign_In_Btn");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Sign_In_Empty
	{
		get
		{
			return edStr.Inst.GetStr("GT_Sign_In_Empty");
		}
	}

	/// <summary>
	/// The _2 and _3 entries continue GT_Sign_In_Empty, which itself has no number. Each getter
	/// reads exactly its own key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Sign_In_Empty_2
	{
		get
		{
			return edStr.Inst.GetStr("GT_Sign_In_Empty_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Sign_In_Empty_3
	{
		get
		{
			return edStr.Inst.GetStr("GT_Sign_In_Empty_3");
		}
	}

	/// <summary>
	/// GT_Sign_In_End follows the three Empty entries because "em" sorts before "en".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Sign_In_End
	{
		get
		{
			return edStr.Inst.GetStr("GT_Sign_In_End");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Sign_In_ZiDongBianDui
	{
		get
		{
			return edStr.Inst.GetStr("GT_Sign_In_ZiDongBianDui");
		}
	}

	/// <summary>
	/// GT_SignDesc is placed after every GT_Sign_In_ entry because the underscore sorts below d.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_SignDesc
	{
		get
		{
			return edStr.Inst.GetStr("GT_SignDesc");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_ChengChi
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_ChengChi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_ChuZheng
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_ChuZheng");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_End
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_End");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_FanHuiZhuYe
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_FanHuiZhuYe");
		}
	}

	/// <summary>
	/// GT_TaoFa_GongCheng_JieShao1 and 2 come before GT_TaoFa_GongCheng_JinRu because "jie" sorts
	/// before "jin".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_GongCheng_JieShao1
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_GongCheng_JieShao1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_GongCheng_JieShao2
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_GongCheng_JieShao2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_GongCheng_JinRu
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_GongCheng_JinRu");
		}
	}

	/// <summary>
	/// GT_TaoFa_JieGuo_QueRen sits between the GT_TaoFa_GongCheng entries and GT_TaoFa_JieShao1.
	/// The segment after TaoFa decides its place: g before j, then "jieg" before "jies".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_JieGuo_QueRen
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_JieGuo_QueRen");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_JieShao1
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_JieShao1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_JieShao2
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_JieShao2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TaoFa_List_TaoFaBtn
	{
		get
		{
			return edStr.Inst.GetStr("GT_TaoFa_List_TaoFaBtn");
		}
	}

	/// <summary>
	/// GT_Test is looked up the same way as every other entry. Nothing in this getter treats it
	/// differently.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Test
	{
		get
		{
			return edStr.Inst.GetStr("GT_Test");
		}
	}

	/// <summary>
	/// GT_Three_Level_Reward precedes GT_Three_Level_Task because r sorts before t. Both follow
	/// GT_Test because "te" sorts before "th".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Three_Level_Reward
	{
		get
		{
			return edStr.Inst.GetStr("GT_Three_Level_Reward");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Three_Level_Task
	{
		get
		{
			return edStr.Inst.GetStr("GT_Three_Level_Task");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiaoZhan_DiJiangChuXian
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiaoZhan_DiJiangChuXian");
		}
	}

	/// <summary>
	/// GT_TiaoZhan_DiJiangChuXian2 follows its unnumbered twin, which is the prefix case again. A
	/// third variant ending in 3 would go right after it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiaoZhan_DiJiangChuXian2
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiaoZhan_DiJiangChuXian2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiaoZhan_GongJi_Btn
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiaoZhan_GongJi_Btn");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiaoZhan_Sha
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiaoZhan_Sha");
		}
	}

	/// <summary>
	/// GT_TiaoZhan_TiShi_1 to 4 all put an underscore before the digit, unlike the DiJiangChuXian
	/// pair just above. The suffix form is part of each key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiaoZhan_TiShi_1
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiaoZhan_TiShi_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiaoZhan_TiShi_2
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiaoZhan_TiShi_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiaoZhan_TiShi_3
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiaoZhan_TiShi_3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiaoZhan_TiShi_4
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiaoZhan_TiShi_4");
		}
	}

	/// <summary>
	/// GT_TiLi_BuZuo comes after the GT_TiaoZhan group because "tia" sorts before "til".
	/// GT_TipAfterFreeHire then follows because "til" sorts before "tip".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TiLi_BuZuo
	{
		get
		{
			return edStr.Inst.GetStr("GT_TiLi_BuZuo");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TipAfterFreeHire
	{
		get
		{
			return edStr.Inst.GetStr("GT_TipAfterFreeHire");
		}
	}

	/// <summary>
	/// GT_TuPoDesc follows GT_TipAfterFreeHire because i sorts before u at the second letter of the
	/// word after GT_.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_TuPoDesc
	{
		get
		{
			return edStr.Inst.GetStr("GT_TuPoDesc");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Upgrade_OpenBox
	{
		get
		{
			return edStr.Inst.GetStr("GT_Upgrade_OpenBox");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Victory
	{
		get
		{
			return edStr.Inst.GetStr("GT_Victory");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_WuJiang_Select
	{
		get
		{
			return edStr.Inst.GetStr("GT_WuJiang_Select");
		}
	}

	/// <summary>
	/// GT_WuQi_Select follows GT_WuJiang_Select because the names first differ at j and q.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_WuQi_Select
	{
		get
		{
			return edStr.Inst.GetStr("GT_WuQi_Select");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_XiLianDesc
	{
		get
		{
			return edStr.Inst.GetStr("GT_XiLianDesc");
		}
	}

	/// <summary>
	/// GT_XinShouJiangLi and GT_XinShouLiBao share a prefix and are ordered by j before l. GetStr
	/// receives each full literal separately.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_XinShouJiangLi
	{
		get
		{
			return edStr.Inst.GetStr("GT_XinShouJiangLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_XinShouLiBao
	{
		get
		{
			return edStr.Inst.GetStr("GT_XinShouLiBao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_XunLian_End
	{
		get
		{
			return edStr.Inst.GetStr("GT_XunLian_End");
		}
	}

	/// <summary>
	/// GT_Xunlian_Info1 has a lowercase l while its neighbours spell XunLian. The case-insensitive
	/// order still places it between GT_XunLian_End and GT_XunLian_SelectMainCard. Its key keeps
	/// the lowercase l exactly as written.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Xunlian_Info1
	{
		get
		{
			return edStr.Inst.GetStr("GT_Xunlian_Info1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Xunlian_Info2
	{
		get
		{
			return edStr.Inst.GetStr("GT_Xunlian_Info2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_XunLian_SelectMainCard
	{
		get
		{
			return edStr.Inst.GetStr("GT_XunLian_SelectMainCard");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_XunLian_SelectViceCard
	{
		get
		{
			return edStr.Inst.GetStr("GT_XunLian_SelectViceCard");
		}
	}

	/// <summary>
	/// GT_XunLian_Start follows GT_XunLian_SelectViceCard because, after the shared s, e sorts
	/// before t.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_XunLian_Start
	{
		get
		{
			return edStr.Inst.GetStr("GT_XunLian_Start");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_XunLian_UseDouble
	{
		get
		{
			return edStr.Inst.GetStr("GT_XunLian_UseDouble");
		}
	}

	/// <summary>
	/// GT_Zhang_Jie and the GT_ZhangJie entries below are separate keys that differ by an
	/// underscore. Because the underscore sorts below j, this one leads the group.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Zhang_Jie
	{
		get
		{
			return edStr.Inst.GetStr("GT_Zhang_Jie");
		}
	}

	/// <summary>
	/// The numbered GT_ZhangJie entries are ordered as text, not as numbers. 10 through 19
	/// therefore come before 2, and 30 sits between 3 and 4.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie10
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie10");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie11
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie11");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie12
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie12");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie13
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie13");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie14
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie14");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie15
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie15");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie16
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie16");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie17
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie17");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie18
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie18");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie19
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie19");
		}
	}

	/// <summary>
	/// Comparing "GT_ZhangJie19" with "GT_ZhangJie2" stops at the first differing character, 1
	/// against 2, so 19 comes first. "GT_ZhangJie2" is then a prefix of "GT_ZhangJie20" and so
	/// precedes it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie2
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie20
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie20");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie21
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie21");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie22
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie22");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie23
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie23");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie24
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie24");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie25
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie25");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie26
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie26");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie27
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie27");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie28
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie28");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie29
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie29");
		}
	}

	/// <summary>
	/// GT_ZhangJie3 follows GT_ZhangJie29 and precedes GT_ZhangJie30 by the same two rules:
	/// digit-by-digit comparison, and shorter prefix first.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie3
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie30
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie30");
		}
	}

	/// <summary>
	/// GT_ZhangJie4 follows GT_ZhangJie30 because its first differing character, 4, is greater than
	/// 3. The trailing 0 of 30 is never compared.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie4
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie4");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie5
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie5");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie6
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie6");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie7
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhangJie7");
		}
	}

	/// <summary>
	/// GT_ZhangJie8 is the last entry. A new single-digit chapter above 8 would follow it, while
	/// any new name in this part of the partial class must differ from every property declared in
	/// the other parts of MLString, or it will not compile.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie8
	{
		get
		{
			// Like every getter above, this one returns the lookup result directly. The property
			// name and its key literal have to be kept in step whenever either changes.
			return edStr.Inst.GetStr("GT_ZhangJie8");
		}
	}
}
