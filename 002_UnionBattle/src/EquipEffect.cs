/*
 * Static lookups that turn equipment codes into display strings. They map effect amounts to level
 * names, type codes 1 to 3 to attribute labels and formats, and a skill's level to its filled-in
 * description. The values come from MLString and GameDataMng.GameInfo.
 */
using System;
using System.Collections.Generic;

class EquipEffect
{
    /// <summary>
    /// The level is used directly as an index. A value outside the list's bounds throws.
    /// </summary>
    public static string GetLevelStrByLevel(int level)
    {
        return MLString.EquipEffectList[level];
    }

    /// <summary>
    /// Each call replaces GameDataMng.GameInfo.EquipEffectType with a new five-entry table. Only
    /// the exact amounts 25, 30, 35, 45 and 60 match: 35 gives level 3, while 40 logs an error and
    /// returns an empty string.
    /// </summary>
    public static string GetLevelStrByAmount(int amount)
    {
        int level = 0;
        GameDataMng.GameInfo.EquipEffectType = new Dictionary<int,int>();
        GameDataMng.GameInfo.EquipEffectType.Add(25, 1);
        GameDataMng.GameInfo.EquipEffectType.Add(30, 2);
        GameDataMng.GameInfo.EquipEffectType.Add(35, 3);
        GameDataMng.GameInfo.EquipEffectType.Add(45, 4);
        GameDataMng.GameInfo.EquipEffectType.Add(60, 5);

        if (GameDataMng.GameInfo.EquipEffectType.TryGetValue(amount, out level))
        {
            return GetLevelStrByLevel(level);
        }
        else
        {
            MyDebug.LogError(String.Format("Cannot find such amount {0} in config.", amount)); 
            return String.Empty;
        }
    }

    /// <summary>
    /// Type codes 1, 2 and 3 follow the attack, HP and defense order also used by GetAttrStr_Max.
    /// Any other code returns an empty string.
    /// </summary>
    public static string GetAttrStr_1(int type)
    {
        if (type == 1)
        {
            return MLString.GONG_1;
        }
        if (type == 2)
        {
            return MLString.XUE_1;
        }
        if (type == 3)
        {
            return MLString.FANG_1;
        }
        return String.Empty;
    }

    public static string GetAttrStr_2(int type)
    {
        if (type == 1)
        {
            return MLString.WU_QI_GONG_JI;
        }
        if (type == 2)
        {
            return MLString.BAO_WU_SHENG_MING;
        }
        if (type == 3)
        {
            return MLString.DUN_PAI_FANG_YU;
        }
        return String.Empty;
    }

    /// <summary>
    /// Any other code falls back to "{0}", so formatting a value with it yields just that value.
    /// </summary>
    public static string GetAttrStr_Format(int type)
    {
        if (type == 1)
        {
            return MLString.GONG_2;
        }
        if (type == 2)
        {
            return MLString.XUE_2;
        }
        if (type == 3)
        {
            return MLString.FANG_2;
        }
        return "{0}";
    }

    public static string GetAttrStr_3(int type)
    {
        if (type == 1)
        {
            return MLString.WU_QI_GONG_JI_2;
        }
        if (type == 2)
        {
            return MLString.BAO_WU_SHENG_MING_2;
        }
        if (type == 3)
        {
            return MLString.DUN_PAI_FANG_YU_2;
        }
        return String.Empty;
    }

    public static string GetAttrStr_Max(int type)
    {
        if (type == 1)
        {
            return MLString.ATTACK_MAX;
        }
        if (type == 2)
        {
            return MLString.HP_MAX;
        }
        if (type == 3)
        {
            return MLString.DEFENSE_MAX;
        }
        return String.Empty;
    }

    /// <summary>
    /// Chance and effect grow linearly from level 1, and only the chance is capped at 100. For
    /// example, Pro 10 with ProGrowth 5 at skill level 3 gives 20. Descr receives the chance as {0}
    /// and the effect as {1}. An unknown SkillID returns an empty string.
    /// </summary>
    public static string GetSkillDescr(OneEquipInfo equipInfo)
    {
        EquipSkillInfo equipSkillInfo = null;
        if (GameDataMng.GameInfo.EquipSkill.TryGetValue(equipInfo.SkillID, out equipSkillInfo))
        {
            int pro = (equipInfo.SkillLevel - 1) * equipSkillInfo.ProGrowth + equipSkillInfo.Pro; 
            if (pro > 100)
            {
                pro = 100; 
            }
            int effect = (equipInfo.SkillLevel - 1) * equipSkillInfo.EffectGrowth + equipSkillInfo.Effect; 
            return String.Format(equipSkillInfo.Descr, pro, effect);
        }
        return String.Empty;
    }
}
