/*
 * Sets up a passive-mode store for an Android SDK. Init fills the item table, and TypeParam names
 * this store's type. Buy sends the item name, the price, the order id and a server tag to a Java
 * helper's pay method.
 */
using UnityEngine;

class FH5GwanStoreHelper : PassiveStoreHelper {

    public override void Init()
    {
        MyDebug.Log("FH5GwanStoreHelper.Init");
        addItemInfo(Store.EProduct.P100001, "", 10, MLString.CHONG_ZHI100_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, "", 30, MLString.CHONG_ZHI300_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, "", 50, MLString.CHONG_ZHI500_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, "", 100, MLString.CHONG_ZHI1000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, "", 200, MLString.CHONG_ZHI2000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, "", 500, MLString.CHONG_ZHI5000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100007, "", 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
    }

    /// <summary>
    /// Overrides the base's TypeParam with this store's type name.
    /// </summary>
    protected override string TypeParam
    {
        get { return "fh5gwanAndroid"; }
    }

    public override void Buy(string productId, string orderId)
    {
		var money = getItemPrice(productId);
        var body = getItemName(productId);

        AndroidJavaClass android = new AndroidJavaClass("com.lorberen.platform.FGwanHelper");
        // The server tag is "S" followed by the current server's part number. For example, part 3
        // is sent as "S3".
        android.CallStatic("pay", body, money, orderId, "S" + ExtDataUp.curGameServer.part);
    }
}
