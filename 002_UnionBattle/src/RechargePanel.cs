using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The top-up list of the shop: one ChongZhiItem row per product that the running store helper
/// registered; a row's buy button starts Store.Buy for its product.
/// </summary>
public class RechargePanel : MyPanelBase
{
    float start = 10;
    float end = -10;
    float width = 140;
    PageFromType pageFrom;

    public bool IsNotFirstRecharged
    {
        get { return UserInfoUtils.IsNotFirstRecharged(); }
    }

    public void SetData(float start, float end, float width)
    {
        this.start = start;
        this.end = end;
        this.width = width;
    }

    public void PanelFrom(PageFromType pageFrom)
    {
        this.pageFrom = pageFrom;
    }

    public override void Start()
    {
        base.Start();
        UIScrollList list = PageBase.getParentPage(gameObject).CreateScrollList(gameObject, start, end, "PageList", width, true, 0.8f);
        list.transform.parent = transform;
        int index = 0;
        foreach (KeyValuePair<string, StoreItemInfo> product in Store.storeHelper.Items)
        {
            ChongZhiInfo info = Product(product.Key, product.Value);
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(null, Vector3.zero);
            item.SetData(info.Desc, ++index, info.YuanBao.ToString(), info.Price, info.TotalYuanBao, info.YuanBao, info.pay1);
            list.AddItem(item);
        }
    }

    // A product registered with no ingots buys 10 per unit of its price.
    static ChongZhiInfo Product(string product, StoreItemInfo item)
    {
        int yuanBao = item.YuanBao > 0 ? item.YuanBao : item.Price * 10;
        Store.EProduct id = (Store.EProduct)System.Enum.Parse(typeof(Store.EProduct), product);
        return new ChongZhiInfo(item.Name, item.Name, item.Price.ToString(), yuanBao, yuanBao, () => Store.Buy(id));
    }
}
