/*
 * Handles CW Android purchases. Buy hands the order and its looked-up price to the shared commBuy,
 * while Verify and Query both post to the AppStore endpoint with Type CWAndroid.
 */
using System;

using LitJson;

public class CWStoreHelper: StoreHelper
{
    private static Action<JsonData> bna;
	public override void Buy(string productId, string orderId)
	{
		MyDebug.Log("CWStoreHelper.Buy " + productId + " " + orderId);

		// The product id, name and price are only logged here; commBuy receives just the order id
		// and the price.
		string pid = getItemProductId(productId);
		MyDebug.Log(pid);
		MyDebug.Log(getItemName(productId));
		MyDebug.Log(getItemPrice(productId));

		StoreHelper.commBuy(orderId, getItemPrice(productId));
	}
	
	public override void Verify(string productId, string orderId, string receipt)
	{
		MyDebug.Log("CWStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
		MyPanelBase.CreatePopTip<Tip>(new UnityEngine.Vector3(0.0f, 50.0f, 0.0f)).SetData(
			MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		// Verify ignores the server reply. Query below differs by sending QUERY as the receipt and
		// routing the answer to OnQuery.
		new WebRequest("AppStore", "",
		               (JsonData x) => {},
		               "orderId", orderId,
		               "receipt", receipt,
		               "Type", "CWAndroid");
	}
	
	public override void Query(string productId, string orderId)
	{
		new WebRequest("AppStore", "",
		               OnQuery,
		               "orderId", orderId,
		               "receipt", QUERY,
		               "Type", "CWAndroid");
	}
}
