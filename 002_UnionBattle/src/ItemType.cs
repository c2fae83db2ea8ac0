/// <summary>
/// OneItemInfo.Type: how an item is sold or given.
/// </summary>
public enum ItemType
{
    SHANGCHENG = 0,
    BUY_ONE = 1,
    DAY_ONE = 2,
    JIANG_LI = 3,
    JUN_LING = 4,
}
