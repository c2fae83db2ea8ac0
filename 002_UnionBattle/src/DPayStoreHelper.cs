/*
 * Connects the store base class to an Android payment SDK. Init fills the item table. Buy looks up
 * the item's price and passes it with the order id to a Java helper class. Verify and Query send
 * the order to the server's AppStore request, tagged "MDAndroid". Buy depends on Init having run,
 * because its lookups read the table Init fills.
 */
using System;
using LitJson;
using UnityEngine;

public class DPayStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("DPayStoreHelper.Init");
        // Product ids are left empty because Buy only sends the price, which is the third argument
        // here, so P100001 is charged as 10.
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
        MyDebug.Log("DPayStoreHelper.Buy " + productId + " " + orderId);

        // 调用SDK进行支付
        string pid = getItemProductId(productId);
        MyDebug.Log("pid: " + pid);
        MyDebug.Log("price: " + getItemPrice(productId));

        // The using block disposes the Java class proxy as soon as the static call returns.
        using (AndroidJavaClass android = new AndroidJavaClass("com.lorberen.dpay.DPayHelper"))
        {
            android.CallStatic("dpPay",
                orderId,
                getItemPrice(productId)
            );
        }
    }
    	
    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("DPayStoreHelper.Verify " + productId + " " + orderId + " " + data);
        // The data argument is only logged. The server is sent the base's SUCCESS marker instead,
        // and the empty callback ignores its reply.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        // 验证支付动作
        new WebRequest("AppStore", "", delegate(JsonData x) { }, "orderId", orderId, "receipt", SUCCESS, "Type", "MDAndroid");
    }
    
    public override void Query(string productId, string orderId)
    {
        // Unlike Verify, the server's reply here goes to the base's OnQuery handler.
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "MDAndroid");
    }	
}
