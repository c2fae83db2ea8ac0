/*
 * Registers seven products with the store base class, starts a purchase through a static Android
 * helper, and then reports the order to the server. Init adds the items and registers this object
 * with Waitting, which can read the pending wait through getWaitTime. Buy sets that wait to 2 and
 * passes the order id and Store.OrderTime to the native buy method. afterSuccess, afterCancel and
 * afterFailed each set it back to 0. Verify and Query both post to the "AppStore" endpoint with
 * Type "AmigoAndroid". They differ in the marker sent under "receipt" and in whether the reply
 * reaches OnQuery.
 */
using System;
using LitJson;
using UnityEngine;

internal class AmigoStoreHelper : StoreHelper, IWaitting
{
	private float wait;

	public override void Init()
	{
		Waitting.instance.AddWaittingObject(this);
		string format = MLString.ChongZhiDesc2; 
		// Each entry formats ChongZhiDesc2 with two numbers and passes the same text twice. For
		// P100001 the price argument is 10.
		this.addItemInfo(Store.EProduct.P100001, string.Empty, 10, string.Format(format, 100, 10), string.Format(format, 100, 10));
		this.addItemInfo(Store.EProduct.P100002, string.Empty, 30, string.Format(format, 300, 30), string.Format(format, 300, 30));
		this.addItemInfo(Store.EProduct.P100003, string.Empty, 50, string.Format(format, 500, 60), string.Format(format, 500, 60));
		this.addItemInfo(Store.EProduct.P100004, string.Empty, 100, string.Format(format, 1000, 150), string.Format(format, 1000, 150));
		this.addItemInfo(Store.EProduct.P100005, string.Empty, 200, string.Format(format, 2000, 400), string.Format(format, 2000, 400));
		this.addItemInfo(Store.EProduct.P100006, string.Empty, 500, string.Format(format, 5000, 1100), string.Format(format, 5000, 1100));
        this.addItemInfo(Store.EProduct.P100007, string.Empty, 1000, string.Format(format, 10000, 2500), string.Format(format, 10000, 2500));
    }

	public override void Buy(string productId, string orderId)
	{
		this.wait = 2f;
		string orderTime = Store.OrderTime;
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.lorberen.platform.AmigoHelper");
		androidJavaClass.CallStatic("buy", new object[]
		{
			orderId,
			orderTime
		});
	}

	public float? getWaitTime()
	{
		return new float?(this.wait);
	}

	public override void afterSuccess(string orderID)
	{
		this.wait = 0f;
	}

	public override void afterCancel(string orderID)
	{
		this.wait = 0f;
	}

	public override void afterFailed(string orderID)
	{
		this.wait = 0f;
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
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
			"AmigoAndroid"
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
			"AmigoAndroid"
		});
	}
}
