/*
 * Sets up a passive-mode store for an Android SDK. Init fills the price table, and TypeParam names
 * the store type. Buy passes the price, the order id and the store's callback URL to a Java
 * helper's pay method.
 */
using UnityEngine;

class FHCloudPointStoreHelper : PassiveStoreHelper {
    public override void Init()
    {
        MyDebug.Log("FHCloudPointStoreHelper.Init");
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
        get { return "fhcloudpointAndroid"; }
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("FHCloudPointStoreHelper.Buy");

        int money = getItemPrice(productId);

        AndroidJavaClass android = new AndroidJavaClass("com.lorberen.platform.CloudPointHelper");
        // Store.CallbackUrl is sent alongside the order. Argument order and types must match the
        // Java method.
        android.CallStatic("pay", money, orderId, Store.CallbackUrl);
    }
}
