/*
 * Connects the store base class to an Android payment SDK. Init stores a pay code and a price per
 * item. Buy passes them with the order id and the user's notify URL to a Java helper. Verify and
 * Query report orders to the server's AppStore request as "FHLenovoAndroid".
 */
using System;
using LitJson;
using UnityEngine;

public class FHLenovoStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("FHLenovoStoreHelper.Init");
        // The ids "1" to "7" are the pay codes that Buy sends. Prices are a hundred times the
        // Android tables beside this one, for example 1000 for the 100 item instead of 10.
        addItemInfo(Store.EProduct.P100001, "1", 1000, MLString.CHONG_ZHI100_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, "2", 3000, MLString.CHONG_ZHI300_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, "3", 5000, MLString.CHONG_ZHI500_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, "4", 10000, MLString.CHONG_ZHI1000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, "5", 20000, MLString.CHONG_ZHI2000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, "6", 50000, MLString.CHONG_ZHI5000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100007, "7", 100000, MLString.CHONG_ZHI10000_YUAN_BAO);
    }
	
    public override void Buy(string productId, string extraOrderId)
    {
        // 调用SDK进行支付
        int money = getItemPrice(productId);
        string payCode = getItemProductId(productId);

        AndroidJavaClass android = new AndroidJavaClass("com.lorberen.lenovo.LenovoHelper");
        // The notify URL is read from GameDataMng.UserInfo, so it must be set before a purchase.
        android.CallStatic("pay", payCode, money, extraOrderId, GameDataMng.UserInfo.NotifyUrl);
    }
    	
    public override void Verify(string productId, string orderId, string data)
    {
        // The data argument is ignored. The request carries the base's SUCCESS marker, and the
        // empty callback drops the reply.
        ComUICtrl.CreatePopTip(MLString.DENG_DAI_YAN_ZHENG);

        // 验证支付动作
        new WebRequest("AppStore", "", delegate(JsonData x) { }, "orderId", orderId, "receipt", SUCCESS, "Type", "FHLenovoAndroid");
    }
    
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "FHLenovoAndroid");
    }	
}
