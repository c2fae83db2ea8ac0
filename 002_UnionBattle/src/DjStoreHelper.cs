/*
 * Connects the store base class to an Android payment SDK. Init fills the item table, and Buy
 * reads the price and name back to start the payment through a Java helper. Verify and Query then
 * report the order to the server's AppStore request under the type "DjAndroid".
 */
using System;
using LitJson;
using UnityEngine;

public class DjStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("DjStoreHelper.Init");
        // Ids stay empty because Buy sends the item name and price, not a product id.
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
        MyDebug.Log("DjStoreHelper.Buy " + productId + " " + orderId);
		
		// 调用SDK进行支付
        string pid = getItemProductId(productId);
        MyDebug.Log(pid);
        MyDebug.Log(getItemName(productId));
        MyDebug.Log(getItemPrice(productId));
		
		// CallStatic picks the Java method by the types of its arguments. The float cast and the
		// order price, name, order id therefore have to match the Java method's signature.
		AndroidJavaClass android = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");
        android.CallStatic("djPay",
			(float) getItemPrice(productId),
			getItemName(productId),
			orderId
		);
    }
    	
    public override void Verify(string productId, string orderId, string receipt)
    {
		// The receipt argument goes unused. The server gets the base's SUCCESS marker, and the
		// empty callback drops the reply.
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		// 验证支付动作
        new WebRequest("AppStore", "", delegate(JsonData x) { }, "orderId", orderId, "receipt", SUCCESS, "Type", "DjAndroid");
    }
    
    public override void Query(string productId, string orderId)
    {
        // The query reply is routed to the base's OnQuery.
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "DjAndroid");
    }	
}
