/// <summary>
/// Diamond-priced goods; item_type holds one of the k constants.
/// </summary>
public class MysticalShopGoodInfo
{
	public const string kWuJiang = "Card";
	public const string kHuFu = "CShred";
	public const string kZhuangBei = "Equip";
	public const string kSuiPian = "EquipScrap";	// 装备碎片
	public const string kDaoJu = "Item";

	public int id = 0;
	public string name = null;
	public string item_type = null; // kWuJiang / kZhuangBei / kDaoJu / kHuFu
	public int item_id = 0; // 物品 id
	public int item_count = 0; // 物品 数量
	public int cost = 0; // 钻石花费
	/// <summary>
	/// Nonzero means this good was already bought.
	/// </summary>
	public int had_buy = 0; // 是否已经购买
}
