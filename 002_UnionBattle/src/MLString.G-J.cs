
public partial class MLString
{
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhangJie9
	{
		get
		{
			// Nothing is cached in this getter: each read calls edStr.Inst.GetStr again, so a
			// change in what Inst returns shows up on the next read. If Inst is null when the
			// property is read, the member access throws NullReferenceException.
			return edStr.Inst.GetStr("GT_ZhangJie9");
		}
	}
	/// <summary>
	/// 战力
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_Zhanli
	{
		// The property has a getter and no setter. The text can only change through what
		// edStr.Inst returns, never by assigning to MLString.GT_Zhanli.
		get
		{
			// The key is a string literal, not taken from the property name. Renaming GT_Zhanli
			// would keep the lookup key "GT_Zhanli", and editing the literal changes which entry
			// is fetched without any compile error.
			return edStr.Inst.GetStr("GT_Zhanli");
		}
	}
	/// <summary>
	/// 高级招募
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhaoMu_ShiLianZhao
	{
		// Static, so callers read it as MLString.GT_ZhaoMu_ShiLianZhao with no instance. Like the
		// other getters shown here, it keeps no state of its own.
		get
		{
			// The key matches the property name character for character, as in every getter shown
			// here. Keeping that match lets a search for the key lead straight to its accessor.
			return edStr.Inst.GetStr("GT_ZhaoMu_ShiLianZhao");
		}
	}
	/// <summary>
	/// 神秘转轮
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhaoMu_ZhaoMuPage
	{
		get
		{
			// The result of GetStr is passed back unchanged. No trimming, formatting or fallback
			// text is applied between the lookup and the caller.
			return edStr.Inst.GetStr("GT_ZhaoMu_ZhaoMuPage");
		}
	}
	/// <summary>
	/// 注册
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuCe
	{
		get
		{
			// Short labels like this one go through the same call as long help texts. The getter
			// treats every key alike and does not look at the length or content of the result.
			return edStr.Inst.GetStr("GT_ZhuCe");
		}
	}
	/// <summary>
	/// 编队
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_BianDui
	{
		get
		{
			// A caller that shows this label several times repeats the GetStr call on each read.
			// To reuse one value, the caller has to store the returned string itself.
			return edStr.Inst.GetStr("GT_ZhuYe_BianDui");
		}
	}
	/// <summary>
	/// This property has no summary. Its only metadata is the attribute: Languages set to
	/// LanguageType.All, an empty Example and Note, and Inline false. Attributes are read only
	/// through reflection, so editing them does not change what the getter returns.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_ChiBi
	{
		get
		{
			// The key "GT_ZhuYe_ChiBi" shares the "GT_ZhuYe_" prefix with the neighbouring
			// getters. The prefix carries no meaning in the lookup here; the full literal is
			// passed as one key.
			return edStr.Inst.GetStr("GT_ZhuYe_ChiBi");
		}
	}
	/// <summary>
	/// 地图
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_DiTu
	{
		get
		{
			// The getter does not check the result, so an empty or null return from GetStr would
			// reach the caller as is.
			return edStr.Inst.GetStr("GT_ZhuYe_DiTu");
		}
	}
	/// <summary>
	/// 装备
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_Equip
	{
		get
		{
			// The summary above gives the text in one language, while the attribute marks the
			// entry for LanguageType.All. Which language comes back is decided inside GetStr, not
			// here.
			return edStr.Inst.GetStr("GT_ZhuYe_Equip");
		}
	}
	/// <summary>
	/// 高推
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_GaoTui_1
	{
		get
		{
			// The "_1" suffix is part of the key. The lookup asks for "GT_ZhuYe_GaoTui_1" and
			// never for "GT_ZhuYe_GaoTui".
			return edStr.Inst.GetStr("GT_ZhuYe_GaoTui_1");
		}
	}
	/// <summary>
	/// 幻影
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_HuanYing
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhuYe_HuanYing");
		}
	}
	/// <summary>
	/// 竞技场
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_JingJiChang
	{
		get
		{
			// Every getter in this class uses the same call shape. Adding a new entry means
			// copying the attribute, the property and the GetStr call with a new literal that
			// names the entry.
			return edStr.Inst.GetStr("GT_ZhuYe_JingJiChang");
		}
	}
	/// <summary>
	/// 强化
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_QiangHua
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhuYe_QiangHua");
		}
	}
	/// <summary>
	/// 任务
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_RenWu
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhuYe_RenWu");
		}
	}
	/// <summary>
	/// 套法
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_TaoFa
	{
		get
		{
			// "GT_ZhuYe_TaoFa" and "GT_ZhuYe_TaoFa_AnNiu" are separate keys. GetStr is called with
			// the whole literal, so nothing here matches by prefix.
			return edStr.Inst.GetStr("GT_ZhuYe_TaoFa");
		}
	}
	/// <summary>
	/// 用于点击屏幕任一位置进入套法配置界面
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_TaoFa_AnNiu
	{
		get
		{
			// This is only the text shown for the tap-anywhere prompt. The input handling that
			// reacts to the tap is not in this getter.
			return edStr.Inst.GetStr("GT_ZhuYe_TaoFa_AnNiu");
		}
	}
	/// <summary>
	/// 套法功能说明：锻造，高推，宝物，幻影四个模块提供线上配置套法功能，所配套法的作用效果会逐步表现在实际锻造，附魔等操作中。…
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_TaoFa_JieShao
	{
		get
		{
			// The summary shows a long text that it trims with an ellipsis. The getter returns the
			// full stored text, and any cutting or layout is left to the caller.
			return edStr.Inst.GetStr("GT_ZhuYe_TaoFa_JieShao");
		}
	}
	/// <summary>
	/// 主将说
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_TiShiZhuJiang
	{
		get
		{
			// A read-only static string like this can be bound to a UI field by reading the
			// property at display time. Reading it once at startup would keep whatever text GetStr
			// returned then.
			return edStr.Inst.GetStr("GT_ZhuYe_TiShiZhuJiang");
		}
	}
	/// <summary>
	/// 招募
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GT_ZhuYe_ZhaoMu
	{
		get
		{
			return edStr.Inst.GetStr("GT_ZhuYe_ZhaoMu");
		}
	}
	/// <summary>
	/// 闭
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GUAN_BI
	{
		get
		{
			// Its summary is one character. The getter returns only the entry for "GUAN_BI"; any
			// joining with other keys' text happens in the calling code.
			return edStr.Inst.GetStr("GUAN_BI");
		}
	}
	/// <summary>
	/// 卡
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GUAN_KA
	{
		get
		{
			// Separate from "GUAN_BI", so each of the two entries can be edited or translated
			// alone.
			return edStr.Inst.GetStr("GUAN_KA");
		}
	}
	/// <summary>
	/// 通关返利
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GuanDiDiaoLuo
	{
		get
		{
			// The property name and key are in mixed case, unlike the upper-case keys nearby. Each
			// getter passes its literal exactly as written, so case is part of the key handed to
			// GetStr.
			return edStr.Inst.GetStr("GuanDiDiaoLuo");
		}
	}
	/// <summary>
	/// 还没有好友
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAI_MEI_YOU_HAO_YOU
	{
		get
		{
			return edStr.Inst.GetStr("HAI_MEI_YOU_HAO_YOU");
		}
	}
	/// <summary>
	/// 还需前到
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAI_XU_QIAN_DAO
	{
		get
		{
			// One-way lookup: nothing here writes back or records that the text was shown.
			return edStr.Inst.GetStr("HAI_XU_QIAN_DAO");
		}
	}
	/// <summary>
	/// 还需 %s 战功
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HaiXu_ZhanGong
	{
		get
		{
			// The summary text holds a %s placeholder. The getter returns the stored text without
			// formatting, so the number must be substituted by whoever reads this property.
			return edStr.Inst.GetStr("HaiXu_ZhanGong");
		}
	}
	/// <summary>
	/// 旱限地狱
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HanXianDi_ShouYu
	{
		get
		{
			return edStr.Inst.GetStr("HanXianDi_ShouYu");
		}
	}
	/// <summary>
	/// 好友
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAO_YOU
	{
		get
		{
			// Keys in the "HAO_YOU" family are read one by one through their own properties. No
			// method here builds a key from parts at run time.
			return edStr.Inst.GetStr("HAO_YOU");
		}
	}
	/// <summary>
	/// 可以勾搭
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAO_YOU_JING_JIU
	{
		get
		{
			return edStr.Inst.GetStr("HAO_YOU_JING_JIU");
		}
	}
	/// <summary>
	/// 里面什么也没有
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAO_YOU_NOITEM
	{
		get
		{
			// Empty-list messages like this one are plain text. The getter does not know whether a
			// list is empty; the caller decides when to read it.
			return edStr.Inst.GetStr("HAO_YOU_NOITEM");
		}
	}
	/// <summary>
	/// 已达到好友赠送上限
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAO_YOU_SHANG_XIAN_ZHI
	{
		get
		{
			return edStr.Inst.GetStr("HAO_YOU_SHANG_XIAN_ZHI");
		}
	}
	/// <summary>
	/// 好友数
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAO_YOU_SHU
	{
		get
		{
			return edStr.Inst.GetStr("HAO_YOU_SHU");
		}
	}
	/// <summary>
	/// No summary here, and the attribute holds only the defaults seen elsewhere: LanguageType.All,
	/// empty Example and Note, and Inline false. The key passed is "HAO_YOU_YAO_QING_SHANG_XIAN".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAO_YOU_YAO_QING_SHANG_XIAN
	{
		get
		{
			return edStr.Inst.GetStr("HAO_YOU_YAO_QING_SHANG_XIAN");
		}
	}
	/// <summary>
	/// 邀请链接已经复制到剪切板，天朝难民速速前去入侵吧！
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HaoYou_DianJiYaoQing
	{
		get
		{
			// Only the message is returned here. Copying anything to the clipboard is not done in
			// this getter.
			return edStr.Inst.GetStr("HaoYou_DianJiYaoQing");
		}
	}
	/// <summary>
	/// 赠送鸽子
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HaoYou_FaSongYaoQingMa
	{
		get
		{
			return edStr.Inst.GetStr("HaoYou_FaSongYaoQingMa");
		}
	}
	/// <summary>
	/// 好友鸽子数
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HaoYou_HaoYouShu
	{
		get
		{
			return edStr.Inst.GetStr("HaoYou_HaoYouShu");
		}
	}
	/// <summary>
	/// A property without a summary. The attribute carries the same default metadata as the others
	/// and does not change the call below.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HaoYou_ZuiJiuDu
	{
		get
		{
			return edStr.Inst.GetStr("HaoYou_ZuiJiuDu");
		}
	}
	/// <summary>
	/// 前
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAPPEN_DAY_QIAN
	{
		get
		{
			// "HAPPEN_DAY_QIAN" and "HAPPEN_HOUR_QIAN" have the same summary text, but they are
			// different keys. Their stored texts can differ per language even where the summaries
			// match.
			return edStr.Inst.GetStr("HAPPEN_DAY_QIAN");
		}
	}
	/// <summary>
	/// 前
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAPPEN_HOUR_QIAN
	{
		get
		{
			// As with the day entry, this returns a fixed fragment. The elapsed amount is not
			// passed in or combined here, so the caller joins the number and this text.
			return edStr.Inst.GetStr("HAPPEN_HOUR_QIAN");
		}
	}
	/// <summary>
	/// 分钟前
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAPPEN_MINITER_QIAN
	{
		get
		{
			return edStr.Inst.GetStr("HAPPEN_MINITER_QIAN");
		}
	}
	/// <summary>
	/// 秒钟前
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAPPEN_SECOND_QIAN
	{
		get
		{
			// The relative-time entries for day, hour, minute, second and yesterday are five
			// independent properties. Picking one by elapsed time is left to the caller.
			return edStr.Inst.GetStr("HAPPEN_SECOND_QIAN");
		}
	}
	/// <summary>
	/// 昨天
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HAPPEN_ZUO_TIAN
	{
		get
		{
			return edStr.Inst.GetStr("HAPPEN_ZUO_TIAN");
		}
	}
	/// <summary>
	/// 难度
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Hard
	{
		get
		{
			// The key "Hard" is a plain word with no prefix. It is still just a literal handed to
			// GetStr, with no special handling.
			return edStr.Inst.GetStr("Hard");
		}
	}
	/// <summary>
	/// 合成宝物
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HE_CHENG_BAO_WU
	{
		get
		{
			return edStr.Inst.GetStr("HE_CHENG_BAO_WU");
		}
	}
	/// <summary>
	/// 开始
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HeCheng_ChuShou
	{
		get
		{
			return edStr.Inst.GetStr("HeCheng_ChuShou");
		}
	}
	/// <summary>
	/// 拥有混世
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HoldHunShi
	{
		get
		{
			// Static getters in a partial class share the class name MLString with the other
			// parts. Two parts declaring the same property name would fail to compile, so each
			// key's accessor exists once across all parts.
			return edStr.Inst.GetStr("HoldHunShi");
		}
	}
	/// <summary>
	/// 拥有数 6
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "拥有数 6", Inline = false, Note = "")]
	public static string HoldNum
	{
		// Unlike most entries, the attribute's Example is filled in, with a sample label followed
		// by a number. The getter itself inserts no number; the count shown in the example comes
		// from the caller.
		get
		{
			return edStr.Inst.GetStr("HoldNum");
		}
	}
	/// <summary>
	/// 红包
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HONG_BAO
	{
		get
		{
			return edStr.Inst.GetStr("HONG_BAO");
		}
	}
	/// <summary>
	/// 可通过红包累计获取 体力和内力 依据红包类型进行，赠送或摇色子赢取红包…
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HONG_BAO_2
	{
		get
		{
			// The summary text uses "/n" as a separator marker. The getter does no replacement, so
			// any such marker in the stored text reaches the caller unchanged.
			return edStr.Inst.GetStr("HONG_BAO_2");
		}
	}
	/// <summary>
	/// 达到相应上限将无法获取体力和内力。/n - 赠送红包：每日可赠送一次红包。未赠送前不可摇色子赢取好友红包。/n - 摇色子赢红包：摇色子需消耗体力，可摇多次。每次摇到的好友红包数量是随机的。…
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HONG_BAO_3
	{
		get
		{
			// This is a separate key from "HONG_BAO_2", so the two help paragraphs are fetched by
			// two reads, and the caller decides how to join them.
			return edStr.Inst.GetStr("HONG_BAO_3");
		}
	}
	/// <summary>
	/// 后
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HOU
	{
		get
		{
			return edStr.Inst.GetStr("HOU");
		}
	}
	/// <summary>
	/// 上限
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HP_MAX
	{
		get
		{
			// The key "HP_MAX" is returned as a single word-like fragment. Building a phrase such
			// as a value plus this label is done outside this getter.
			return edStr.Inst.GetStr("HP_MAX");
		}
	}
	/// <summary>
	/// 呼赋波罗钦
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HU_FU
	{
		get
		{
			return edStr.Inst.GetStr("HU_FU");
		}
	}
	/// <summary>
	/// 呼赋波罗钦依兰！
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HU_FU_YI_LAN
	{
		get
		{
			return edStr.Inst.GetStr("HU_FU_YI_LAN");
		}
	}
	/// <summary>
	/// 幻印批
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUAN_YI_PI
	{
		get
		{
			return edStr.Inst.GetStr("HUAN_YI_PI");
		}
	}
	/// <summary>
	/// 呼赋合成界面
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HuFu_HeCheng
	{
		get
		{
			return edStr.Inst.GetStr("HuFu_HeCheng");
		}
	}
	/// <summary>
	/// 体力和内力在部分活动中将不再自动恢复
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Hui_Fu_Later
	{
		get
		{
			return edStr.Inst.GetStr("Hui_Fu_Later");
		}
	}
	/// <summary>
	/// 三。1%*N 的体力和内力
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUI_FU_N_TI_LI
	{
		get
		{
			// The summary contains a formula with N. No arithmetic happens here; N is not a
			// parameter, so any value is filled in by the reader of this text.
			return edStr.Inst.GetStr("HUI_FU_N_TI_LI");
		}
	}
	/// <summary>
	/// 提升 0。01%*N 的体力和内力恢复速度
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUI_FU_SU_DU_ZEN_JIA
	{
		get
		{
			// Like the entry above, this text describes a rate with N in it. The property takes no
			// argument and cannot substitute one.
			return edStr.Inst.GetStr("HUI_FU_SU_DU_ZEN_JIA");
		}
	}
	/// <summary>
	/// 回合
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUI_HE
	{
		get
		{
			return edStr.Inst.GetStr("HUI_HE");
		}
	}
	/// <summary>
	/// 辉景
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUI_JING
	{
		get
		{
			return edStr.Inst.GetStr("HUI_JING");
		}
	}
	/// <summary>
	/// 恢复
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUI_MAN
	{
		get
		{
			return edStr.Inst.GetStr("HUI_MAN");
		}
	}
	/// <summary>
	/// 混世
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HunShi
	{
		get
		{
			return edStr.Inst.GetStr("HunShi");
		}
	}
	/// <summary>
	/// 魂玉
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HunYu
	{
		get
		{
			return edStr.Inst.GetStr("HunYu");
		}
	}
	/// <summary>
	/// 魂玉不足
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HunYuBuZu
	{
		get
		{
			// Error and shortage messages are fetched the same way as labels. The check that
			// triggers this text is not in this getter.
			return edStr.Inst.GetStr("HunYuBuZu");
		}
	}
	/// <summary>
	/// 获得宝物
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_BAO_WU
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_BAO_WU");
		}
	}
	/// <summary>
	/// 获得 + 幻印图
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_CARD_1
	{
		get
		{
			// The "HUO_DE_" keys each map to one reward text. A caller showing a reward chooses
			// the matching property; nothing here maps a reward type to a key.
			return edStr.Inst.GetStr("HUO_DE_CARD_1");
		}
	}
	/// <summary>
	/// 兑换普通链接
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_CARD_2
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_CARD_2");
		}
	}
	/// <summary>
	/// 获得 + 传说幻印图
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_CARD_MAX_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_CARD_MAX_1");
		}
	}
	/// <summary>
	/// 获得 / 消耗 城池进攻者的提示
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_CHENG_CHI
	{
		get
		{
			// The summary covers both gain and spend in one entry, so one key serves both
			// directions. The getter cannot tell which direction the caller means.
			return edStr.Inst.GetStr("HUO_DE_CHENG_CHI");
		}
	}
	/// <summary>
	/// 获得 名将碎片
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_DAO_JU_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_DAO_JU_1");
		}
	}
	/// <summary>
	/// 获得 + 仙力
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_EXP_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_EXP_1");
		}
	}
	/// <summary>
	/// 获得  / 消耗 积分
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_JI_FEN
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_JI_FEN");
		}
	}
	/// <summary>
	/// 获得 + 军令
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_JUN_LING_MAX_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_JUN_LING_MAX_1");
		}
	}
	/// <summary>
	/// 获得 + 充值元宝
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_MIAN_FEI_YUAN_BAO
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_MIAN_FEI_YUAN_BAO");
		}
	}
	/// <summary>
	/// 获得 / 消耗 战功
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_N_ZHAN_GONG
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_N_ZHAN_GONG");
		}
	}
	/// <summary>
	/// 获得 声望
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_SHENG_WANG
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_SHENG_WANG");
		}
	}
	/// <summary>
	/// 获得 + 幻石
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_SOUL_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_SOUL_1");
		}
	}
	/// <summary>
	/// 碎片回收数量的提示
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_SUI_PIAN
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_SUI_PIAN");
		}
	}
	/// <summary>
	/// 获得 + - 体力
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_TI_LI_MAX_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_TI_LI_MAX_1");
		}
	}
	/// <summary>
	/// 获得 + 卡牌升级材料
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_TONG_QIAN_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_TONG_QIAN_1");
		}
	}
	/// <summary>
	/// 获得 + 注魂石
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_TONG_SHUAI_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_TONG_SHUAI_1");
		}
	}
	/// <summary>
	/// 获得 + 勾玉
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_WU_HUN_1
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_WU_HUN_1");
		}
	}
	/// <summary>
	/// 获得 + 友情点
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_YOU_QING_DIAN
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DE_YOU_QING_DIAN");
		}
	}
	/// <summary>
	/// 获得 + 元宝
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_YUAN_BAO
	{
		get
		{
			// "HUO_DE_YUAN_BAO" and "HUO_DE_YUAN_BAO_1" show the same summary, but they are
			// distinct literals and so distinct lookups. Editing one stored text leaves the other
			// as it was.
			return edStr.Inst.GetStr("HUO_DE_YUAN_BAO");
		}
	}
	/// <summary>
	/// 获得 + 元宝
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DE_YUAN_BAO_1
	{
		get
		{
			// The "_1" form is a separate entry. Which of the two a screen reads is set where the
			// property is used.
			return edStr.Inst.GetStr("HUO_DE_YUAN_BAO_1");
		}
	}
	/// <summary>
	/// 活动奖励
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_DONG_JIANG_LI_CAPTION
	{
		get
		{
			return edStr.Inst.GetStr("HUO_DONG_JIANG_LI_CAPTION");
		}
	}
	/// <summary>
	/// 获取公品失败，请稍后重试
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_QU_GONG_PIN_SHI_BAI
	{
		get
		{
			return edStr.Inst.GetStr("HUO_QU_GONG_PIN_SHI_BAI");
		}
	}
	/// <summary>
	/// 获取节元无将
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUO_QU_JIE_YUAN_WU_JIANG
	{
		get
		{
			return edStr.Inst.GetStr("HUO_QU_JIE_YUAN_WU_JIANG");
		}
	}
	/// <summary>
	/// 获得铜钱：
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HuoDe_TongQian
	{
		get
		{
			return edStr.Inst.GetStr("HuoDe_TongQian");
		}
	}
	/// <summary>
	/// 知道了
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUODONG_IKNOW
	{
		get
		{
			return edStr.Inst.GetStr("HUODONG_IKNOW");
		}
	}
	/// <summary>
	/// 1、活动结束时未兑换的奖品，将在活动结束后的第二天凌晨0点统一发到玩家的信箱。/n2、删档内测保证角色不被删除，正式服开启后，为保证游戏的公平性，删档内测的装备，将会被清除。…
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HUODONG_IKNOW_INFO
	{
		get
		{
			// The summary is long text with "/n" markers and an ellipsis. It is returned in full
			// and unformatted, as for the other help entries.
			return edStr.Inst.GetStr("HUODONG_IKNOW_INFO");
		}
	}
	/// <summary>
	/// 活动已结束
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HuoDong_JieShu
	{
		get
		{
			return edStr.Inst.GetStr("HuoDong_JieShu");
		}
	}
	/// <summary>
	/// 活动未开始
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HuoDongWeiKaiShi
	{
		get
		{
			return edStr.Inst.GetStr("HuoDongWeiKaiShi");
		}
	}
	/// <summary>
	/// 获取VIP
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string HuoquVIP
	{
		get
		{
			return edStr.Inst.GetStr("HuoquVIP");
		}
	}
	/// <summary>
	/// No summary. The attribute keeps the default metadata, and the key "IABMessage" is passed as
	/// is.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string IABMessage
	{
		get
		{
			return edStr.Inst.GetStr("IABMessage");
		}
	}
	/// <summary>
	/// 听风居
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Gardetro_Center
	{
		get
		{
			// Where this property sits in the class has no effect on lookup. It is resolved only
			// by its own literal "Gardetro_Center".
			return edStr.Inst.GetStr("Gardetro_Center");
		}
	}
	/// <summary>
	/// 不可输入#和%
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string InputInvalidateChar
	{
		get
		{
			// This returns the message only. Nothing here inspects user input for the characters
			// the summary names.
			return edStr.Inst.GetStr("InputInvalidateChar");
		}
	}
	/// <summary>
	/// 长度大于可购最大长度提示
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string InputMaxLengthTip
	{
		get
		{
			return edStr.Inst.GetStr("InputMaxLengthTip");
		}
	}
	/// <summary>
	/// 点击后可领取
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INTERCHARGE_REWARD
	{
		get
		{
			return edStr.Inst.GetStr("INTERCHARGE_REWARD");
		}
	}
	/// <summary>
	/// 邀请码绑定成功
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_BIND_SUCCESS
	{
		get
		{
			return edStr.Inst.GetStr("INVITATION_CODE_BIND_SUCCESS");
		}
	}
	/// <summary>
	/// 该邀请码不存在，请重新输入
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_ERROR_ABSENT
	{
		get
		{
			// Each invitation-code error case has its own key, so one message can change without
			// touching the others. The caller picks which of these properties to read for a given
			// failure.
			return edStr.Inst.GetStr("INVITATION_CODE_ERROR_ABSENT");
		}
	}
	/// <summary>
	/// 同一角色不能绑定自己的邀请码
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_ERROR_BINDSELF
	{
		get
		{
			return edStr.Inst.GetStr("INVITATION_CODE_ERROR_BINDSELF");
		}
	}
	/// <summary>
	/// 邀请码不能为空，请重新输入
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_ERROR_EMPTY
	{
		get
		{
			return edStr.Inst.GetStr("INVITATION_CODE_ERROR_EMPTY");
		}
	}
	/// <summary>
	/// 邀请码不符合格式，请重新输入
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_ERROR_FORMAT
	{
		get
		{
			return edStr.Inst.GetStr("INVITATION_CODE_ERROR_FORMAT");
		}
	}
	/// <summary>
	/// 被邀请人当前访问人数已满，用户关闭窗口后重新计算数量后邀请该码
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_ERROR_NUM
	{
		get
		{
			return edStr.Inst.GetStr("INVITATION_CODE_ERROR_NUM");
		}
	}
	/// <summary>
	/// 激活邀请人领取的礼包分享已完成，无法继续分享礼包
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_HAD_BIND
	{
		get
		{
			return edStr.Inst.GetStr("INVITATION_CODE_HAD_BIND");
		}
	}
	/// <summary>
	/// 我的邀请码:
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_MY
	{
		get
		{
			// The label ends with a colon in its summary. The code value itself is not part of
			// this string and has to be appended by the caller.
			return edStr.Inst.GetStr("INVITATION_CODE_MY");
		}
	}
	/// <summary>
	/// 功能暂未开放
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITATION_CODE_UNOPENED
	{
		get
		{
			return edStr.Inst.GetStr("INVITATION_CODE_UNOPENED");
		}
	}
	/// <summary>
	/// 点击开始邀请活动
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string INVITE_FRIEND
	{
		get
		{
			return edStr.Inst.GetStr("INVITE_FRIEND");
		}
	}
	/// <summary>
	/// 级
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI
	{
		get
		{
			// Single-character entries "JI", "JI_2" and "JI_E" are three keys. The suffix, not the
			// shared "JI", is what tells them apart in GetStr.
			return edStr.Inst.GetStr("JI");
		}
	}
	/// <summary>
	/// 技
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_2
	{
		get
		{
			return edStr.Inst.GetStr("JI_2");
		}
	}
	/// <summary>
	/// 积
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_E
	{
		get
		{
			return edStr.Inst.GetStr("JI_E");
		}
	}
	/// <summary>
	/// 积分
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_FEN
	{
		get
		{
			return edStr.Inst.GetStr("JI_FEN");
		}
	}
	/// <summary>
	/// This property has no summary, and its attribute holds only defaults. The getter passes
	/// "JI_NENG" like any other key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_NENG
	{
		get
		{
			return edStr.Inst.GetStr("JI_NENG");
		}
	}
	/// <summary>
	/// 击杀积分
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_SHA_JI_FEN
	{
		get
		{
			return edStr.Inst.GetStr("JI_SHA_JI_FEN");
		}
	}
	/// <summary>
	/// 技数
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_SHU
	{
		get
		{
			return edStr.Inst.GetStr("JI_SHU");
		}
	}
	/// <summary>
	/// 集须
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_XU
	{
		get
		{
			return edStr.Inst.GetStr("JI_XU");
		}
	}
	/// <summary>
	/// 继续任务
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_XU_REN_WU
	{
		get
		{
			// "JI_XU" and "JI_XU_REN_WU" are independent entries. Reading one never reads the
			// other.
			return edStr.Inst.GetStr("JI_XU_REN_WU");
		}
	}
	/// <summary>
	/// 继续战役
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JI_XU_ZHAN_YI
	{
		get
		{
			return edStr.Inst.GetStr("JI_XU_ZHAN_YI");
		}
	}
	/// <summary>
	/// 价格
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JIA_GE
	{
		get
		{
			// "JIA_GE" here and "JiaGe" below pass different literals, one upper case with an
			// underscore and one mixed case. They are two separate calls to GetStr.
			return edStr.Inst.GetStr("JIA_GE");
		}
	}
	/// <summary>
	/// 价战功
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JIA_ZHAN_GONG
	{
		get
		{
			return edStr.Inst.GetStr("JIA_ZHAN_GONG");
		}
	}
	/// <summary>
	/// The Example holds a sample with an amount and a currency word. The getter has no parameters,
	/// so the amount is added outside this property.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "价格 100 银两", Inline = false, Note = "")]
	public static string JiaGe
	{
		get
		{
			return edStr.Inst.GetStr("JiaGe");
		}
	}
	/// <summary>
	/// 鉴定
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JIAN_DING
	{
		get
		{
			return edStr.Inst.GetStr("JIAN_DING");
		}
	}
	/// <summary>
	/// 鉴定石不足
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JIAN_DING_SHI_BU_ZU
	{
		get
		{
			return edStr.Inst.GetStr("JIAN_DING_SHI_BU_ZU");
		}
	}
	/// <summary>
	/// 鉴定石不足，无法自动鉴定
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JIAN_DING_SHI_BU_ZU_DES
	{
		get
		{
			// The longer form of the shortage message has its own key. A caller can show either
			// this or "JIAN_DING_SHI_BU_ZU" without one depending on the other.
			return edStr.Inst.GetStr("JIAN_DING_SHI_BU_ZU_DES");
		}
	}
	/// <summary>
	/// 鉴定石数量：
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JIAN_DING_SHI_NUM
	{
		get
		{
			return edStr.Inst.GetStr("JIAN_DING_SHI_NUM");
		}
	}
	/// <summary>
	/// 箭头
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JIAN_TOU
	{
		get
		{
			return edStr.Inst.GetStr("JIAN_TOU");
		}
	}
	/// <summary>
	/// 件逸
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JIAN_YI
	{
		get
		{
			return edStr.Inst.GetStr("JIAN_YI");
		}
	}
	/// <summary>
	/// 自动鉴定进行中
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JianDing_Auto
	{
		get
		{
			return edStr.Inst.GetStr("JianDing_Auto");
		}
	}
	/// <summary>
	/// 自动鉴定终止。鉴定出黄色属性时，自动鉴定会暂停。
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JianDing_AutoCanceled
	{
		get
		{
			// Status texts for auto-identify (running, stopped, button, condition, start, success)
			// are separate keys. Which one appears at each stage is chosen by the code that reads
			// these properties.
			return edStr.Inst.GetStr("JianDing_AutoCanceled");
		}
	}
	/// <summary>
	/// 中断鉴定
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JianDing_AutoCanceledBtn
	{
		get
		{
			return edStr.Inst.GetStr("JianDing_AutoCanceledBtn");
		}
	}
	/// <summary>
	/// 1、自动鉴定预期目标属性符合当前鉴定属性，且随机属性均符合预期要求时，自动鉴定将终止。
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JianDing_AutoCondition
	{
		get
		{
			return edStr.Inst.GetStr("JianDing_AutoCondition");
		}
	}
	/// <summary>
	/// This property has no summary, and its attribute holds defaults. The key is
	/// "JianDing_AutoEmpty".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JianDing_AutoEmpty
	{
		get
		{
			return edStr.Inst.GetStr("JianDing_AutoEmpty");
		}
	}
	/// <summary>
	/// 开始自动鉴定
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JianDing_AutoStart
	{
		get
		{
			return edStr.Inst.GetStr("JianDing_AutoStart");
		}
	}
	/// <summary>
	/// 自动鉴定完成。
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string JianDing_AutoSuccess
	{
		get
		{
			// The last getter in this part follows the same single-call pattern: one GetStr call
			// with the literal key, and the result returned unchanged.
			return edStr.Inst.GetStr("JianDing_AutoSuccess");
		}
	}
}
