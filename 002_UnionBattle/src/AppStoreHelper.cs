/*
 * Registers six products with full store product ids, and handles the wait and the verification
 * around a store purchase. Init builds each id from a shared prefix plus a suffix, sets its price
 * and text, and then registers this object with Waitting. Buy calls no native code here: it only
 * sets the wait that getWaitTime reports, and the three after-callbacks reset it to 0. Verify
 * posts the order id and the receipt to the "AppStore" endpoint and hands the reply to OnVerified.
 */
using System;
using UnityEngine;

public class AppStoreHelper : StoreHelper, IWaitting
{
	private float wait;

	public override void Init()
	{
        MyDebug.Log("AppStoreHelper.Init");
        string prefix = "com.lorberen.zsmj.";
        this.addItemInfo(Store.EProduct.P100001, prefix + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);
        this.addItemInfo(Store.EProduct.P100002, prefix + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);
        this.addItemInfo(Store.EProduct.P100003, prefix + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);
        this.addItemInfo(Store.EProduct.P100004, prefix + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
        this.addItemInfo(Store.EProduct.P100005, prefix + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
        this.addItemInfo(Store.EProduct.P100006, prefix + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
		Waitting.instance.AddWaittingObject(this);
	}

	public override void Buy(string productId, string orderId)
	{
        MyDebug.Log("AppStoreHelper.Buy " + productId + " " + orderId);
        this.wait = 1f;
	}

    public void adBrixAnalyzing(string pid)
    {
        MyDebug.Log("adbrix analyzing !! pid = " + pid);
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
        MyDebug.Log("AppStoreHelper.Verify " + productId + " " + orderId + " " + receipt);

        
        //APPSFLYER统计充值金钱数
        if (GameConfig.curConfig == 25)
        {
            MyDebug.Log("purchaseVerify111");

            int price = getItemPrice(productId);
            // The price is divided by 100 before tracking, so a price of 6 is sent as "0.06".
            MyDebug.Log("purchaseVerify222+++++++ " + (price / 100f).ToString());
            AppsFlyerHelper.TrackEvent("purchase", (price / 100f).ToString());
        }


		new WebRequest("AppStore", string.Empty, new Action<LitJson.JsonData>(this.OnVerified), new string[]
		{
			"order_id",
			orderId,
			"receipt",
			receipt
		});
		
	}
}
