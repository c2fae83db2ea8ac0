/*
 * Payment helper with seven products that have no store id, only an int price and a localized
 * name. Buy starts payment through a static Java method, and Verify posts the SDK receipt and
 * ignores the reply. Query asks for the order's status, and that reply goes through OnQuery to
 * OnVerified.
 */
using UnityEngine;
using System;
using LitJson;

public class UCStoreHelper : StoreHelper
{
	public override void Init()
	{
        MyDebug.Log("DPayStoreHelper.Init");
	    
		addItemInfo(Store.EProduct.P100001, string.Empty, 10, MLString.CHONG_ZHI100_YUAN_BAO);
		addItemInfo(Store.EProduct.P100002, string.Empty, 30, MLString.CHONG_ZHI300_YUAN_BAO);
		addItemInfo(Store.EProduct.P100003, string.Empty, 50, MLString.CHONG_ZHI500_YUAN_BAO);
		addItemInfo(Store.EProduct.P100004, string.Empty, 100, MLString.CHONG_ZHI1000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100005, string.Empty, 200, MLString.CHONG_ZHI2000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100006, string.Empty, 500, MLString.CHONG_ZHI5000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100007, string.Empty, 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
	}

	static void ucBuy(string customInfo, float amount)
	{
		AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
		helper.CallStatic("ucPay", customInfo, amount);
	}

	public override void Buy(string productId, string orderId)
	{
		MyDebug.Log("UCStoreHelper.Buy " + productId + " " + orderId);

        // pid is empty for every item registered here and is only logged.
        string pid = getItemProductId(productId);
		MyDebug.Log(pid);
		MyDebug.Log(getItemName(productId));
		MyDebug.Log(getItemPrice(productId));

		// customInfo joins the enum name and the order id with '#', e.g. "P100003#" plus the order
		// id, with amount 50 converted to float.
		ucBuy(productId + "#" + orderId, getItemPrice(productId));
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
		MyDebug.Log("UCStoreHelper.Verify " + productId + " " + orderId + " " + receipt);

		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		new WebRequest("AppStore"
		    , string.Empty
            , (data) => { }
		    , "orderId"
		    , orderId
		    , "receipt"
		    , receipt
		    , "Type"
		    , "UcAndroid");
	}

	public override void Query(string productId, string orderId)
	{
		// Sends the QUERY marker in place of a receipt, so the reply is a status answer handled by
		// OnQuery.
		new WebRequest("AppStore"
		               , string.Empty
		               , OnQuery
		               , "orderId"
		               , orderId
		               , "receipt"
		               , StoreHelper.QUERY
		               , "Type"
		               , "UcAndroid"
					   );
	}
}
