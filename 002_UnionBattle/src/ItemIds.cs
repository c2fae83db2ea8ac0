/// <summary>
/// Item IDs of the appraisal items (19 gold, 20 silver, 21 bronze, 22 Qun).
/// </summary>
public enum ItemIds
{
    ITEM_JD_JIN = 19,
    ITEM_JD_YIN = 20,
    ITEM_JD_TONG = 21,
    ITEM_JD_QUN = 22,
}
