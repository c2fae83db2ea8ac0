/// <summary>
/// 多语言String类
/// </summary>
public partial class MLString
{
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QING_XUAN_WU_JIANG { get { return edStr.Inst.GetStr("QING_XUAN_WU_JIANG"); } }
    /// <summary>
    /// The MLAttribute above each getter only attaches metadata. The getter body never reads it, so
    /// changing Languages, Example, Inline or Note on any entry leaves the value that property
    /// returns unchanged.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QING_XUAN_ZE_DAO { get { return edStr.Inst.GetStr("QING_XUAN_ZE_DAO"); } }
    /// <summary>
    /// In every getter of this class, the key literal is spelled exactly like the property name,
    /// letter for letter and case for case. A rename has to change both the name and the literal,
    /// or the property will ask GetStr for a key that no longer matches its own name.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QING_XUAN_ZE_GOU_MAI { get { return edStr.Inst.GetStr("QING_XUAN_ZE_GOU_MAI"); } }
    /// <summary>
    /// QING_XUAN_ZE_JUE_XING_WU_JIANG and the next entry share a prefix but use different casing in
    /// their last part. The whole literal, casing included, is what reaches GetStr.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QING_XUAN_ZE_JUE_XING_WU_JIANG { get { return edStr.Inst.GetStr("QING_XUAN_ZE_JUE_XING_WU_JIANG"); } }
    /// <summary>
    /// The mixed-case tail "ZhuangBei" is part of this key exactly as written. Upper-casing it to
    /// match the entry above would change which key is requested.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QING_XUAN_ZE_JUE_XING_ZhuangBei { get { return edStr.Inst.GetStr("QING_XUAN_ZE_JUE_XING_ZhuangBei"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QING_XUAN_ZE_SHI_YONG { get { return edStr.Inst.GetStr("QING_XUAN_ZE_SHI_YONG"); } }
    /// <summary>
    /// QING_XUAN_ZE_WU_JIANG and QING_XUAN_WU_JIANG differ only by the ZE_ segment. They are two
    /// separate lookups, and neither getter falls back to the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QING_XUAN_ZE_WU_JIANG { get { return edStr.Inst.GetStr("QING_XUAN_ZE_WU_JIANG"); } }
    /// <summary>
    /// QING_XUAN_ZHUANG_BEI closes the run of eight QING_XUAN properties. They are independent
    /// getters with no shared prefix handling, so each one has to be added or renamed on its own.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QING_XUAN_ZHUANG_BEI { get { return edStr.Inst.GetStr("QING_XUAN_ZHUANG_BEI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QINGSHURU_LIBAO_CDKEY { get { return edStr.Inst.GetStr("QINGSHURU_LIBAO_CDKEY"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QIU_ZHU { get { return edStr.Inst.GetStr("QIU_ZHU"); } }
    /// <summary>
    /// QQ_QUN is looked up by its own key. The nearby QQ_QUN_91 is not built by appending to this
    /// result.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QQ_QUN { get { return edStr.Inst.GetStr("QQ_QUN"); } }
    /// <summary>
    /// QQ_QUN_91 keeps its trailing digits inside the key literal. No number is substituted into it
    /// here.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QQ_QUN_91 { get { return edStr.Inst.GetStr("QQ_QUN_91"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QU_CHUANG_GUAN { get { return edStr.Inst.GetStr("QU_CHUANG_GUAN"); } }
    /// <summary>
    /// QU_XIAO and QU_XIAO_GOU_MAI are matched by their full key strings. The shorter key is never
    /// used as a default for the longer one.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QU_XIAO { get { return edStr.Inst.GetStr("QU_XIAO"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QU_XIAO_GOU_MAI { get { return edStr.Inst.GetStr("QU_XIAO_GOU_MAI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_BU_HUI_FU_SHI_JIAN { get { return edStr.Inst.GetStr("QUAN_BU_HUI_FU_SHI_JIAN"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_FU_HOU { get { return edStr.Inst.GetStr("QUAN_FU_HOU"); } }
    /// <summary>
    /// QUAN_JUN_FANG_YU starts a group of three QUAN_JUN properties, followed by a matching group
    /// of three QUAN_WU properties. The groups are parallel only in naming, since each getter
    /// resolves its own key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_JUN_FANG_YU { get { return edStr.Inst.GetStr("QUAN_JUN_FANG_YU"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_JUN_GONG_JI { get { return edStr.Inst.GetStr("QUAN_JUN_GONG_JI"); } }
    /// <summary>
    /// The literal repeats the name's spelling SEHNG exactly. Changing the spelling in only one of
    /// the two places would make this getter request a different key than its name suggests.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_JUN_SEHNG_MING_LI { get { return edStr.Inst.GetStr("QUAN_JUN_SEHNG_MING_LI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_WU_FANG_YU_LI { get { return edStr.Inst.GetStr("QUAN_WU_FANG_YU_LI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_WU_JIANG_GONG_JI_LI { get { return edStr.Inst.GetStr("QUAN_WU_JIANG_GONG_JI_LI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_WU_SHENG_MING_LI { get { return edStr.Inst.GetStr("QUAN_WU_SHENG_MING_LI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUAN_XUAN { get { return edStr.Inst.GetStr("QUAN_XUAN"); } }
    /// <summary>
    /// Quanfuhou_XuyaoVIP and QUAN_FU_HOU above are different keys with different casing and
    /// underscores. Keep them apart when renaming.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Quanfuhou_XuyaoVIP { get { return edStr.Inst.GetStr("Quanfuhou_XuyaoVIP"); } }
    /// <summary>
    /// quanJiao_maoHao is the only property here whose name starts with a lowercase letter. It is
    /// still a public static read-only property, and its key is passed with that same lowercase
    /// start.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string quanJiao_maoHao { get { return edStr.Inst.GetStr("quanJiao_maoHao"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUCHU_LENGQUE { get { return edStr.Inst.GetStr("QUCHU_LENGQUE"); } }
    /// <summary>
    /// QUCHU_LENGQUE_CHENG_GONG extends the key on the line above but is looked up independently.
    /// GetStr receives the full literal, not a prefix.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUCHU_LENGQUE_CHENG_GONG { get { return edStr.Inst.GetStr("QUCHU_LENGQUE_CHENG_GONG"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_DING_SHAN_CHU_HAO_YOU { get { return edStr.Inst.GetStr("QUE_DING_SHAN_CHU_HAO_YOU"); } }
    /// <summary>
    /// QUE_REN heads four QUE_REN properties. QUEREN_FANGQI_TIP and QUEREN_MIMA further down drop
    /// the underscore and form a separate set of keys.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_REN { get { return edStr.Inst.GetStr("QUE_REN"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_REN_GOU_MAI { get { return edStr.Inst.GetStr("QUE_REN_GOU_MAI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_REN_JIAN_DING { get { return edStr.Inst.GetStr("QUE_REN_JIAN_DING"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_REN_ZHEN_XING { get { return edStr.Inst.GetStr("QUE_REN_ZHEN_XING"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUEREN_FANGQI_TIP { get { return edStr.Inst.GetStr("QUEREN_FANGQI_TIP"); } }
    /// <summary>
    /// QUEREN_MIMA has no underscore between QUE and REN, unlike QUE_REN. Merging the two spellings
    /// would make different getters request the same key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUEREN_MIMA { get { return edStr.Inst.GetStr("QUEREN_MIMA"); } }
    /// <summary>
    /// QueRenYongJiTui uses camel-style casing, unlike the upper-case QUE_REN entries. The key is
    /// passed exactly as cased.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QueRenYongJiTui { get { return edStr.Inst.GetStr("QueRenYongJiTui"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUN { get { return edStr.Inst.GetStr("QUN"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUN_XIONG { get { return edStr.Inst.GetStr("QUN_XIONG"); } }
    /// <summary>
    /// QuXiao_0_Xing carries the digit 0 inside its key. This getter performs no substitution or
    /// formatting on what GetStr returns.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QuXiao_0_Xing { get { return edStr.Inst.GetStr("QuXiao_0_Xing"); } }
    /// <summary>
    /// RANK and RANK2 further down are unrelated lookups. RANK2 is not derived from RANK.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RANK { get { return edStr.Inst.GetStr("RANK"); } }
    /// <summary>
    /// Rank_Alogin begins a run of nineteen Rank_ properties. RANK_MODEL, RankFormat and RankReward
    /// use different casing and are separate keys.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Alogin { get { return edStr.Inst.GetStr("Rank_Alogin"); } }
    /// <summary>
    /// Rank_Alogin_Item, Rank_BeToasted_Item and Rank_TaoFaWin_Item each pair with a base key
    /// without the suffix. Each _Item string is its own lookup, never produced from its base.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Alogin_Item { get { return edStr.Inst.GetStr("Rank_Alogin_Item"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Area_Item { get { return edStr.Inst.GetStr("Rank_Area_Item"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Awin { get { return edStr.Inst.GetStr("Rank_Awin"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_BeToasted { get { return edStr.Inst.GetStr("Rank_BeToasted"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_BeToasted_Item { get { return edStr.Inst.GetStr("Rank_BeToasted_Item"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Exp_Item { get { return edStr.Inst.GetStr("Rank_Exp_Item"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_FightAddGold { get { return edStr.Inst.GetStr("Rank_FightAddGold"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Gold { get { return edStr.Inst.GetStr("Rank_Gold"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_JiaCheng { get { return edStr.Inst.GetStr("Rank_JiaCheng"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Level { get { return edStr.Inst.GetStr("Rank_Level"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_List { get { return edStr.Inst.GetStr("Rank_List"); } }
    /// <summary>
    /// Rank_List_Alias and Rank_List above are two keys. Changing one does not affect the value the
    /// other returns.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_List_Alias { get { return edStr.Inst.GetStr("Rank_List_Alias"); } }
    /// <summary>
    /// RANK_MODEL sits among the Rank_ entries. The order of members in this class has no effect on
    /// lookups, because every property is independent.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RANK_MODEL { get { return edStr.Inst.GetStr("RANK_MODEL"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_MyRank { get { return edStr.Inst.GetStr("Rank_MyRank"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_OutOfRank { get { return edStr.Inst.GetStr("Rank_OutOfRank"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Price { get { return edStr.Inst.GetStr("Rank_Price"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_TaoFaWin { get { return edStr.Inst.GetStr("Rank_TaoFaWin"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_TaoFaWin_Item { get { return edStr.Inst.GetStr("Rank_TaoFaWin_Item"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_UseYuanBao { get { return edStr.Inst.GetStr("Rank_UseYuanBao"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RANK2 { get { return edStr.Inst.GetStr("RANK2"); } }
    /// <summary>
    /// RankFormat returns GetStr's result untouched. No formatting arguments are applied inside
    /// this class.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RankFormat { get { return edStr.Inst.GetStr("RankFormat"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RankReward { get { return edStr.Inst.GetStr("RankReward"); } }
    /// <summary>
    /// RechargePrice_Android and RechargePrice_IOS are two fixed keys. Nothing here chooses between
    /// them by platform, and each getter returns only its own key's text.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RechargePrice_Android { get { return edStr.Inst.GetStr("RechargePrice_Android"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RechargePrice_IOS { get { return edStr.Inst.GetStr("RechargePrice_IOS"); } }
    /// <summary>
    /// REFRESH_TIP and REFRESH_TIP2 are resolved separately. There is no indexed form, so a caller
    /// wanting the second must name REFRESH_TIP2 directly.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REFRESH_TIP { get { return edStr.Inst.GetStr("REFRESH_TIP"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REFRESH_TIP2 { get { return edStr.Inst.GetStr("REFRESH_TIP2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Refresher_Lack { get { return edStr.Inst.GetStr("Refresher_Lack"); } }
    /// <summary>
    /// Relogin1 is the only entry in this file whose attribute limits Languages to LanguageType.ZH,
    /// and the only one with a non-empty Note. Its getter is identical to the rest, so that
    /// restriction does not change what it returns.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "奇虎360用到")]
    public static string Relogin1 { get { return edStr.Inst.GetStr("Relogin1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REN_WU { get { return edStr.Inst.GetStr("REN_WU"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REN_WU_YAO_SHI_BU_ZU { get { return edStr.Inst.GetStr("REN_WU_YAO_SHI_BU_ZU"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REN_XING { get { return edStr.Inst.GetStr("REN_XING"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rename_Title { get { return edStr.Inst.GetStr("Rename_Title"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RenWu_BoosDiaoLuo { get { return edStr.Inst.GetStr("RenWu_BoosDiaoLuo"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REPLY { get { return edStr.Inst.GetStr("REPLY"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Result { get { return edStr.Inst.GetStr("Result"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RIGHT_BRAKET { get { return edStr.Inst.GetStr("RIGHT_BRAKET"); } }
    /// <summary>
    /// RonfLian_Level_Max keeps this exact spelling in both the name and the key literal.
    /// Correcting the spelling in one place only would break that pairing.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RonfLian_Level_Max { get { return edStr.Inst.GetStr("RonfLian_Level_Max"); } }
    /// <summary>
    /// Rong_Lian and RONG_LIAN below differ only in case. C# treats them as two members, and each
    /// passes its own literal to GetStr. Editing either literal to match the other would make both
    /// getters request the same key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rong_Lian { get { return edStr.Inst.GetStr("Rong_Lian"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RONG_LIAN { get { return edStr.Inst.GetStr("RONG_LIAN"); } }
    /// <summary>
    /// RongLian_GaoXinJi and RongLianHelp use a third spelling with no underscore. They are
    /// distinct keys from both Rong_Lian and RONG_LIAN.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RongLian_GaoXinJi { get { return edStr.Inst.GetStr("RongLian_GaoXinJi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RongLianHelp { get { return edStr.Inst.GetStr("RongLianHelp"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RUHE_TISHENG { get { return edStr.Inst.GetStr("RUHE_TISHENG"); } }
    /// <summary>
    /// Rule_Content, Rule_Content1 and Rule_Content2 are three separate properties. Adding a fourth
    /// means adding a new attribute-and-property pair with a matching key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rule_Content { get { return edStr.Inst.GetStr("Rule_Content"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rule_Content1 { get { return edStr.Inst.GetStr("Rule_Content1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rule_Content2 { get { return edStr.Inst.GetStr("Rule_Content2"); } }
    /// <summary>
    /// SAI_JI_PAI_MING_CHA_KAN and SaiJi_WanCheng share a start in meaning only. Their key literals
    /// differ in casing and separators, so they are resolved independently.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SAI_JI_PAI_MING_CHA_KAN { get { return edStr.Inst.GetStr("SAI_JI_PAI_MING_CHA_KAN"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SaiJi_WanCheng { get { return edStr.Inst.GetStr("SaiJi_WanCheng"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Sale { get { return edStr.Inst.GetStr("Sale"); } }
    /// <summary>
    /// Same_Skill_SuCai_Card mixes English and other segments in one key. The whole string,
    /// underscores included, is the lookup key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Same_Skill_SuCai_Card { get { return edStr.Inst.GetStr("Same_Skill_SuCai_Card"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SEASON_REFRESH_TIME { get { return edStr.Inst.GetStr("SEASON_REFRESH_TIME"); } }
    /// <summary>
    /// Select_FuWuQi begins nine Select_ properties. Two of them, Select_WuJiang_Num and
    /// Select_ZhuangBei_Num, have a _Num counterpart of another Select_ key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_FuWuQi { get { return edStr.Inst.GetStr("Select_FuWuQi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_Main_WuQi { get { return edStr.Inst.GetStr("Select_Main_WuQi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_SuCai_WuJiang { get { return edStr.Inst.GetStr("Select_SuCai_WuJiang"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_WuJiang { get { return edStr.Inst.GetStr("Select_WuJiang"); } }
    /// <summary>
    /// Select_WuJiang_Num is fetched as plain text like the others. No count is inserted here, and
    /// the getter does not touch Select_WuJiang's value.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_WuJiang_Num { get { return edStr.Inst.GetStr("Select_WuJiang_Num"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_WuQi { get { return edStr.Inst.GetStr("Select_WuQi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_YuanWujiang { get { return edStr.Inst.GetStr("Select_YuanWujiang"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_ZhuangBei { get { return edStr.Inst.GetStr("Select_ZhuangBei"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_ZhuangBei_Num { get { return edStr.Inst.GetStr("Select_ZhuangBei_Num"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SeniorHunShi { get { return edStr.Inst.GetStr("SeniorHunShi"); } }
    /// <summary>
    /// SETFUBING_LEFTFUBING_NUM and SETFUBING_PROTECT_CITY form a two-key group. Each getter calls
    /// GetStr once per read.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SETFUBING_LEFTFUBING_NUM { get { return edStr.Inst.GetStr("SETFUBING_LEFTFUBING_NUM"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SETFUBING_PROTECT_CITY { get { return edStr.Inst.GetStr("SETFUBING_PROTECT_CITY"); } }
    /// <summary>
    /// Sex_Man and Sex_Woman are separate getters. Nothing in this class picks one from a flag;
    /// each read returns only the text for its own key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Sex_Man { get { return edStr.Inst.GetStr("Sex_Man"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Sex_Woman { get { return edStr.Inst.GetStr("Sex_Woman"); } }
    /// <summary>
    /// SHA and SHA_YE_MEI_YOU are separate keys, and the shorter is not a prefix fallback for the
    /// longer.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHA { get { return edStr.Inst.GetStr("SHA"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHA_YE_MEI_YOU { get { return edStr.Inst.GetStr("SHA_YE_MEI_YOU"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAI_XUAN_PAI_XU { get { return edStr.Inst.GetStr("SHAI_XUAN_PAI_XU"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAN_CHU { get { return edStr.Inst.GetStr("SHAN_CHU"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHANG_CHENG_GOU_MAI { get { return edStr.Inst.GetStr("SHANG_CHENG_GOU_MAI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShangCheng_2 { get { return edStr.Inst.GetStr("ShangCheng_2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAO_DENG { get { return edStr.Inst.GetStr("SHAO_DENG"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAO_HOU_BIAN_DUI { get { return edStr.Inst.GetStr("SHAO_HOU_BIAN_DUI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAO_HOU_ZAI_SHUO { get { return edStr.Inst.GetStr("SHAO_HOU_ZAI_SHUO"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHE_QU_91 { get { return edStr.Inst.GetStr("SHE_QU_91"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHE_SHI { get { return edStr.Inst.GetStr("SHE_SHI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHE_ZHI_XIAN_JING_TIP { get { return edStr.Inst.GetStr("SHE_ZHI_XIAN_JING_TIP"); } }
    /// <summary>
    /// SHEN_JIA_COLOR is returned as a string only. No colour value is parsed or validated in this
    /// getter.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHEN_JIA_COLOR { get { return edStr.Inst.GetStr("SHEN_JIA_COLOR"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_JI { get { return edStr.Inst.GetStr("SHENG_JI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_JI_JI_NENG { get { return edStr.Inst.GetStr("SHENG_JI_JI_NENG"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_JI_JIANG_LI { get { return edStr.Inst.GetStr("SHENG_JI_JIANG_LI"); } }
    /// <summary>
    /// SHENG_MING, SHENG_MING_MAX and SHENG_MING_ZHI are three independent keys. The _MAX and _ZHI
    /// variants are not composed from SHENG_MING.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_MING { get { return edStr.Inst.GetStr("SHENG_MING"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_MING_MAX { get { return edStr.Inst.GetStr("SHENG_MING_MAX"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_MING_ZHI { get { return edStr.Inst.GetStr("SHENG_MING_ZHI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_YU { get { return edStr.Inst.GetStr("SHENG_YU"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_YU_JI_ZI_JIE { get { return edStr.Inst.GetStr("SHENG_YU_JI_ZI_JIE"); } }
    /// <summary>
    /// ShenMi_JiangLi has an underscore after ShenMi. The ShenMiShangDian family below does not, so
    /// the two spellings must not be unified.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMi_JiangLi { get { return edStr.Inst.GetStr("ShenMi_JiangLi"); } }
    /// <summary>
    /// ShenMiShangDian heads six properties sharing that prefix. Each calls GetStr with its own
    /// full literal on every read.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian { get { return edStr.Inst.GetStr("ShenMiShangDian"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_DengJiBuZu { get { return edStr.Inst.GetStr("ShenMiShangDian_DengJiBuZu"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_GouMaiShiBai { get { return edStr.Inst.GetStr("ShenMiShangDian_GouMaiShiBai"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_ShuaXin { get { return edStr.Inst.GetStr("ShenMiShangDian_ShuaXin"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_ShuaXin_TiShi { get { return edStr.Inst.GetStr("ShenMiShangDian_ShuaXin_TiShi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_ShuaXinQueRen { get { return edStr.Inst.GetStr("ShenMiShangDian_ShuaXinQueRen"); } }
    /// <summary>
    /// ShenQing_fail and ShenQing_Success differ in the case of their suffix. The literals keep
    /// that casing exactly.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenQing_fail { get { return edStr.Inst.GetStr("ShenQing_fail"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenQing_Success { get { return edStr.Inst.GetStr("ShenQing_Success"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_DENG_CHU { get { return edStr.Inst.GetStr("SHI_FOU_DENG_CHU"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_FANG_QI_REN_WU { get { return edStr.Inst.GetStr("SHI_FOU_FANG_QI_REN_WU"); } }
    /// <summary>
    /// SHI_FOU_JIN_XING_SHOU_DONG_SHUA_XIN and SHOU_DONG_SHUA_XIN further down share a tail but are
    /// unrelated lookups.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_JIN_XING_SHOU_DONG_SHUA_XIN { get { return edStr.Inst.GetStr("SHI_FOU_JIN_XING_SHOU_DONG_SHUA_XIN"); } }
    /// <summary>
    /// STRANGEREVENT_HUA_1 through STRANGEREVENT_HUA_6 are six numbered properties with no indexer.
    /// A caller holding a number n has to map it to the matching property itself, and a seventh
    /// entry needs a new property.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string STRANGEREVENT_HUA_1 { get { return edStr.Inst.GetStr("STRANGEREVENT_HUA_1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string STRANGEREVENT_HUA_2 { get { return edStr.Inst.GetStr("STRANGEREVENT_HUA_2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string STRANGEREVENT_HUA_3 { get { return edStr.Inst.GetStr("STRANGEREVENT_HUA_3"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string STRANGEREVENT_HUA_4 { get { return edStr.Inst.GetStr("STRANGEREVENT_HUA_4"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string STRANGEREVENT_HUA_5 { get { return edStr.Inst.GetStr("STRANGEREVENT_HUA_5"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string STRANGEREVENT_HUA_6 { get { return edStr.Inst.GetStr("STRANGEREVENT_HUA_6"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Ifeng_Center { get { return edStr.Inst.GetStr("Ifeng_Center"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO { get { return edStr.Inst.GetStr("SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_JI { get { return edStr.Inst.GetStr("SHI_JI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_YONG_CHENG_GONG { get { return edStr.Inst.GetStr("SHI_YONG_CHENG_GONG"); } }
    /// <summary>
    /// Shop_AllProduct, Shop_OtherProduct and Shop_PopularProduct make up a three-key group. Each
    /// getter's result depends only on its own key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Shop_AllProduct { get { return edStr.Inst.GetStr("Shop_AllProduct"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Shop_OtherProduct { get { return edStr.Inst.GetStr("Shop_OtherProduct"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Shop_PopularProduct { get { return edStr.Inst.GetStr("Shop_PopularProduct"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHOU_BANG_JIANG_LI { get { return edStr.Inst.GetStr("SHOU_BANG_JIANG_LI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHOU_DONG_SHUA_XIN { get { return edStr.Inst.GetStr("SHOU_DONG_SHUA_XIN"); } }
    /// <summary>
    /// ShouChong begins four ShouChong properties, including ShouChongShuangBei, which has no
    /// underscore before its suffix.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChong { get { return edStr.Inst.GetStr("ShouChong"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChong_Desc { get { return edStr.Inst.GetStr("ShouChong_Desc"); } }
    /// <summary>
    /// ShouChong_Desc_Null is an ordinary key lookup like ShouChong_Desc. The getter makes no null
    /// or empty test on what GetStr returns.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChong_Desc_Null { get { return edStr.Inst.GetStr("ShouChong_Desc_Null"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChongShuangBei { get { return edStr.Inst.GetStr("ShouChongShuangBei"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShuaXinChengGong { get { return edStr.Inst.GetStr("ShuaXinChengGong"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShuaXinFu { get { return edStr.Inst.GetStr("ShuaXinFu"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SKILL_UPGRADE { get { return edStr.Inst.GetStr("SKILL_UPGRADE"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string STAGE_XINGDONGLI { get { return edStr.Inst.GetStr("STAGE_XINGDONGLI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SuCai_BuZuo { get { return edStr.Inst.GetStr("SuCai_BuZuo"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SUI_PIAN { get { return edStr.Inst.GetStr("SUI_PIAN"); } }
    /// <summary>
    /// SUN_SHI_CHENG_CHI starts six SUN_SHI properties. They are looked up one key at a time, with
    /// no shared lookup.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SUN_SHI_CHENG_CHI { get { return edStr.Inst.GetStr("SUN_SHI_CHENG_CHI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SUN_SHI_GONG_XUN { get { return edStr.Inst.GetStr("SUN_SHI_GONG_XUN"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SUN_SHI_JING_YAN { get { return edStr.Inst.GetStr("SUN_SHI_JING_YAN"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SUN_SHI_SHENG_WANG { get { return edStr.Inst.GetStr("SUN_SHI_SHENG_WANG"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SUN_SHI_SUI_PIAN { get { return edStr.Inst.GetStr("SUN_SHI_SUI_PIAN"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SUN_SHI_TONG_QIAN { get { return edStr.Inst.GetStr("SUN_SHI_TONG_QIAN"); } }
    /// <summary>
    /// SUOXU_TONGQIAN writes TONGQIAN without an underscore, while SUN_SHI_TONG_QIAN above splits
    /// it. They remain different keys.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SUOXU_TONGQIAN { get { return edStr.Inst.GetStr("SUOXU_TONGQIAN"); } }
    /// <summary>
    /// TALENT_UPDATE_EXPLOIT and TALENT_UPGRADE differ in one word. Each is requested by its full
    /// literal.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string TALENT_UPDATE_EXPLOIT { get { return edStr.Inst.GetStr("TALENT_UPDATE_EXPLOIT"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string TALENT_UPGRADE { get { return edStr.Inst.GetStr("TALENT_UPGRADE"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string TEMPLE_PAGE_NEED_VIP { get { return edStr.Inst.GetStr("TEMPLE_PAGE_NEED_VIP"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string TEMPLE_QIU_QIAN_TIP { get { return edStr.Inst.GetStr("TEMPLE_QIU_QIAN_TIP"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string TI_LI { get { return edStr.Inst.GetStr("TI_LI"); } }
    /// <summary>
    /// TI_SHENG_ZHAAN_LI keeps its doubled A in both the name and the key. The two must stay
    /// identical.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string TI_SHENG_ZHAAN_LI { get { return edStr.Inst.GetStr("TI_SHENG_ZHAAN_LI"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string TI_XING { get { return edStr.Inst.GetStr("TI_XING"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string TIAOZHAN_BLUE { get { return edStr.Inst.GetStr("TIAOZHAN_BLUE"); } }
    /// <summary>
    /// Shilianzhao1 and Shilianzhao2 are a numbered pair with no shared accessor. Each getter reads
    /// its own key on every access.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Shilianzhao1 { get { return edStr.Inst.GetStr("Shilianzhao1"); } }
    /// <summary>
    /// Shilianzhao2 is the last member. As with every entry here, it has only a get accessor, so no
    /// caller can assign a replacement string through this class.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Shilianzhao2 { get { return edStr.Inst.GetStr("Shilianzhao2"); } }
}
