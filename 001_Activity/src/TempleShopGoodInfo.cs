/// <summary>
/// Goods priced in several currencies at once; each cost field is independent and 0 when unused.
/// </summary>
public class TempleShopGoodInfo
{
	public const string kWuJiang = "Card";
	public const string kHuFu = "CShred";
	public const string kZhuangBei = "Equip";
	public const string kSuiPian = "EquipScrap";	// 装备碎片
	public const string kDaoJu = "Item";

	public int id = 0;
	public string name = null;
	/// <summary>
	/// Selects which table item_id refers to.
	/// </summary>
	public string item_type = null; // kWuJiang / kZhuangBei / kDaoJu / kHuFu / kSuiPian
	public int item_id = 0; // 物品 id
	public int item_count = 0; // 物品 数量
	public int costHunyu = 0; // 魂玉花费
	public int costYuanbao = 0; // 元宝花费
	public int costJinpai = 0; // 金牌花费
	public int costYinliang = 0; // 银两花费
	public int costGongxian = 0; // 公会贡献花费
	public int had_buy = 0; // 是否已经购买
}
