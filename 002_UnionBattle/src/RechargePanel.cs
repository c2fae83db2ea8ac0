using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The top-up list of the shop: one ChongZhiItem row per store product (the default store's six, as
/// StoreHelper.Init lists them); a row's buy button starts Store.Buy for its product.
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
        List<ChongZhiInfo> infos = new List<ChongZhiInfo>
        {
            Product(Store.EProduct.P100001, MLString.CHONG_ZHI60_YUAN_BAO, 6, 60),
            Product(Store.EProduct.P100002, MLString.CHONG_ZHI330_YUAN_BAO, 30, 330),
            Product(Store.EProduct.P100003, MLString.CHONG_ZHI780_YUAN_BAO, 68, 780),
            Product(Store.EProduct.P100004, MLString.CHONG_ZHI2380_YUAN_BAO, 198, 2380),
            Product(Store.EProduct.P100005, MLString.CHONG_ZHI4130_YUAN_BAO, 328, 4130),
            Product(Store.EProduct.P100006, MLString.CHONG_ZHI8480_YUAN_BAO, 648, 8480),
        };
        for (int i = 0; i < infos.Count; i++)
        {
            ChongZhiInfo info = infos[i];
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(null, Vector3.zero);
            item.SetData(info.Desc, i + 1, info.YuanBao.ToString(), info.Price, info.TotalYuanBao, info.YuanBao, info.pay1);
            list.AddItem(item);
        }
    }

    // A price of p buys 10 * p ingots; the total (the product's name) holds the bonus.
    static ChongZhiInfo Product(Store.EProduct product, string name, int price, int total)
    {
        return new ChongZhiInfo(name, name, price.ToString(), total, price * 10, () => Store.Buy(product));
    }
}
