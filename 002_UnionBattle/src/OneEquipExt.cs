/// <summary>
/// Display helpers for equipment.
/// </summary>
public static class OneEquipExt
{
    /// <summary>
    /// The colour tag of the equipment's grade.
    /// </summary>
    public static string GetTypeColor(OneEquipInfo equipInfo)
    {
        return UserInfoUtils.GetColorByGrade(equipInfo.Grade);
    }

    /// <summary>
    /// Type 1 (attack) is a weapon, 2 (health) a treasure, 3 (defence) an armour; others give an
    /// empty string.
    /// </summary>
    public static string GetEquipType(OneEquipInfo equipInfo)
    {
        switch (equipInfo.Type)
        {
            case 1:
                return MLString.EquipType_Weapon;
            case 2:
                return MLString.EquipType_Treasure;
            case 3:
                return MLString.EquipType_Armor;
        }
        return string.Empty;
    }

    /// <summary>
    /// The game data's row for a minor attribute id (OneEquipInfo.MinorAttr1 / MinorAttr2).
    /// </summary>
    public static MinorAttrInfo GetMinorAttr1(int minorAttr)
    {
        return GameDataMng.GameInfo.MinorAttr[minorAttr];
    }
}
