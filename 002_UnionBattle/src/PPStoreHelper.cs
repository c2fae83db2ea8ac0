/*
 * Registers six products with prefixed platform ids and reports purchases to the AppStore endpoint
 * under an iOS Type tag. Buy only writes the order details to the log. Verify posts the SUCCESS
 * value and sends the reply to OnVerified. Query asks about an order and hands the reply to
 * OnQuery.
 */
using UnityEngine;

using LitJson;

public class PPStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("PPStoreHelper.Init");
        string prefix = "com.lorberen.zsmj.";
        addItemInfo(Store.EProduct.P100001, prefix + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, prefix + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, prefix + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, prefix + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, prefix + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, prefix + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log(string.Format("PPStoreHelper.Buy {0}\norderId : {1}\ndesc: {2}\nprice: {3}\n",
            productId, orderId, getItemName(productId), getItemPrice(productId)));
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        // The waiting tip appears only when the receipt is exactly check; the request below is
        // sent either way.
        if(receipt == "check")
        {
            ComUICtrl.CreatePopTip(MLString.DENG_DAI_YAN_ZHENG);
        }
        new WebRequest("AppStore", string.Empty, this.OnVerified,
                       "orderId", orderId, "receipt", SUCCESS, "Type", "PPiOS");
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest ("AppStore", string.Empty, this.OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "PPiOS");
    }
}
