/*
 * Registers a seven-product catalog and pays by calling a static Java helper with three values:
 * the current game server's part number, the order id and the item price. Verify shows a waiting
 * tip and forwards the platform's data to the AppStore endpoint. Query asks the same endpoint
 * about an order.
 */
using System;
using LitJson;
using UnityEngine;

public class MoZhangStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("MoZhangStoreHelper.Init");
        addItemInfo(Store.EProduct.P100001, "", 10, MLString.CHONG_ZHI100_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, "", 30, MLString.CHONG_ZHI300_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, "", 50, MLString.CHONG_ZHI500_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, "", 100, MLString.CHONG_ZHI1000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, "", 200, MLString.CHONG_ZHI2000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, "", 500, MLString.CHONG_ZHI5000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100007, "", 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("MoZhangStoreHelper.Buy");
        // The part number is read from the currently selected game server, so a server must be set
        // before Buy is called.
        int serverId = ExtDataUp.curGameServer.part;
        var price = getItemPrice(productId);
        MyDebug.Log("serverId: " + serverId);
        MyDebug.Log("orderId: " + orderId);
        MyDebug.Log("price: " + price);
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.MoZhangHelper");
        jc.CallStatic("mzPay", serverId, orderId, price);
    }
    
    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("MoZhangStoreHelper.Verify " + productId + " " + orderId + " " + data);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);
        // The raw data from the platform is sent as the receipt, as given to Verify; the response
        // callback is empty.
        new WebRequest("AppStore", string.Empty, (x) =>
        {
        }, "orderId", orderId, "receipt", data, "Type", "MoZhangAndroid");
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest ("AppStore", string.Empty, this.OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "MoZhangAndroid");
    }
}
