public partial class MLString
{
	/// <summary>
	/// Each property in this class carries the same MLAttribute values for Example (empty), Inline
	/// (false) and Note (empty). Only Languages varies: XiuGaiMiMa and XiuGaiMiMa_Tip use
	/// LanguageType.ZH, and every other property here uses LanguageType.All.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	X_JI_KAI_FANG{
		get{
			// The key literal matches the property name character for character, but the compiler
			// does not link the two. Renaming the property leaves the requested key unchanged, and
			// editing the literal changes which entry is fetched.
			return edStr.Inst.GetStr("X_JI_KAI_FANG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	X_YinLiang{
		get{
			// edStr.Inst is evaluated on every read, so the string comes from whatever instance
			// Inst returns at that moment. A caller that saves the returned string keeps that
			// value until it reads the property again.
			return edStr.Inst.GetStr("X_YinLiang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	X_YUAN_BAO{
		get{
			// X_YUAN_BAO and X_YuanBao, the next property, pass different literals to GetStr. They
			// differ in letter case and underscores, so they are two separate keys here.
			return edStr.Inst.GetStr("X_YUAN_BAO");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	X_YuanBao{
		get{
			return edStr.Inst.GetStr("X_YuanBao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XI_TONG_SETTING{
		get{
			// No argument other than the key reaches GetStr, so the result depends only on this
			// literal and on the state behind edStr.Inst.
			return edStr.Inst.GetStr("XI_TONG_SETTING");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XI_TONG_XIAO_XI{
		get{
			// XI_TONG_XIAO_XI and XI_TONG_XIAO_XI_INFO below are separate keys. A shared prefix
			// creates no link between entries in this code; each call passes its full literal.
			return edStr.Inst.GetStr("XI_TONG_XIAO_XI");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XI_TONG_XIAO_XI_INFO{
		get{
			return edStr.Inst.GetStr("XI_TONG_XIAO_XI_INFO");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAN_JING{
		get{
			return edStr.Inst.GetStr("XIAN_JING");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAN_JING_SHE_ZHI_CHENG_GONG{
		get{
			// XIAN_JING_SHE_ZHI_CHENG_GONG and XIAN_JING_SHE_ZHI_SHI_BAI below differ only in
			// their last segments, and each is fetched independently with its own literal.
			return edStr.Inst.GetStr("XIAN_JING_SHE_ZHI_CHENG_GONG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAN_JING_SHE_ZHI_SHI_BAI{
		get{
			return edStr.Inst.GetStr("XIAN_JING_SHE_ZHI_SHI_BAI");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAN_SHI_SHAI_XUAN{
		get{
			return edStr.Inst.GetStr("XIAN_SHI_SHAI_XUAN");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAN_XUAN_ZE_JIE_YUAN_WU_JIANG{
		get{
			return edStr.Inst.GetStr("XIAN_XUAN_ZE_JIE_YUAN_WU_JIANG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	Xiang_Dang{
		get{
			return edStr.Inst.GetStr("Xiang_Dang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIANG_QING{
		get{
			return edStr.Inst.GetStr("XIANG_QING");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIANG_QING_COLOR{
		get{
			return edStr.Inst.GetStr("XIANG_QING_COLOR");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XianJing_Xiaoguo{
		get{
			return edStr.Inst.GetStr("XianJing_Xiaoguo");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIANJININFO{
		get{
			return edStr.Inst.GetStr("XIANJININFO");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XianShi_JiangLi{
		get{
			return edStr.Inst.GetStr("XianShi_JiangLi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAO_GUO{
		get{
			return edStr.Inst.GetStr("XIAO_GUO");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAO_GUO_2{
		get{
			// XIAO_GUO_2 is a distinct key from XIAO_GUO above. The numeric suffix is just part of
			// the literal; no index or counter is involved.
			return edStr.Inst.GetStr("XIAO_GUO_2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAO_HAO{
		get{
			return edStr.Inst.GetStr("XIAO_HAO");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAO_HAO_HUN_YU{
		get{
			return edStr.Inst.GetStr("XIAO_HAO_HUN_YU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAO_HAO_N{
		get{
			// XIAO_HAO_N is handled like the rest: the literal goes to GetStr unchanged, and
			// nothing in this getter inserts or formats values into the result.
			return edStr.Inst.GetStr("XIAO_HAO_N");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAO_LA_BA_BU_ZU_DES{
		get{
			return edStr.Inst.GetStr("XIAO_LA_BA_BU_ZU_DES");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAO_LA_BA_NUM{
		get{
			return edStr.Inst.GetStr("XIAO_LA_BA_NUM");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIAO_TI_SHI{
		get{
			return edStr.Inst.GetStr("XIAO_TI_SHI");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiaoHaoGaoJiHunShi{
		get{
			return edStr.Inst.GetStr("XiaoHaoGaoJiHunShi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiaoHaoHunShi{
		get{
			return edStr.Inst.GetStr("XiaoHaoHunShi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian{
		get{
			return edStr.Inst.GetStr("XiLian");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_BuNengXiLian{
		get{
			return edStr.Inst.GetStr("XiLian_BuNengXiLian");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_DangQianXiLianShi{
		get{
			return edStr.Inst.GetStr("XiLian_DangQianXiLianShi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_DangQianYinLiang{
		get{
			return edStr.Inst.GetStr("XiLian_DangQianYinLiang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_DangQianYuanBao{
		get{
			return edStr.Inst.GetStr("XiLian_DangQianYuanBao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_FangQiHanHui{
		get{
			return edStr.Inst.GetStr("XiLian_FangQiHanHui");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_FuShuXing{
		get{
			return edStr.Inst.GetStr("XiLian_FuShuXing");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_Help{
		get{
			return edStr.Inst.GetStr("XiLian_Help");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_JieShou{
		get{
			return edStr.Inst.GetStr("XiLian_JieShou");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_LackOfYinLiang{
		get{
			// XiLian_LackOfYinLiang and XiLian_LackOfYuanBao below are independent keys. Nothing
			// here chooses between them; the caller picks the property it needs.
			return edStr.Inst.GetStr("XiLian_LackOfYinLiang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_LackOfYuanBao{
		get{
			return edStr.Inst.GetStr("XiLian_LackOfYuanBao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_ListTitle{
		get{
			return edStr.Inst.GetStr("XiLian_ListTitle");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_QianLi{
		get{
			return edStr.Inst.GetStr("XiLian_QianLi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_QianLiBuZu{
		get{
			// XiLian_QianLiBuZu and XiLian_QianLiXiaCiBuZu below are separate literals, and
			// reading one does not read or affect the other.
			return edStr.Inst.GetStr("XiLian_QianLiBuZu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_QianLiXiaCiBuZu{
		get{
			return edStr.Inst.GetStr("XiLian_QianLiXiaCiBuZu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_QuXiao{
		get{
			return edStr.Inst.GetStr("XiLian_QuXiao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_ShiCi{
		get{
			return edStr.Inst.GetStr("XiLian_ShiCi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_XiaCi{
		get{
			return edStr.Inst.GetStr("XiLian_XiaCi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_XiLianDanBuZu{
		get{
			return edStr.Inst.GetStr("XiLian_XiLianDanBuZu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_XiLianDengJi{
		get{
			return edStr.Inst.GetStr("XiLian_XiLianDengJi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_XiLiangShuXing{
		get{
			return edStr.Inst.GetStr("XiLian_XiLiangShuXing");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_XiLianJingYan{
		get{
			return edStr.Inst.GetStr("XiLian_XiLianJingYan");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_XuanZeFangShi{
		get{
			return edStr.Inst.GetStr("XiLian_XuanZeFangShi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_XuanZeZhuangBei{
		get{
			return edStr.Inst.GetStr("XiLian_XuanZeZhuangBei");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YanMo{
		get{
			return edStr.Inst.GetStr("XiLian_YanMo");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YanMoChengGong{
		get{
			return edStr.Inst.GetStr("XiLian_YanMoChengGong");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YanMoDaoShangXian{
		get{
			return edStr.Inst.GetStr("XiLian_YanMoDaoShangXian");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YanMoTip{
		get{
			return edStr.Inst.GetStr("XiLian_YanMoTip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YanMoYuBuZu{
		get{
			return edStr.Inst.GetStr("XiLian_YanMoYuBuZu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YiCi{
		get{
			return edStr.Inst.GetStr("XiLian_YiCi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YinLiangFormat{
		get{
			// XiLian_YinLiangFormat and XiLian_YuanBaoFormat below only return the looked-up
			// string. Any formatting with that string happens in the caller, not in this getter.
			return edStr.Inst.GetStr("XiLian_YinLiangFormat");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YuanBaoFormat{
		get{
			return edStr.Inst.GetStr("XiLian_YuanBaoFormat");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_YuanBaoXiLian{
		get{
			return edStr.Inst.GetStr("XiLian_YuanBaoXiLian");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_ZhuangBeiDengJi{
		get{
			return edStr.Inst.GetStr("XiLian_ZhuangBeiDengJi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiLian_ZhuangBeiJiaCheng{
		get{
			return edStr.Inst.GetStr("XiLian_ZhuangBeiJiaCheng");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIN_BING_ZU{
		get{
			return edStr.Inst.GetStr("XIN_BING_ZU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIN_TIAOZHAN_TISHI{
		get{
			return edStr.Inst.GetStr("XIN_TIAOZHAN_TISHI");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	Xing{
		get{
			// Xing and XING below are two properties whose keys differ only in letter case, and
			// each passes its own literal.
			return edStr.Inst.GetStr("Xing");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XING{
		get{
			return edStr.Inst.GetStr("XING");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XING_BING_ZU_DENG_JI{
		get{
			return edStr.Inst.GetStr("XING_BING_ZU_DENG_JI");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XING_WU_JIANG{
		get{
			return edStr.Inst.GetStr("XING_WU_JIANG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XiTong{
		get{
			return edStr.Inst.GetStr("XiTong");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XIU_GAI{
		get{
			return edStr.Inst.GetStr("XIU_GAI");
		}
	}
	/// <summary>
	/// This property and XiuGaiMiMa_Tip below are the only ones in this class marked
	/// LanguageType.ZH instead of LanguageType.All. The getter itself does the same lookup as every
	/// other property.
	/// </summary>
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string	XiuGaiMiMa{
		get{
			return edStr.Inst.GetStr("XiuGaiMiMa");
		}
	}
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string	XiuGaiMiMa_Tip{
		get{
			return edStr.Inst.GetStr("XiuGaiMiMa_Tip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XU_YAO_HUN_PO{
		get{
			return edStr.Inst.GetStr("XU_YAO_HUN_PO");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUAN_ZE{
		get{
			return edStr.Inst.GetStr("XUAN_ZE");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUAN_ZE_0_XING{
		get{
			return edStr.Inst.GetStr("XUAN_ZE_0_XING");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUAN_ZE_CHU_SHOU_WU_JIANG{
		get{
			return edStr.Inst.GetStr("XUAN_ZE_CHU_SHOU_WU_JIANG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUAN_ZE_CHU_SHOU_ZHUANG_BEI{
		get{
			return edStr.Inst.GetStr("XUAN_ZE_CHU_SHOU_ZHUANG_BEI");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUAN_ZE_JUE_XING_WU_JIANG{
		get{
			return edStr.Inst.GetStr("XUAN_ZE_JUE_XING_WU_JIANG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUAN_ZE_XUN_LIAN_WU_JIANG{
		get{
			return edStr.Inst.GetStr("XUAN_ZE_XUN_LIAN_WU_JIANG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_JieShou{
		get{
			return edStr.Inst.GetStr("XuanShang_JieShou");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_KuaiSuTip{
		get{
			return edStr.Inst.GetStr("XuanShang_KuaiSuTip");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_KuaiSuWanCheng{
		get{
			return edStr.Inst.GetStr("XuanShang_KuaiSuWanCheng");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_LackOfShuaXinFu{
		get{
			return edStr.Inst.GetStr("XuanShang_LackOfShuaXinFu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_LiJiWanCheng{
		get{
			return edStr.Inst.GetStr("XuanShang_LiJiWanCheng");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_LingJiang{
		get{
			return edStr.Inst.GetStr("XuanShang_LingJiang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_QuanBuWanCehgnTip1{
		get{
			// This key is spelled QuanBuWanCehgnTip1, while the next property's key is
			// QuanBuWanChengTip0. GetStr receives the spelling shown, so changing either literal
			// changes which entry is requested.
			return edStr.Inst.GetStr("XuanShang_QuanBuWanCehgnTip1");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_QuanBuWanChengTip0{
		get{
			// XuanShang_QuanBuWanChengTip0 and the Tip1 property above are separate keys. Nothing
			// here selects between them by number; the caller reads one property or the other.
			return edStr.Inst.GetStr("XuanShang_QuanBuWanChengTip0");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_ShuaXinFuXiaoHao{
		get{
			return edStr.Inst.GetStr("XuanShang_ShuaXinFuXiaoHao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_ShuaXinShiJian{
		get{
			return edStr.Inst.GetStr("XuanShang_ShuaXinShiJian");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_ShuaXinXiaoHao{
		get{
			return edStr.Inst.GetStr("XuanShang_ShuaXinXiaoHao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_TiaoZhuang{
		get{
			return edStr.Inst.GetStr("XuanShang_TiaoZhuang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_WanChengDu{
		get{
			return edStr.Inst.GetStr("XuanShang_WanChengDu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanShang_WanChengShu{
		get{
			return edStr.Inst.GetStr("XuanShang_WanChengShu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanTian_Num{
		get{
			// XuanTian_Num returns the looked-up string only. No count is read or converted by
			// this getter.
			return edStr.Inst.GetStr("XuanTian_Num");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanTie_BuZu{
		get{
			// XuanTie_BuZu and XuanTie_BuZuo below differ by one trailing letter and are fetched
			// as two separate keys.
			return edStr.Inst.GetStr("XuanTie_BuZu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanTie_BuZuo{
		get{
			return edStr.Inst.GetStr("XuanTie_BuZuo");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanZe_GengHuan_Wujiang{
		get{
			return edStr.Inst.GetStr("XuanZe_GengHuan_Wujiang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanZe_GengHuan_ZhuangBei{
		get{
			return edStr.Inst.GetStr("XuanZe_GengHuan_ZhuangBei");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanZeLianHuaBaoWu{
		get{
			// The four XuanZeLianHua properties, for BaoWu, FangJu, WuJiang and WuQi, each pass
			// their own literal. Adding another one of this kind means adding another property
			// with its own key.
			return edStr.Inst.GetStr("XuanZeLianHuaBaoWu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanZeLianHuaFangJu{
		get{
			return edStr.Inst.GetStr("XuanZeLianHuaFangJu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanZeLianHuaWuJiang{
		get{
			return edStr.Inst.GetStr("XuanZeLianHuaWuJiang");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuanZeLianHuaWuQi{
		get{
			return edStr.Inst.GetStr("XuanZeLianHuaWuQi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUE_1{
		get{
			// XUE_1 and XUE_2 below are unrelated literals as far as this code goes. The suffix is
			// not computed from anything.
			return edStr.Inst.GetStr("XUE_1");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUE_2{
		get{
			return edStr.Inst.GetStr("XUE_2");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUN_LIAN{
		get{
			return edStr.Inst.GetStr("XUN_LIAN");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUN_LIAN_WU_JIANG{
		get{
			return edStr.Inst.GetStr("XUN_LIAN_WU_JIANG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XunLian_GaoXinJi{
		get{
			return edStr.Inst.GetStr("XunLian_GaoXinJi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XUNLIAN_WUJIANG_SELECT{
		get{
			return edStr.Inst.GetStr("XUNLIAN_WUJIANG_SELECT");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XunLianHelp{
		get{
			return edStr.Inst.GetStr("XunLianHelp");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XuYaoHunYu{
		get{
			return edStr.Inst.GetStr("XuYaoHunYu");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	XX_ZhanYouDu_TiGao{
		get{
			return edStr.Inst.GetStr("XX_ZhanYouDu_TiGao");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAN_JIU{
		get{
			return edStr.Inst.GetStr("YAN_JIU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAN_JIU_JIE_SUO_DENG_JI{
		get{
			return edStr.Inst.GetStr("YAN_JIU_JIE_SUO_DENG_JI");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAN_ZHENG{
		get{
			return edStr.Inst.GetStr("YAN_ZHENG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAO_QING{
		get{
			return edStr.Inst.GetStr("YAO_QING");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAO_QING_CHENG_GONG{
		get{
			return edStr.Inst.GetStr("YAO_QING_CHENG_GONG");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAO_QING_HAO_YOU{
		get{
			return edStr.Inst.GetStr("YAO_QING_HAO_YOU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAO_QING_HAO_YOU_NOITEM{
		get{
			return edStr.Inst.GetStr("YAO_QING_HAO_YOU_NOITEM");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAO_QING_ZI_JI{
		get{
			return edStr.Inst.GetStr("YAO_QING_ZI_JI");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YAO_SHI_BU_ZU{
		get{
			return edStr.Inst.GetStr("YAO_SHI_BU_ZU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YaoQingMa_BangDingYaoQingMa{
		get{
			// The YaoQingMa_ properties from here on use mixed-case keys. As with the rest, the
			// exact casing of the literal is what GetStr receives.
			return edStr.Inst.GetStr("YaoQingMa_BangDingYaoQingMa");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YaoQingMa_DangQianBangDing{
		get{
			return edStr.Inst.GetStr("YaoQingMa_DangQianBangDing");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YaoQingMa_FaSong{
		get{
			return edStr.Inst.GetStr("YaoQingMa_FaSong");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YaoQingMa_ShuoMing{
		get{
			return edStr.Inst.GetStr("YaoQingMa_ShuoMing");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YaoQingMa_TiShi{
		get{
			return edStr.Inst.GetStr("YaoQingMa_TiShi");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YES_OR_NO_CHANGE_DOING_TASK{
		get{
			return edStr.Inst.GetStr("YES_OR_NO_CHANGE_DOING_TASK");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	Yi_Ban{
		get{
			return edStr.Inst.GetStr("Yi_Ban");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YI_CHU{
		get{
			return edStr.Inst.GetStr("YI_CHU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YI_JING_JIU{
		get{
			return edStr.Inst.GetStr("YI_JING_JIU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YI_JING_SHI_HAO_YOU{
		get{
			return edStr.Inst.GetStr("YI_JING_SHI_HAO_YOU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YI_JING_YAO_QING_GUO{
		get{
			return edStr.Inst.GetStr("YI_JING_YAO_QING_GUO");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YI_JING_ZHAN_LING{
		get{
			// The keys in this class are listed in rough alphabetical order, but declaration order
			// has no effect: each property looks up only its own literal.
			return edStr.Inst.GetStr("YI_JING_ZHAN_LING");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YI_LING_QU{
		get{
			// YI_LING_QU uses the same pattern as every property in this class: a static read-only
			// getter that forwards one constant key to edStr.Inst.GetStr and returns the result.
			return edStr.Inst.GetStr("YI_LING_QU");
		}
	}
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string	YI_QIAN_DAO{
		get{
			// YI_QIAN_DAO, the last property in this class, follows the same pattern. A new entry
			// needs both a property here and a key that the edStr.Inst lookup can resolve.
			return edStr.Inst.GetStr("YI_QIAN_DAO");
		}
	}
}
