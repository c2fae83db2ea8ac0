/*
 * Connects the store flow to an Android payment SDK through a Java helper. Init registers seven
 * priced entries. Buy logs the chosen entry and passes its order id, name and price to the Java
 * pay method. Verify and Query post to the AppStore endpoint with this helper's own Type value.
 */
using UnityEngine;
using LitJson;
using System;

public class GfanStoreHelper : StoreHelper
{
    public GfanStoreHelper()
    {
    }
    public override void Init()
    {
        MyDebug.Log("GfanStoreHelper.Init");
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
        MyDebug.Log("GfanStoreHelper.Buy " + productId + " " + orderId);
        string pid = getItemProductId(productId);
        MyDebug.Log("pid: " + pid);
        MyDebug.Log("name: " + getItemName(productId));
        MyDebug.Log("price: " + getItemPrice(productId));

        AndroidJavaClass gfanHelper = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        // The item name is passed twice, filling two separate parameters of the Java method; the
        // price is the int registered in Init.
        gfanHelper.CallStatic("gfanPay", orderId, getItemName(productId), getItemName(productId), getItemPrice(productId));
    }
    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("GfanStoreHelper.Verify " + productId + " " +orderId + " " +data);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        // The data argument is only logged: the receipt field carries the SUCCESS constant, and
        // the reply handler is empty.
        new WebRequest("AppStore", string.Empty, x =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", "GfanAndroid");
    }
    public override void Query(string productId, string orderId)
    {
        // Differs from Verify only in sending QUERY and routing the reply to OnQuery.
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId,
            "receipt", QUERY,
            "Type", "GfanAndroid");
    }
}
