/// <summary>
/// An item's row of the game data (GameInfo.Item). Status 0 hides it from the shop.
/// </summary>
public class OneItemInfo
{
    public int ID;
    public string Name;
    public string Descr;
    public string Image;
    public ItemType Type;
    public int Status;
    public int Price;
    public int GoldPrice;
    public int isHot;
    public int isBag;
    public int VipBuyLv;
    public int Params;
}
