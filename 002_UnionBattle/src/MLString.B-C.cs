public partial class MLString {
    #region Properties
    /// <summary>
    /// Every property in this region is a read-only static getter. It passes one fixed key to
    /// edStr.Inst.GetStr and returns the result unchanged. Nothing is cached, so each read repeats
    /// the lookup and gives whatever edStr.Inst yields at that moment.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_ImmediateAttack_LackTip {
        get {
            // Only the string literal reaches GetStr; the property name plays no part at run time.
            // Renaming the property leaves the lookup alone, but any edit to the literal makes the
            // getter fetch a different entry.
            return edStr.Inst.GetStr("BigBoss_ImmediateAttack_LackTip");
        }
    }

    /// <summary>
    /// Attribute arguments are the same across the region except Languages. Example and Note are
    /// empty strings and Inline is false everywhere. Languages is LanguageType.All apart from the
    /// _91DOU and _REN_MIN_BI entries further down, which use LanguageType.ZH.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_ImmediateAttack_Tip {
        // The getter takes no parameters, so it cannot put values into the text; any filling-in is
        // left to the code that reads the property.
        get {
            return edStr.Inst.GetStr("BigBoss_ImmediateAttack_Tip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Introduction {
        get {
            // There is no null check, fallback text or try/catch around the call. Whatever GetStr
            // returns passes straight through, and an exception raised while reading Inst or
            // inside GetStr reaches the caller of this property.
            return edStr.Inst.GetStr("BigBoss_Introduction");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Introduction_Detail {
        get {
            return edStr.Inst.GetStr("BigBoss_Introduction_Detail");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Introduction_Title {
        get {
            return edStr.Inst.GetStr("BigBoss_Introduction_Title");
        }
    }

    /// <summary>
    /// BigBoss_LastRank and BigBoss_Rank differ only in their key literal. Both use the same lookup
    /// path and neither depends on the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_LastRank {
        get {
            return edStr.Inst.GetStr("BigBoss_LastRank");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_MultiAttack_tip {
        get {
            return edStr.Inst.GetStr("BigBoss_MultiAttack_tip");
        }
    }

    /// <summary>
    /// BigBoss_NextSession_Multi matches BigBoss_ThisSession_Multi below by name, but they share no
    /// state. A caller chooses between them only by which key it wants.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_NextSession_Multi {
        get {
            return edStr.Inst.GetStr("BigBoss_NextSession_Multi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_PowerAttack {
        get {
            return edStr.Inst.GetStr("BigBoss_PowerAttack");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_PowerAttack_Tip {
        get {
            return edStr.Inst.GetStr("BigBoss_PowerAttack_Tip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Rank {
        get {
            return edStr.Inst.GetStr("BigBoss_Rank");
        }
    }

    /// <summary>
    /// Names ending in Format, here and in the BigBoss_Result group below, still return plain
    /// strings. The getter neither calls string.Format nor checks for placeholders, so the caller
    /// must supply any arguments the stored text expects.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_RankFormat {
        get {
            return edStr.Inst.GetStr("BigBoss_RankFormat");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_RankReward {
        get {
            return edStr.Inst.GetStr("BigBoss_RankReward");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Result_AttackNumFormat {
        get {
            return edStr.Inst.GetStr("BigBoss_Result_AttackNumFormat");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Result_LevelFormat {
        get {
            return edStr.Inst.GetStr("BigBoss_Result_LevelFormat");
        }
    }

    /// <summary>
    /// Like its neighbours, this getter uses no field. MLString in this part declares only static
    /// properties, so there is no instance to create or state to set up before reading it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Result_TotalGet {
        get {
            return edStr.Inst.GetStr("BigBoss_Result_TotalGet");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_ResultFormat {
        get {
            return edStr.Inst.GetStr("BigBoss_ResultFormat");
        }
    }

    /// <summary>
    /// The property name and the key literal carry the same spelling, so they stay in step.
    /// Changing only one of them would leave the property name no longer matching the key it reads.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Resutl_DamageFormat {
        get {
            return edStr.Inst.GetStr("BigBoss_Resutl_DamageFormat");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_ThisSession_Multi {
        get {
            return edStr.Inst.GetStr("BigBoss_ThisSession_Multi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_Title {
        get {
            return edStr.Inst.GetStr("BigBoss_Title");
        }
    }

    /// <summary>
    /// The Today and Tomorrow session texts come from two distinct keys. This code holds no date
    /// logic, so choosing between them is left to the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_TodaySession_TimeFormat {
        get {
            return edStr.Inst.GetStr("BigBoss_TodaySession_TimeFormat");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss_TomorrowSession_TimeFormat {
        get {
            return edStr.Inst.GetStr("BigBoss_TomorrowSession_TimeFormat");
        }
    }

    /// <summary>
    /// MLString is partial, so other parts may declare more members. Declaring any property name
    /// used here a second time, in any part, would fail to compile.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Bind_Account {
        get {
            return edStr.Inst.GetStr("Bind_Account");
        }
    }

    /// <summary>
    /// All-capital names such as this one serve as both property and key exactly as they stand. The
    /// getter pattern is the same as for the mixed-case entries.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BING_FA_SHU {
        get {
            return edStr.Inst.GetStr("BING_FA_SHU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BING_FA_XIAO_GUO {
        get {
            return edStr.Inst.GetStr("BING_FA_XIAO_GUO");
        }
    }

    /// <summary>
    /// The key here differs from every BigBoss_ key above, so this getter reads its own entry and
    /// never one of theirs.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BisBoss_Release {
        get {
            return edStr.Inst.GetStr("BisBoss_Release");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Body_value {
        get {
            return edStr.Inst.GetStr("Body_value");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Boss {
        get {
            return edStr.Inst.GetStr("Boss");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BOSS_TAO_PAO {
        get {
            return edStr.Inst.GetStr("BOSS_TAO_PAO");
        }
    }

    /// <summary>
    /// BossChallenge and BossChallengeTimesOver are separate entries. The second is not built from
    /// the first by adding text; it is a lookup of its own.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BossChallenge {
        get {
            return edStr.Inst.GetStr("BossChallenge");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BossChallengeTimesOver {
        get {
            return edStr.Inst.GetStr("BossChallengeTimesOver");
        }
    }

    /// <summary>
    /// Short keys such as this one go to GetStr unchanged like any other. The getter sets no
    /// minimum length and does no trimming.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BU {
        get {
            return edStr.Inst.GetStr("BU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BU_NENG_JI_XU_JIAN_DING {
        get {
            return edStr.Inst.GetStr("BU_NENG_JI_XU_JIAN_DING");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BU_NENG_QIE_CUO {
        get {
            return edStr.Inst.GetStr("BU_NENG_QIE_CUO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BU_NENG_SHE_ZHI_XIAN_JING {
        get {
            return edStr.Inst.GetStr("BU_NENG_SHE_ZHI_XIAN_JING");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuNeng_YiChu_ZhuJiang {
        get {
            return edStr.Inst.GetStr("BuNeng_YiChu_ZhuJiang");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuNengChaZhaoZiJi {
        get {
            return edStr.Inst.GetStr("BuNengChaZhaoZiJi");
        }
    }

    /// <summary>
    /// Assigning to a property such as Buy does not compile, because only a get accessor is
    /// declared. To change a displayed text, change what GetStr returns for the key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Buy {
        get {
            return edStr.Inst.GetStr("Buy");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyAmountTip {
        get {
            return edStr.Inst.GetStr("BuyAmountTip");
        }
    }

    /// <summary>
    /// The two BuyBossChallengeTimes_ tips are distinct keys. Nothing here reads any player state,
    /// so the caller decides which one is shown.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyBossChallengeTimes_NotVipTip {
        get {
            return edStr.Inst.GetStr("BuyBossChallengeTimes_NotVipTip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyBossChallengeTimes_VipLowTip {
        get {
            return edStr.Inst.GetStr("BuyBossChallengeTimes_VipLowTip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyBossChallengeTimesQuery {
        get {
            return edStr.Inst.GetStr("BuyBossChallengeTimesQuery");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyGiftLess {
        get {
            return edStr.Inst.GetStr("BuyGiftLess");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyGiftTime {
        get {
            return edStr.Inst.GetStr("BuyGiftTime");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyTimes {
        get {
            return edStr.Inst.GetStr("BuyTimes");
        }
    }

    /// <summary>
    /// CaiShen_CiShuBuZu and CaiShen_YuanBaoBuZu share only a prefix; each getter makes its own
    /// separate GetStr call.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CaiShen_CiShuBuZu {
        get {
            return edStr.Inst.GetStr("CaiShen_CiShuBuZu");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CaiShen_YuanBaoBuZu {
        get {
            return edStr.Inst.GetStr("CaiShen_YuanBaoBuZu");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CallLimit {
        get {
            return edStr.Inst.GetStr("CallLimit");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CanChangeAppraisaType {
        get {
            return edStr.Inst.GetStr("CanChangeAppraisaType");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CANNOT_SKIP {
        get {
            return edStr.Inst.GetStr("CANNOT_SKIP");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CAO_LIAN_JI_JI {
        get {
            return edStr.Inst.GetStr("CAO_LIAN_JI_JI");
        }
    }

    /// <summary>
    /// CARD_GROUP_NEXT and CARD_GROUP_NEXT_VIP are separate keys, so this code does not build the
    /// VIP text from the plain one.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CARD_GROUP_NEXT {
        get {
            return edStr.Inst.GetStr("CARD_GROUP_NEXT");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CARD_GROUP_NEXT_VIP {
        get {
            return edStr.Inst.GetStr("CARD_GROUP_NEXT_VIP");
        }
    }

    /// <summary>
    /// Card_Info1 to Card_Info4 are four fixed keys, not an indexed lookup. No method here takes a
    /// number, so a fifth variant would need its own property and key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Card_Info1 {
        get {
            return edStr.Inst.GetStr("Card_Info1");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Card_Info2 {
        get {
            return edStr.Inst.GetStr("Card_Info2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Card_Info3 {
        get {
            return edStr.Inst.GetStr("Card_Info3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Card_Info4 {
        get {
            return edStr.Inst.GetStr("Card_Info4");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Card_Up_Tip {
        get {
            return edStr.Inst.GetStr("Card_Up_Tip");
        }
    }

    /// <summary>
    /// The First and Next expand tips are separate entries, and this code keeps no count of
    /// expansions to choose between them.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CardBagExpandFirstTip {
        get {
            return edStr.Inst.GetStr("CardBagExpandFirstTip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CardBagExpandNextTip {
        get {
            return edStr.Inst.GetStr("CardBagExpandNextTip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CARDGROUP_MAX {
        get {
            return edStr.Inst.GetStr("CARDGROUP_MAX");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CardInfo_NoMinorAttr {
        get {
            return edStr.Inst.GetStr("CardInfo_NoMinorAttr");
        }
    }

    /// <summary>
    /// The five CD_KEY_ getters each return one outcome text. Nothing here maps a result to one of
    /// them, so that choice lives with the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CD_KEY_Expired {
        get {
            return edStr.Inst.GetStr("CD_KEY_Expired");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CD_KEY_IsUsed {
        get {
            return edStr.Inst.GetStr("CD_KEY_IsUsed");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CD_KEY_NoCdk {
        get {
            return edStr.Inst.GetStr("CD_KEY_NoCdk");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CD_KEY_Succeed {
        get {
            return edStr.Inst.GetStr("CD_KEY_Succeed");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CD_KEY_UseNumFull {
        get {
            return edStr.Inst.GetStr("CD_KEY_UseNumFull");
        }
    }

    /// <summary>
    /// This prefix is CDKEY_, without the underscore used by the CD_KEY_ group above, and the
    /// getter passes that exact prefix to GetStr.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CDKEY_SHUO_MING {
        get {
            return edStr.Inst.GetStr("CDKEY_SHUO_MING");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CE {
        get {
            return edStr.Inst.GetStr("CE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHA_KAN {
        get {
            return edStr.Inst.GetStr("CHA_KAN");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHA_KAN_PAI_MING {
        get {
            return edStr.Inst.GetStr("CHA_KAN_PAI_MING");
        }
    }

    /// <summary>
    /// CHALLENGE_BT_NUM and CHALLENGE_NUM are only strings passed to GetStr, like every other key;
    /// these getters read or count no number.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHALLENGE_BT_NUM {
        get {
            return edStr.Inst.GetStr("CHALLENGE_BT_NUM");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHALLENGE_NUM {
        get {
            return edStr.Inst.GetStr("CHALLENGE_NUM");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHALLENGEBATTLE_COOLING_TIPS {
        get {
            return edStr.Inst.GetStr("CHALLENGEBATTLE_COOLING_TIPS");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHALLENGEBATTLE_YUANBAO_NOTENOUGH {
        get {
            return edStr.Inst.GetStr("CHALLENGEBATTLE_YUANBAO_NOTENOUGH");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChallengeTimes {
        get {
            return edStr.Inst.GetStr("ChallengeTimes");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChangAnTiShi {
        get {
            return edStr.Inst.GetStr("ChangAnTiShi");
        }
    }

    /// <summary>
    /// The change-name and create-name texts are two separate keys. The getter does not switch
    /// between them based on whether a name already exists.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChangeNameChangeText {
        get {
            return edStr.Inst.GetStr("ChangeNameChangeText");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChangeNameCreateText {
        get {
            return edStr.Inst.GetStr("ChangeNameCreateText");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChaZhao {
        get {
            return edStr.Inst.GetStr("ChaZhao");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHE {
        get {
            return edStr.Inst.GetStr("CHE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHENG_GONG {
        get {
            return edStr.Inst.GetStr("CHENG_GONG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChengZhang_TiGao {
        get {
            return edStr.Inst.GetStr("ChengZhang_TiGao");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHI_XU {
        get {
            return edStr.Inst.GetStr("CHI_XU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_BO {
        get {
            return edStr.Inst.GetStr("CHONG_BO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI");
        }
    }

    /// <summary>
    /// The digits in this key and the other numbered CHONG_ZHI_ keys are part of the literal only.
    /// No arithmetic is done on them, and each number needs its own property.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI_132 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI_132");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI_1560 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI_1560");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI_16960 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI_16960");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI_4760 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI_4760");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI_660 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI_660");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI_8260 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI_8260");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI_WU_JIANG {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI_WU_JIANG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI_YUAN {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI_YUAN");
        }
    }

    /// <summary>
    /// Keys made of CHONG_ZHI, a number and _YUAN_BAO are plain literals like the rest. The getter
    /// does not build them from a number and a suffix, so no key exists without a property.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI100_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI100_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI1000_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI1000_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI10000_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI10000_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI2000_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI2000_YUAN_BAO");
        }
    }

    /// <summary>
    /// From here on, each number appears in up to four keys: bare, _91DOU, _REN_MIN_BI and
    /// _YUAN_BAO. Only the bare and _YUAN_BAO ones are marked LanguageType.All; the other two are
    /// marked ZH.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI2380 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI2380");
        }
    }

    /// <summary>
    /// Languages is LanguageType.ZH on this entry instead of All. The attribute does not alter the
    /// getter, which still calls GetStr with its key, so reading it under any language returns
    /// whatever GetStr gives at that time.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI2380_91DOU {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI2380_91DOU");
        }
    }

    /// <summary>
    /// This has the same ZH marking as the _91DOU entry above. The two keys differ only in suffix
    /// and are fetched independently.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI2380_REN_MIN_BI {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI2380_REN_MIN_BI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI2380_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI2380_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI300_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI300_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI330 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI330");
        }
    }

    /// <summary>
    /// The 330 group repeats the 2380 layout: bare and _YUAN_BAO marked All, _91DOU and _REN_MIN_BI
    /// marked ZH.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI330_91DOU {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI330_91DOU");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI330_REN_MIN_BI {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI330_REN_MIN_BI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI330_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI330_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI4130 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI4130");
        }
    }

    /// <summary>
    /// The attribute values on this entry match the other ZH entries exactly. MLAttribute is the
    /// only place in this file where the language marking is recorded.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI4130_91DOU {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI4130_91DOU");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI4130_REN_MIN_BI {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI4130_REN_MIN_BI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI4130_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI4130_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI500_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI500_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI5000_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI5000_YUAN_BAO");
        }
    }

    /// <summary>
    /// CHONG_ZHI60 is a separate key from CHONG_ZHI_660 above and CHONG_ZHI60_YUAN_BAO below;
    /// similar digits do not make their GetStr calls share anything.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI60 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI60");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI60_91DOU {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI60_91DOU");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI60_REN_MIN_BI {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI60_REN_MIN_BI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI60_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI60_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI780 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI780");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI780_91DOU {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI780_91DOU");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI780_REN_MIN_BI {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI780_REN_MIN_BI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI780_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI780_YUAN_BAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI8480 {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI8480");
        }
    }

    /// <summary>
    /// The 8480 group is the last of the four-key sets and keeps the same pattern of two ZH entries
    /// and two All entries.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI8480_91DOU {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI8480_91DOU");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI8480_REN_MIN_BI {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI8480_REN_MIN_BI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHONG_ZHI8480_YUAN_BAO {
        get {
            return edStr.Inst.GetStr("CHONG_ZHI8480_YUAN_BAO");
        }
    }

    /// <summary>
    /// The mixed-case ChongZhi_ keys are distinct from the upper-case CHONG_ZHI keys, and the
    /// getter passes the literal's case exactly as written.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChongZhi_2 {
        get {
            return edStr.Inst.GetStr("ChongZhi_2");
        }
    }

    /// <summary>
    /// The Format suffix again means nothing to this getter. The raw text is returned, and any
    /// substitution is done by the reader.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChongZhi_Format {
        get {
            return edStr.Inst.GetStr("ChongZhi_Format");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChongZhi_Reward {
        get {
            return edStr.Inst.GetStr("ChongZhi_Reward");
        }
    }

    /// <summary>
    /// ChongZhiDesc1/2 and ChongZhiName1/2 come in numbered pairs with separate keys, so adding a
    /// third entry to either pair needs a new property here.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChongZhiDesc1 {
        get {
            return edStr.Inst.GetStr("ChongZhiDesc1");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChongZhiDesc2 {
        get {
            return edStr.Inst.GetStr("ChongZhiDesc2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChongZhiName1 {
        get {
            return edStr.Inst.GetStr("ChongZhiName1");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChongZhiName2 {
        get {
            return edStr.Inst.GetStr("ChongZhiName2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChongZhiPrice {
        get {
            return edStr.Inst.GetStr("ChongZhiPrice");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Choose_ZuiQiang {
        get {
            return edStr.Inst.GetStr("Choose_ZuiQiang");
        }
    }

    /// <summary>
    /// This is the last getter of the region. Like every entry above, it pairs an MLAttribute
    /// carrying the language marking with a getter whose literal equals the property name.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_BUTTON_NAME {
        get {
            return edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME");
        }
    }
    #endregion
}
