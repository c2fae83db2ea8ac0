/*
 * Runs an iOS store flow in which confirmation is polled, not verified directly. Init fills the
 * table with ids and formatted descriptions. Buy logs and delegates to the base. Verify starts the
 * base's passive query, and PassiveQuery asks the server for pending orders.
 */
using System;
using LitJson;
using UnityEngine;

public class FHJBStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("FHJBStoreHelper.Init");
        string bundleIdPrefix = "com.lorberen.zsmj.";
        string payDescFormatter = MLString.ChongZhiDesc2;

        // Each id is the shared prefix plus a suffix such as yb60. ChongZhiDesc2 is filled with
        // two numbers, for example 60 and 6 for P100001.
        addItemInfo(Store.EProduct.P100001, bundleIdPrefix + "yb60", 6, string.Format(payDescFormatter, 60, 6));
        addItemInfo(Store.EProduct.P100002, bundleIdPrefix + "yb300", 30, string.Format(payDescFormatter, 300, 30));
        addItemInfo(Store.EProduct.P100003, bundleIdPrefix + "yb680", 68, string.Format(payDescFormatter, 680, 100));
        addItemInfo(Store.EProduct.P100004, bundleIdPrefix + "yb1980", 198, string.Format(payDescFormatter, 1980, 390));
        addItemInfo(Store.EProduct.P100005, bundleIdPrefix + "yb3280", 328, string.Format(payDescFormatter, 3280, 720)); 
        addItemInfo(Store.EProduct.P100006, bundleIdPrefix + "yb6480", 648, string.Format(payDescFormatter, 6480, 1620));
    }
    
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("FHJBStoreHelper.Buy " + productId + " " + orderId);
        base.Buy(productId, orderId);
    }
    
    public override void PassiveQuery()
    {
        // Requests the "getPendingOrder" action with no extra fields, and the empty callback
        // ignores the reply.
        new WebRequest("AppStore", "getPendingOrder", delegate(JsonData x) { });
    }
    
    public override void Verify(string productId, string orderId, string data)
    {
        // The receipt data is not used. Verification here only starts the base's passive-query
        // cycle.
        BeginPassiveQuery();
    }
    
    public override void Query(string productId, string orderId)
    {
        // Replies are routed to the base's OnQuery, tagged "FHJBIOS".
        new WebRequest("AppStore", "", OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "FHJBIOS");
    }
}
