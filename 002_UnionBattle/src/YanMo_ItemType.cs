/// <summary>
/// The polishing stone's item ID.
/// </summary>
public enum YanMo_ItemType
{
    YanMo = 51,
}
