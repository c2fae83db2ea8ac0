/*
 * Registers six priced entries and otherwise relies on PassiveStoreHelper. It overrides TypeParam
 * with a fixed string and wraps the base Buy with logging.
 */
using UnityEngine;
using LitJson;

class FHYdStoreHelper : PassiveStoreHelper
{
    public FHYdStoreHelper()
    {
    }
    public override void Init()
    {
        MyDebug.Log("FHYdStoreHelper.Init");
        string ChongZhiName1 = MLString.ChongZhiName1;
        addItemInfo(Store.EProduct.P100001, "", 6, MLString.CHONG_ZHI60_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, "", 30, MLString.CHONG_ZHI330_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, "", 68, MLString.CHONG_ZHI780_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, "", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, "", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, "", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
    }
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("FHYdStoreHelper.Buy");
        // The platform product id is looked up only for the log line; base.Buy does the purchase
        // with the original product id and order id.
        string pid = getItemProductId(productId);
        MyDebug.Log("ProductId = "+pid+" orderId = "+orderId);
        base.Buy(productId, orderId);
    }
    protected override string TypeParam
    {
        get
        {
            return "Yd";
        }
    }
}
