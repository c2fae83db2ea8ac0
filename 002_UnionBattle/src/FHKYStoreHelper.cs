/*
 * Runs an iOS store flow with the same item table as FHJBStoreHelper, built from a shared id
 * prefix and formatted descriptions. Buy only logs the request and reads the price and name.
 * Verify starts the base's passive query. PassiveQuery and Query send server requests.
 */
using System;
using LitJson;
using UnityEngine;

class FHKYStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("FHKYStoreHelper.Init");
        string bundleIdPrefix = "com.lorberen.zsmj.";
        string payDescFormatter = MLString.ChongZhiDesc2;

        // Descriptions come from formatting ChongZhiDesc2 with two numbers per item, for example
        // 680 and 100 for P100003.
        addItemInfo(Store.EProduct.P100001, bundleIdPrefix + "yb60", 6, string.Format(payDescFormatter, 60, 6));
        addItemInfo(Store.EProduct.P100002, bundleIdPrefix + "yb300", 30, string.Format(payDescFormatter, 300, 30));
        addItemInfo(Store.EProduct.P100003, bundleIdPrefix + "yb680", 68, string.Format(payDescFormatter, 680, 100));
        addItemInfo(Store.EProduct.P100004, bundleIdPrefix + "yb1980", 198, string.Format(payDescFormatter, 1980, 390));
        addItemInfo(Store.EProduct.P100005, bundleIdPrefix + "yb3280", 328, string.Format(payDescFormatter, 3280, 720));
        addItemInfo(Store.EProduct.P100006, bundleIdPrefix + "yb6480", 648, string.Format(payDescFormatter, 6480, 1620));
    }
    
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("FHKYStoreHelper.Buy " + productId + " " + orderId);
        // The int price is widened to float before being turned into a string.
        float price = getItemPrice(productId);
        string priceStr = price.ToString();
        string itemName = getItemName(productId);

    }
    
    public override void PassiveQuery()
    {
        // The passive query uses the action "getIToolsInfo", and the empty callback ignores its
        // reply.
        new WebRequest("AppStore", "getIToolsInfo", delegate(JsonData x) { });
    }
    
    public override void Verify(string productId, string orderId, string data)
    {
        // Verification does not send the receipt. It only begins the base's passive-query cycle.
        BeginPassiveQuery();
    }
    
    public override void Query(string productId, string orderId)
    {
        // Query replies go to the base's OnQuery under the type "FHKYIOS".
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "FHKYIOS");
    }
}
