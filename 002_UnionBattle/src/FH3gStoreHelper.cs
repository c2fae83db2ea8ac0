/*
 * Connects the store base class to an Android recharge SDK. Buy reads the item price, lowers it to
 * 1 in debug builds and passes it with the order id to a Java helper. Verify and Query report
 * orders to the server's AppStore request as "FH3gAndroid".
 */
using System;
using LitJson;
using UnityEngine;

public class FH3gStoreHelper : StoreHelper
{
	
    public override void Init()
    {
        MyDebug.Log("FH3gStoreHelper.Init");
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
        MyDebug.Log("FH3gStoreHelper.Buy");
		
		// The server part is read and logged but not sent to the SDK.
		int serverId = ExtDataUp.curGameServer.part; // 区服 如 S1
		float price = getItemPrice(productId);

		MyDebug.Log("serverId: " + serverId);
		MyDebug.Log("orderId: " + orderId);
		MyDebug.Log("price: " + price);

		// With any debug level above 0, every purchase is charged 1. For example, the 100 item
		// goes out as 1.
		if(MyDebug.CurDebugLevel > 0)
		{ 
			price = 1;
		}
		
		// The price is passed as a float and then the order id. CallStatic matches the Java method
		// by these argument types.
		AndroidJavaClass android = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");
        android.CallStatic("recharge",
           price,
           orderId
        );
    }
	
    public override void Verify(string productId, string orderId, string receipt)
    {
		// Verify ignores the receipt. It posts the base's SUCCESS marker, and the empty callback
		// discards the reply.
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		// 验证支付动作
        new WebRequest("AppStore", "", delegate(JsonData x) { }, "orderId", orderId, "receipt", SUCCESS, "Type", "FH3gAndroid");
    }
	
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "FH3gAndroid");
    }
}
