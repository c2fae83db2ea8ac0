/*
 * Connects the store base class to an Android payment SDK. Buy passes the server part, the order
 * id, the item name and the price to a Java helper. Verify forwards the receipt it was given to
 * the server with OnVerified as the handler. Query asks for order status with OnQuery.
 */
using System;
using LitJson;
using UnityEngine;

public class FHStoreAndroidHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("FHStoreHelper.Init");
		// Product ids stay empty because Buy sends the name and price instead.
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
        MyDebug.Log("FHStoreAndroidHelp.Buy " + productId + " " + orderId);
		
		// 调用SDK进行支付
        string pid = getItemProductId(productId);
        MyDebug.Log("pid: " + pid);
        MyDebug.Log("name: " + getItemName(productId));
        MyDebug.Log("price: " + getItemPrice(productId));
        MyDebug.Log("ServerID: " + ExtDataUp.curGameServer.part);
		
		AndroidJavaClass android = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
        // Arguments go in the order server part, order id, name, price. CallStatic matches the
        // Java method by these types.
        android.CallStatic("IfengPay",
			ExtDataUp.curGameServer.part,
			orderId,
			getItemName(productId),
			getItemPrice(productId)
		);
    }
    
    public override void Verify(string productId, string orderId, string receipt)
    {
        MyDebug.Log("IfengStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
        // Unlike the other Android helpers, the real receipt is forwarded instead of the SUCCESS
        // marker.
        new WebRequest("AppStore", "", OnVerified, "orderId", orderId, "receipt", receipt, "Type", "FHAndroid");
    }
    
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "FHAndroid");
    }
}
