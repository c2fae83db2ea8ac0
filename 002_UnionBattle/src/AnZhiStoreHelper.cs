/*
 * Registers seven products whose names come from fixed MLString entries, and starts payment
 * through a static Android helper. Buy looks up the product's price and name by id and passes
 * three values to the native azPay method: the order id, the price cast to float and the name.
 * Verify shows a waiting tip and posts the order with the SUCCESS marker. Query posts it with the
 * QUERY marker and routes the reply to OnQuery. Both use the "AppStore" endpoint with Type
 * "AnZhiAndroid".
 */
using System;
using LitJson;
using UnityEngine;

public class AnZhiStoreHelper : StoreHelper
{

	public override void Init()
	{
        MyDebug.Log("AnZhiStoreHelper.Init");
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
        MyDebug.Log("AnZhiStoreHelper.Buy " + productId + " " + orderId);
        string pid = getItemProductId(productId);
        MyDebug.Log("pid: " + pid);
        MyDebug.Log("name: " + getItemName(productId));
        MyDebug.Log("price: " + getItemPrice(productId));

        AndroidJavaClass cls = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
        // The int price is sent as a float, so a price of 10 goes over as 10.0.
        cls.CallStatic("azPay", orderId, (float)getItemPrice(productId), getItemName(productId));
	}

    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("AnZhiStoreHelper.Verify " + productId + " " + orderId + " " + data);
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);
		new WebRequest("AppStore", string.Empty, delegate(JsonData x)
		{
		}, new string[]
		{
			"orderId",
			orderId,
			"receipt",
			SUCCESS,
			"Type",
			"AnZhiAndroid"
		});
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, new Action<JsonData>(this.OnQuery), new string[]
		{
			"orderId",
			orderId,
			"receipt",
			QUERY,
			"Type",
			"AnZhiAndroid"
		});
    }
}
