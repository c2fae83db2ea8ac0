/// <summary>
/// The refine stone's item ID.
/// </summary>
public enum XiLian_ItemType
{
    XiLianShi = 50,
}
