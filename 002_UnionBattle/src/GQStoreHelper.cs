/*
 * Store helper for the GQAndroid purchase type. Buy logs product details and passes the order id
 * and item price to StoreHelper.commBuy. Verify shows a waiting tip and sends the receipt in an
 * "AppStore" request. Query sends the QUERY receipt value so that OnQuery handles the reply.
 */
using System;
using UnityEngine;
using LitJson;

public class GQStoreHelper : StoreHelper
{
    static System.Action<JsonData> bnd;

    #region Interface
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("GQStoreHelper.Buy " + productId + " " + orderId);
        string productID = getItemProductId(productId);
        MyDebug.Log(productID);
        MyDebug.Log(getItemName(productId));
        MyDebug.Log(getItemPrice(productId));

        StoreHelper.commBuy(orderId, getItemPrice(productId));
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyDebug.Log("GQStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(00f, 50f, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);
        // The reply goes to an empty delegate, so nothing here reacts to the verification result.
        new WebRequest("AppStore", string.Empty, delegate(JsonData x) { }, "orderId", orderId, "receipt", receipt, "Type", "GQAndroid");
    }
    // 查询历史消费
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "GQAndroid");
    }
    #endregion
}
