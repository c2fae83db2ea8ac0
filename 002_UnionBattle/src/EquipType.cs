/// <summary>
/// OneEquipInfo.Type values; All is the filter that lets every kind through.
/// </summary>
public enum EquipType
{
    All = 0,
    WuQi = 1,
    FangJu = 3,
    BaoWu = 2,
}
