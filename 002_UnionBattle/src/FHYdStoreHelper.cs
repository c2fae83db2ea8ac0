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
        
    }
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("FHYdStoreHelper.Buy");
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
