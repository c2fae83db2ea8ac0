using System;
#if UNITY_EDITOR
using UnityEditor;

#endif

public partial class MLString
{
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DENGDAI_HUIFU
    {
        get
        {
            return edStr.Inst.GetStr("DENGDAI_HUIFU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DENGDAI_TUICHU
    {
        get
        {
            return edStr.Inst.GetStr("DENGDAI_TUICHU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DengDaiHaoYou_TiShi
    {
        get
        {
            return edStr.Inst.GetStr("DengDaiHaoYou_TiShi");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DengJi_ShangXian_TiGao
    {
        get
        {
            return edStr.Inst.GetStr("DengJi_ShangXian_TiGao");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DESTINY_PAGE_CHONG_ZHI_vip
    {
        get
        {
            return edStr.Inst.GetStr("DESTINY_PAGE_CHONG_ZHI_vip");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DI_JI_TIAN
    {
        get
        {
            return edStr.Inst.GetStr("DI_JI_TIAN");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DI_JI_ZHANG
    {
        get
        {
            return edStr.Inst.GetStr("DI_JI_ZHANG");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DI_TU
    {
        get
        {
            return edStr.Inst.GetStr("DI_TU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAN_JI_CHA_KAN
    {
        get
        {
            return edStr.Inst.GetStr("DIAN_JI_CHA_KAN");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAN_JI_CHA_KAN_XIANG_QING
    {
        get
        {
            return edStr.Inst.GetStr("DIAN_JI_CHA_KAN_XIANG_QING");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAN_JI_DA_KAI_LI_BAO
    {
        get
        {
            return edStr.Inst.GetStr("DIAN_JI_DA_KAI_LI_BAO");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAN_JI_JI_XU
    {
        get
        {
            return edStr.Inst.GetStr("DIAN_JI_JI_XU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAN_JI_LING_JIANG
    {
        get
        {
            return edStr.Inst.GetStr("DIAN_JI_LING_JIANG");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAN_JI_LING_QU
    {
        get
        {
            return edStr.Inst.GetStr("DIAN_JI_LING_QU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAN_JI_PING_MU_JI_XU
    {
        get
        {
            return edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAN_JI_XUAN_ZE_ZHUANG_BEI
    {
        get
        {
            return edStr.Inst.GetStr("DIAN_JI_XUAN_ZE_ZHUANG_BEI");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DianJi_TuPian_GengHuan
    {
        get
        {
            return edStr.Inst.GetStr("DianJi_TuPian_GengHuan");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DIAO_LUO_JIANG_LI
    {
        get
        {
            return edStr.Inst.GetStr("DIAO_LUO_JIANG_LI");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DisCountTextFormat
    {
        get
        {
            return edStr.Inst.GetStr("DisCountTextFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DOU_JING_GUO
    {
        get
        {
            return edStr.Inst.GetStr("DOU_JING_GUO");
        }
    }

    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string Double
    {
        get
        {
            return edStr.Inst.GetStr("Double");
        }
    }

    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DropOut
    {
        get
        {
            return edStr.Inst.GetStr("DropOut");
        }
    }

    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DUI_FANG_HAO_YOU_MAN_LE
    {
        get
        {
            return edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAN_LE");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DUI_FANG_HAO_YOU_MAX
    {
        get
        {
            return edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAX");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DUI_HUAN_DESC
    {
        get
        {
            return edStr.Inst.GetStr("DUI_HUAN_DESC");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DUI_HUAN_DESC_2
    {
        get
        {
            return edStr.Inst.GetStr("DUI_HUAN_DESC_2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DuiHuan
    {
        get
        {
            return edStr.Inst.GetStr("DuiHuan");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DuiHuan_ChengGong
    {
        get
        {
            return edStr.Inst.GetStr("DuiHuan_ChengGong");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DuiHuan_CiShu
    {
        get
        {
            return edStr.Inst.GetStr("DuiHuan_CiShu");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DuiHuan_CiShuYiMan
    {
        get
        {
            return edStr.Inst.GetStr("DuiHuan_CiShuYiMan");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DuiHuan_TiaoJianBuManZu
    {
        get
        {
            return edStr.Inst.GetStr("DuiHuan_TiaoJianBuManZu");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DUN_PAI_FANG_YU
    {
        get
        {
            return edStr.Inst.GetStr("DUN_PAI_FANG_YU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DUN_PAI_FANG_YU_2
    {
        get
        {
            return edStr.Inst.GetStr("DUN_PAI_FANG_YU_2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string DUO_SHAN
    {
        get
        {
            return edStr.Inst.GetStr("DUO_SHAN");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EFFECT_LEVEL_STR_1
    {
        get
        {
            return edStr.Inst.GetStr("EFFECT_LEVEL_STR_1");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EFFECT_LEVEL_STR_2
    {
        get
        {
            return edStr.Inst.GetStr("EFFECT_LEVEL_STR_2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EFFECT_LEVEL_STR_3
    {
        get
        {
            return edStr.Inst.GetStr("EFFECT_LEVEL_STR_3");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EFFECT_LEVEL_STR_4
    {
        get
        {
            return edStr.Inst.GetStr("EFFECT_LEVEL_STR_4");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EFFECT_LEVEL_STR_5
    {
        get
        {
            return edStr.Inst.GetStr("EFFECT_LEVEL_STR_5");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EliteStage
    {
        get
        {
            return edStr.Inst.GetStr("EliteStage");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EliteStageNextOpen
    {
        get
        {
            return edStr.Inst.GetStr("EliteStageNextOpen");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EliteStageOpenLevel
    {
        get
        {
            return edStr.Inst.GetStr("EliteStageOpenLevel");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string Energy_Lack
    {
        get
        {
            return edStr.Inst.GetStr("Energy_Lack");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EnergyFull
    {
        get
        {
            return edStr.Inst.GetStr("EnergyFull");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EQUIP
    {
        get
        {
            return edStr.Inst.GetStr("EQUIP");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EQUIP_ATTACKWEAPON
    {
        get
        {
            return edStr.Inst.GetStr("EQUIP_ATTACKWEAPON");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string Equip_CanBeAwaked
    {
        get
        {
            return edStr.Inst.GetStr("Equip_CanBeAwaked");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EQUIP_DEFENSEWEAPON
    {
        get
        {
            return edStr.Inst.GetStr("EQUIP_DEFENSEWEAPON");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EQUIP_STRENGTHEN_WRONG
    {
        get
        {
            return edStr.Inst.GetStr("EQUIP_STRENGTHEN_WRONG");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string Equip_Up_Tip
    {
        get
        {
            return edStr.Inst.GetStr("Equip_Up_Tip");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAppraisalDesc
    {
        get
        {
            return edStr.Inst.GetStr("EquipAppraisalDesc");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_BaoJi1
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_BaoJi1");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_BaoJi2
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_BaoJi2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_BaoJiFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_BaoJiFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_BaoJiFormat2
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_BaoJiFormat2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "等级1 (99%) --> 2 (50%)", Note = "")]
    public static string EquipAttr_DengJiFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_DengJiFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_FaChuan
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_FaChuan");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_FaKang
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_FaKang");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_FangYuFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_FangYuFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_FanShang
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_FanShang");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_GongJiFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_GongJiFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_JiYun
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_JiYun");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_KangYun
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_KangYun");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_MingZhong1
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_MingZhong1");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_MingZhong2
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_MingZhong2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_MingZhongFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_MingZhongFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_MingZhongFormat2
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_MingZhongFormat2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_QianLiFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_QianLiFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_RenXing1
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_RenXing1");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_RenXing2
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_RenXing2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_RenXingFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_RenXingFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_RenXingFormat2
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_RenXingFormat2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_ShanBi1
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_ShanBi1");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_ShanBi2
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_ShanBi2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_ShanBiFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_ShanBiFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_ShanBiFormat2
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_ShanBiFormat2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_ShengMingFormat
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_ShengMingFormat");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipAttr_XiXue
    {
        get
        {
            return edStr.Inst.GetStr("EquipAttr_XiXue");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipFilter_ErXingZhuangbei
    {
        get
        {
            return edStr.Inst.GetStr("EquipFilter_ErXingZhuangbei");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipFilter_LingXingZhuangbei
    {
        get
        {
            return edStr.Inst.GetStr("EquipFilter_LingXingZhuangbei");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipFilter_SanXingZhuangbei
    {
        get
        {
            return edStr.Inst.GetStr("EquipFilter_SanXingZhuangbei");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipFilter_SiXingZhuangbei
    {
        get
        {
            return edStr.Inst.GetStr("EquipFilter_SiXingZhuangbei");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipFilter_WuXingZhuangbei
    {
        get
        {
            return edStr.Inst.GetStr("EquipFilter_WuXingZhuangbei");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipFilter_YiXingZhuangbei
    {
        get
        {
            return edStr.Inst.GetStr("EquipFilter_YiXingZhuangbei");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipFilterByType
    {
        get
        {
            return edStr.Inst.GetStr("EquipFilterByType");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipType_Armor
    {
        get
        {
            return edStr.Inst.GetStr("EquipType_Armor");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipType_BaoWu
    {
        get
        {
            return edStr.Inst.GetStr("EquipType_BaoWu");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipType_FangJu
    {
        get
        {
            return edStr.Inst.GetStr("EquipType_FangJu");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipType_Treasure
    {
        get
        {
            return edStr.Inst.GetStr("EquipType_Treasure");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipType_Weapon
    {
        get
        {
            return edStr.Inst.GetStr("EquipType_Weapon");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string EquipType_WuQi
    {
        get
        {
            return edStr.Inst.GetStr("EquipType_WuQi");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_CHOUKA_REWARD
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_CHOUKA_REWARD");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_INVALID_EMAIL
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_INVALID_EMAIL");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_LOGIN_NAMEERR
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_LOGIN_NAMEERR");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_LOGIN_PASSWORDERR
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_LOGIN_PASSWORDERR");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_SIGNIN_INFOERR
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_INFOERR");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_SIGNIN_NICKNAME_EXIST
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_NICKNAME_EXIST");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_SIGNIN_OLD_USER_NOT_EXIST
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_OLD_USER_NOT_EXIST");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_SIGNIN_PASSWORD
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_PASSWORD");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_SIGNIN_USERNAME_EXIST
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_USERNAME_EXIST");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_WRONG_PASSWORD
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_WRONG_PASSWORD");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ERRORTIPS_WRONG_USERNAME
    {
        get
        {
            return edStr.Inst.GetStr("ERRORTIPS_WRONG_USERNAME");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string ExitMessage
    {
        get
        {
            return edStr.Inst.GetStr("ExitMessage");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FA_DONG_GONG_JI
    {
        get
        {
            return edStr.Inst.GetStr("FA_DONG_GONG_JI");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FA_FANG_SHI_JIAN
    {
        get
        {
            return edStr.Inst.GetStr("FA_FANG_SHI_JIAN");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FA_SONG
    {
        get
        {
            return edStr.Inst.GetStr("FA_SONG");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FA_SONG_JIANG_LI_DAO_JI_SHI
    {
        get
        {
            return edStr.Inst.GetStr("FA_SONG_JIANG_LI_DAO_JI_SHI");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FA_YAN
    {
        get
        {
            return edStr.Inst.GetStr("FA_YAN");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FACEBOOK_BANGDING
    {
        get
        {
            return edStr.Inst.GetStr("FACEBOOK_BANGDING");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FACEBOOK_DENGRU
    {
        get
        {
            return edStr.Inst.GetStr("FACEBOOK_DENGRU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FACEBOOK_FEN_XIANG
    {
        get
        {
            return edStr.Inst.GetStr("FACEBOOK_FEN_XIANG");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FAN_HUI
    {
        get
        {
            return edStr.Inst.GetStr("FAN_HUI");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FANG
    {
        get
        {
            return edStr.Inst.GetStr("FANG");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FANG_1
    {
        get
        {
            return edStr.Inst.GetStr("FANG_1");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FANG_2
    {
        get
        {
            return edStr.Inst.GetStr("FANG_2");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FANG_JU_LAN
    {
        get
        {
            return edStr.Inst.GetStr("FANG_JU_LAN");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FANG_RU_BEI_BAO
    {
        get
        {
            return edStr.Inst.GetStr("FANG_RU_BEI_BAO");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FANG_YU
    {
        get
        {
            return edStr.Inst.GetStr("FANG_YU");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FANG_YU_LI
    {
        get
        {
            return edStr.Inst.GetStr("FANG_YU_LI");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FANG_YU_MAX
    {
        get
        {
            return edStr.Inst.GetStr("FANG_YU_MAX");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string Favor
    {
        get
        {
            return edStr.Inst.GetStr("Favor");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string Favor_Help
    {
        get
        {
            return edStr.Inst.GetStr("Favor_Help");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string Favor_TopTip
    {
        get
        {
            return edStr.Inst.GetStr("Favor_TopTip");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FavorabilityFull
    {
        get
        {
            return edStr.Inst.GetStr("FavorabilityFull");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FavorLevel
    {
        get
        {
            return edStr.Inst.GetStr("FavorLevel");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_AlreadyRegister
    {
        get
        {
            return edStr.Inst.GetStr("FB_AlreadyRegister");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_BindAccount
    {
        get
        {
            return edStr.Inst.GetStr("FB_BindAccount");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_BindFirst
    {
        get
        {
            return edStr.Inst.GetStr("FB_BindFirst");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_Error
    {
        get
        {
            return edStr.Inst.GetStr("FB_Error");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_Login
    {
        get
        {
            return edStr.Inst.GetStr("FB_Login");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_NewAccount
    {
        get
        {
            return edStr.Inst.GetStr("FB_NewAccount");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_NewAccount_Alert
    {
        get
        {
            return edStr.Inst.GetStr("FB_NewAccount_Alert");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_NoAccount
    {
        get
        {
            return edStr.Inst.GetStr("FB_NoAccount");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FB_OldAccount
    {
        get
        {
            return edStr.Inst.GetStr("FB_OldAccount");
        }
    }
    [MLAttribute(Inline = false, Languages = LanguageType.All, Example = "", Note = "")]
    public static string FeedbackItemGetFromMail
    {
        get
        {
            return edStr.Inst.GetStr("FeedbackItemGetFromMail");
        }
    }
}
