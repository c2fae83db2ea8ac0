/*
 * Connects the store base class to an Android payment SDK. Init fills the price table. Buy sends
 * the order id and the price of the chosen item to a Java helper. Verify and Query report the
 * order to the server's AppStore request with the type "DuoKuAndroid". Only Query hands the reply
 * to a handler.
 */
using System;
using LitJson;
using UnityEngine;

public class DuoKuStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("DuoKuStoreHelper.Init");
        // Empty product ids are fine here, since Buy sends only the order id and the price.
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
        MyDebug.Log("DuoKuStoreHelper.Buy " + productId + " " + orderId);

        // 调用SDK进行支付
        string pid = getItemProductId(productId);
        MyDebug.Log("pid: " + pid);
        MyDebug.Log("name: " + getItemName(productId));
        MyDebug.Log("price: " + getItemPrice(productId));

        // The Java method is resolved by name and argument types, so the order of order id then
        // int price must match the Java side.
        AndroidJavaClass android = new AndroidJavaClass("com.lorberen.platform.DuoKuHelper");
        android.CallStatic("dkPay",
            orderId,
            getItemPrice(productId)
        );
    }
    	
    public override void Verify(string productId, string orderId, string data)
    {
        // The incoming data is logged but not forwarded. The request carries the base's SUCCESS
        // marker, and the empty callback ignores the response.
        MyDebug.Log("DuoKuStoreHelper.Verify " + productId + " " + orderId + " " + data);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        // 验证支付动作
        new WebRequest("AppStore", "", delegate(JsonData x) { }, "orderId", orderId, "receipt", SUCCESS, "Type", "DuoKuAndroid");
    }
    
    public override void Query(string productId, string orderId)
    {
        // Replies are handled by the base's OnQuery.
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "DuoKuAndroid");
    }	
}
