/*
 * Sends purchases to an Android payment SDK through a Java helper and inherits the rest of the
 * purchase flow from PassiveStoreHelper. Init registers seven priced entries, and Buy reads one
 * back and passes it to the Java side. TypeParam supplies the fixed string this helper gives to
 * the base class.
 */
using UnityEngine;
using LitJson;

class FHYXGameStoreHelper : PassiveStoreHelper
{
    public FHYXGameStoreHelper()
    {
    }
    protected override string TypeParam
    {
        get
        {
            return "fhyxgame";
        }
    }
    public override void Init()
    {
        MyDebug.Log("FHYXGameStoreHelper.Init");
        addItemInfo(Store.EProduct.P100001, string.Empty, 10, MLString.CHONG_ZHI100_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, MLString.CHONG_ZHI300_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, MLString.CHONG_ZHI500_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, MLString.CHONG_ZHI1000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, MLString.CHONG_ZHI2000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, MLString.CHONG_ZHI5000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
    }
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("FHYXGameStoreHelper.Buy");

        // The int price is widened to long for the Java pay call. The callback URL and order time
        // come from Store. UserInfo must be set, since its nickname is read without a null check.
        long mount = getItemPrice(productId);
        string subject = getItemName(productId);

        AndroidJavaClass yxGameHelper = new AndroidJavaClass("com.lorberen.platform.YXGameHelper");
        yxGameHelper.CallStatic("pay", GameDataMng.UserInfo.NickName, mount, subject, orderId, Store.CallbackUrl, Store.OrderTime);
    }
}
