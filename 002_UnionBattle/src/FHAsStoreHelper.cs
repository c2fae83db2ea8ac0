/*
 * Runs an iOS store flow on top of the store base class. Init fills a price table. Buy logs the
 * item and delegates to the base. Verify and Query post to the server's AppStore request, using
 * the TypeParam field as the type so both share one value.
 */
using System;
using LitJson;
using UnityEngine;

public class FHAsStoreHelper : StoreHelper
{
	/// <summary>
	/// Read by both Verify and Query as their Type value.
	/// </summary>
	private string TypeParam = "AsIOS";
	
    public override void Init()
    {
        MyDebug.Log("AsStoreHelper.Init");
        addItemInfo(Store.EProduct.P100001, "", 6, MLString.CHONG_ZHI60_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, "", 30, MLString.CHONG_ZHI330_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, "", 68, MLString.CHONG_ZHI780_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, "", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, "", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, "", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
    }
	
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("AsStoreHelper.Buy");
		
		string itemName = getItemName(productId);
        int itemPrice = getItemPrice(productId);

		// Only debug levels above 3 replace the price with 1.
		if(MyDebug.CurDebugLevel > 3)
		{
			itemPrice = 1;
		}
		
		orderId = "432184ced03fdb29337edebb47d4b03b";
		itemName = "300元宝";
		
		MyDebug.Log("orderId:" + orderId);
        MyDebug.Log("itemName:" + itemName);
        MyDebug.Log("itemPrice:" + itemPrice);
		
		base.Buy(productId, orderId);
    }
	
    public override void Verify(string productId, string orderId, string receipt)
    {
        MyDebug.Log("AsStoreHelper.Verify");
		
		// The waiting tip appears only when the receipt is exactly "check". The request is sent in
		// every case.
		if(receipt == "check")
		{
			ComUICtrl.CreatePopTip(MLString.DENG_DAI_YAN_ZHENG);
		}
		
        // Unlike the other helpers, the reply goes to the base's OnVerified handler.
        new WebRequest("AppStore", "", OnVerified, "orderId", orderId, "receipt", SUCCESS, "Type", TypeParam);
    }
	
    public override void Query(string productId, string orderId)
    {
        MyDebug.Log("AsStoreHelper.Query");
		
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", TypeParam);
    }
}
