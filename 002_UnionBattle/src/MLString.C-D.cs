/*
 * Provides read-only static string properties on MLString, each of which returns the text that
 * edStr.Inst.GetStr yields for a fixed key at the moment the property is read. The class stores
 * nothing itself, so every read performs a fresh lookup and reflects whatever GetStr returns at
 * that time. Each property carries an MLAttribute. Its Languages value is LanguageType.ZH only for
 * the CMCC_ block and CW_CHANGWANPINGTAI, and LanguageType.All for every other entry. Callers
 * reach the text through MLString.Name without creating an instance, because every member here is
 * static.
 */
using UnityEngine;

public partial class MLString
{
    /// <summary>
    /// Every property follows this same pattern: an attribute, then a getter that passes a string
    /// literal key to GetStr. The key literal is separate from the property name even though the
    /// two match character for character. Renaming the property leaves the key untouched, and
    /// editing the literal changes which entry is fetched, so the two must be kept in step by hand.
    /// The getter never reads the attribute, so it acts only as metadata for whatever inspects it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_BUTTON_NAME2
    {
        // No setter is declared, so assigning to any of these properties is a compile error. The
        // getter evaluates edStr.Inst and calls GetStr on every read, with no caching here, so
        // reading the same property twice performs two lookups.
        get
        {
            // The value from GetStr is returned as is, with no formatting, trimming or fallback in
            // this code. Callers therefore see exactly what GetStr produces, including for an
            // entry it cannot find.
            return edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_BUTTON_NAME3
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_CONTINUOUS
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_CONTINUOUS");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_FREERECRUIT_TAG
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_FREERECRUIT_TAG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_LEFTINFONAME_GOLD
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_LEFTINFONAME_GOLD");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_MABEY_ZHAOMUWUJIANG
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_MABEY_ZHAOMUWUJIANG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_NEEDINFONAME_GOLD
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_NEEDINFONAME_GOLD");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHU_SHOW_CHENG_GONG
    {
        get
        {
            return edStr.Inst.GetStr("CHU_SHOW_CHENG_GONG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CHUANG_DANG_QIAN
    {
        get
        {
            return edStr.Inst.GetStr("CHUANG_DANG_QIAN");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_AutoSale
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_AutoSale");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_BossAttackNum
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_BossAttackNum");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_BossDiaoLuo
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_BossDiaoLuo");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_BossGuan
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_BossGuan");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_EquipAutoSale
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_EquipAutoSale");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_JiXuZhengZhan
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_JiXuZhengZhan");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_NoBossAttackNum
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_NoBossAttackNum");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_QuanBuWanCheng
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_QuanBuWanCheng");
        }
    }

    /// <summary>
    /// This key shares a prefix with ChuangGuan_QuanBuWanCheng but is a different literal, so the
    /// two properties look up separate entries and neither is derived from the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_QuanBuWanCheng_C
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_QuanBuWanCheng_C");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_ChengChi
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_ChengChi");
        }
    }

    /// <summary>
    /// The ChuangGuan_SaoDang_ family consists of independent keys. Adding a new variant means
    /// adding both a property and a matching entry for GetStr, since nothing here builds keys from
    /// a common prefix at run time.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_Full
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_Full");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_HaoYou
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_HaoYou");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_HuoDe
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_HuoDe");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_KaiShi
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_KaiShi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_LvLimit
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_LvLimit");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_MeetBoss
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_MeetBoss");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_MoShengRen
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_MoShengRen");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_TingZhi
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_TingZhi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_VipLimit
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_VipLimit");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_WuJiang
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_WuJiang");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_YiChuShou
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_YiChuShou");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_YuanBao
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_YuanBao");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_ZhuangBei
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_ZhuangBei");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDangCount
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDangCount");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDangNCi
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDangNCi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDangWan
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDangWan");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDangWanCheng
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDangWanCheng");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_ToLast
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_ToLast");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_Unlock
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_Unlock");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_WuJiangAutoSale
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_WuJiangAutoSale");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuan_YiJianChuangGuan
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_YiJianChuangGuan");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuanDrop
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuanDrop");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ChuangGuanMidBossTip
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuanMidBossTip");
        }
    }

    /// <summary>
    /// From here through CMCC_ViewMoreGame the attribute declares LanguageType.ZH instead of
    /// LanguageType.All. The getter body is identical to the others, so this code limits nothing by
    /// language. The difference exists only in the attribute metadata.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text1
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text1");
        }
    }

    /// <summary>
    /// Text10 is placed between Text1 and Text2. Each numbered entry is its own key, and the
    /// position of a property in the class has no effect on which text it returns.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text10
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text10");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text2
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text2");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text3
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text3");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text4
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text4");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text5
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text5");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text6
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text6");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text7
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text7");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text8
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text8");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_About_Text9
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text9");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_BackToTitle
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_BackToTitle");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_NeedLoginToEnterGame
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_NeedLoginToEnterGame");
        }
    }

    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CMCC_ViewMoreGame
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_ViewMoreGame");
        }
    }

    /// <summary>
    /// LanguageType.All applies again from this property on, after the ZH block ends with
    /// CMCC_ViewMoreGame.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COLOR_ITEMG_JI_NENG_VALUE
    {
        get
        {
            return edStr.Inst.GetStr("COLOR_ITEMG_JI_NENG_VALUE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COLOR_ITEMG_TONG_SHUAI_VALUE
    {
        get
        {
            return edStr.Inst.GetStr("COLOR_ITEMG_TONG_SHUAI_VALUE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMBINATION_VICECARDSELECT_NOGOLD
    {
        get
        {
            return edStr.Inst.GetStr("COMBINATION_VICECARDSELECT_NOGOLD");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMBINATION_VICECARDSELECT_NOTSELECTCAR
    {
        get
        {
            return edStr.Inst.GetStr("COMBINATION_VICECARDSELECT_NOTSELECTCAR");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_BlUE
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_BlUE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_GOLD
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_GOLD");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_GRAY
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_GRAY");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_GREEN
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_GREEN");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_RED
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_RED");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_TIP_COLOR
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_TIP_COLOR");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_WHITE
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_WHITE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_YELLOW
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_YELLOW");
        }
    }

    /// <summary>
    /// COMMON_YELLOW, COMMON_YELLOW_2 and COMMON_YELLOW_3 are three distinct keys. The suffix is
    /// part of the literal and selects a different entry, not an index into one.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_YELLOW_2
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_YELLOW_2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_YELLOW_3
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_YELLOW_3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMMON_ZI
    {
        get
        {
            return edStr.Inst.GetStr("COMMON_ZI");
        }
    }

    /// <summary>
    /// This key differs from the COMMON_ keys above in letter case as well as spelling. Like every
    /// key here, it is passed to GetStr exactly as written.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CommonStage
    {
        get
        {
            return edStr.Inst.GetStr("CommonStage");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string COMPARE
    {
        get
        {
            return edStr.Inst.GetStr("COMPARE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CONG_DI_DAO_GAO
    {
        get
        {
            return edStr.Inst.GetStr("CONG_DI_DAO_GAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CONG_GAO_DAO_DI
    {
        get
        {
            return edStr.Inst.GetStr("CONG_GAO_DAO_DI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ConquerOrder_Lack
    {
        get
        {
            return edStr.Inst.GetStr("ConquerOrder_Lack");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ConquerOrderFull
    {
        get
        {
            return edStr.Inst.GetStr("ConquerOrderFull");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ContactUs_QXTX91
    {
        get
        {
            return edStr.Inst.GetStr("ContactUs_QXTX91");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CONTINUE
    {
        get
        {
            return edStr.Inst.GetStr("CONTINUE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Copy_InviteCode
    {
        get
        {
            return edStr.Inst.GetStr("Copy_InviteCode");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Copy_Success
    {
        get
        {
            return edStr.Inst.GetStr("Copy_Success");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string cuilian
    {
        get
        {
            return edStr.Inst.GetStr("cuilian");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string cuilian_xianzhi
    {
        get
        {
            return edStr.Inst.GetStr("cuilian_xianzhi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CuiLianHelp
    {
        get
        {
            return edStr.Inst.GetStr("CuiLianHelp");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CuiLianHelpTip
    {
        get
        {
            return edStr.Inst.GetStr("CuiLianHelpTip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CUR_AREA_NUM
    {
        get
        {
            return edStr.Inst.GetStr("CUR_AREA_NUM");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Current_reward
    {
        get
        {
            return edStr.Inst.GetStr("Current_reward");
        }
    }

    /// <summary>
    /// CW_CHANGWANPINGTAI is the only property outside the CMCC_ block whose attribute uses
    /// LanguageType.ZH. It still looks up its text the same way as every other property.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "")]
    public static string CW_CHANGWANPINGTAI
    {
        get
        {
            return edStr.Inst.GetStr("CW_CHANGWANPINGTAI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DA_LA_BA_BU_ZU_DES
    {
        get
        {
            return edStr.Inst.GetStr("DA_LA_BA_BU_ZU_DES");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DA_LA_BA_N_GE
    {
        get
        {
            return edStr.Inst.GetStr("DA_LA_BA_N_GE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DA_LA_BA_NUM
    {
        get
        {
            return edStr.Inst.GetStr("DA_LA_BA_NUM");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DaCheng_HuoDe_WuJiang
    {
        get
        {
            return edStr.Inst.GetStr("DaCheng_HuoDe_WuJiang");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAI_CHU_LI
    {
        get
        {
            return edStr.Inst.GetStr("DAI_CHU_LI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAILY_TASK_HUI_FU
    {
        get
        {
            return edStr.Inst.GetStr("DAILY_TASK_HUI_FU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAILY_TASK_NUM_OVER
    {
        get
        {
            return edStr.Inst.GetStr("DAILY_TASK_NUM_OVER");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAILY_TASK_ZHEN_XING
    {
        get
        {
            return edStr.Inst.GetStr("DAILY_TASK_ZHEN_XING");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DailyMis_LinkError_InUnion
    {
        get
        {
            return edStr.Inst.GetStr("DailyMis_LinkError_InUnion");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DailyMis_LinkError_OutUnion
    {
        get
        {
            return edStr.Inst.GetStr("DailyMis_LinkError_OutUnion");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DailyWelfare
    {
        get
        {
            return edStr.Inst.GetStr("DailyWelfare");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANG_JIA
    {
        get
        {
            return edStr.Inst.GetStr("DANG_JIA");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANG_QIAN
    {
        get
        {
            return edStr.Inst.GetStr("DANG_QIAN");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANG_QIAN_GUAN_XI
    {
        get
        {
            return edStr.Inst.GetStr("DANG_QIAN_GUAN_XI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANG_QIAN_HUN_YU
    {
        get
        {
            return edStr.Inst.GetStr("DANG_QIAN_HUN_YU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANG_QIAN_MEI_DAO_JU
    {
        get
        {
            return edStr.Inst.GetStr("DANG_QIAN_MEI_DAO_JU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANG_QIAN_MEI_YOU_JIA_CHENG
    {
        get
        {
            return edStr.Inst.GetStr("DANG_QIAN_MEI_YOU_JIA_CHENG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANG_QIAN_N
    {
        get
        {
            return edStr.Inst.GetStr("DANG_QIAN_N");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANGQIAN_TONGQIAN
    {
        get
        {
            return edStr.Inst.GetStr("DANGQIAN_TONGQIAN");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DANGQIAN_YUANBAO
    {
        get
        {
            return edStr.Inst.GetStr("DANGQIAN_YUANBAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAO_JU_BU_ZU
    {
        get
        {
            return edStr.Inst.GetStr("DAO_JU_BU_ZU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAO_JU_JUN_LING_MAN
    {
        get
        {
            return edStr.Inst.GetStr("DAO_JU_JUN_LING_MAN");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAO_JU_TI_LI_MAN
    {
        get
        {
            return edStr.Inst.GetStr("DAO_JU_TI_LI_MAN");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAO_JU_XIAO_GUO
    {
        get
        {
            return edStr.Inst.GetStr("DAO_JU_XIAO_GUO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DAO_JU_ZONG_JIA
    {
        get
        {
            return edStr.Inst.GetStr("DAO_JU_ZONG_JIA");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DEFENSE_MAX
    {
        get
        {
            return edStr.Inst.GetStr("DEFENSE_MAX");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DEL_FRIEND
    {
        get
        {
            return edStr.Inst.GetStr("DEL_FRIEND");
        }
    }

    /// <summary>
    /// The demo_text_ keys include nested suffixes. demo_text_2, demo_text_2_1, demo_text_2_2,
    /// demo_text_2_3 and demo_text_2_4 are five separate lookups, and none of them is composed from
    /// another.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string demo_text_1
    {
        get
        {
            return edStr.Inst.GetStr("demo_text_1");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string demo_text_2
    {
        get
        {
            return edStr.Inst.GetStr("demo_text_2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string demo_text_2_1
    {
        get
        {
            return edStr.Inst.GetStr("demo_text_2_1");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string demo_text_2_2
    {
        get
        {
            return edStr.Inst.GetStr("demo_text_2_2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string demo_text_2_3
    {
        get
        {
            return edStr.Inst.GetStr("demo_text_2_3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string demo_text_2_4
    {
        get
        {
            return edStr.Inst.GetStr("demo_text_2_4");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string demo_text_3
    {
        get
        {
            return edStr.Inst.GetStr("demo_text_3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string demo_text_4
    {
        get
        {
            return edStr.Inst.GetStr("demo_text_4");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DENG_CHU
    {
        get
        {
            return edStr.Inst.GetStr("DENG_CHU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DENG_DAI_CHU_LI
    {
        get
        {
            return edStr.Inst.GetStr("DENG_DAI_CHU_LI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DENG_DAI_YAN_ZHENG
    {
        get
        {
            return edStr.Inst.GetStr("DENG_DAI_YAN_ZHENG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DENG_JI
    {
        get
        {
            return edStr.Inst.GetStr("DENG_JI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DENG_JI_PAI_HANG
    {
        get
        {
            return edStr.Inst.GetStr("DENG_JI_PAI_HANG");
        }
    }

    /// <summary>
    /// DENG_JI, DENG_JI2 and DENG_JI3 each fetch their own entry, because the numeric suffix is
    /// part of the key string passed to GetStr.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DENG_JI2
    {
        get
        {
            return edStr.Inst.GetStr("DENG_JI2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string DENG_JI3
    {
        get
        {
            return edStr.Inst.GetStr("DENG_JI3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Deng_Lu
    {
        get
        {
            return edStr.Inst.GetStr("Deng_Lu");
        }
    }

    /// <summary>
    /// Deng_Lu and Deng_Lu_Jiang_Li are written in mixed case, unlike DENG_JI and its variants.
    /// Each literal is sent unchanged, so the case shown here is the case requested from GetStr.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Deng_Lu_Jiang_Li
    {
        get
        {
            return edStr.Inst.GetStr("Deng_Lu_Jiang_Li");
        }
    }
}
