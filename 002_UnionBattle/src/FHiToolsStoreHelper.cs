/*
 * Completes the purchase step on the client at once and gets confirmation from a passive server
 * query. Init registers six entries whose product ids share one prefix, and it adds the helper to
 * Waitting, which can read getWaitTime. Buy sets the wait value to 1, and each after callback sets
 * it back to 0. Verify sends no receipt; it only starts the base class's passive query.
 */
using UnityEngine;
using LitJson;
using System;

class FHiToolsStoreHelper : StoreHelper, IWaitting
{
    private float wait = 0;
    public FHiToolsStoreHelper()
    {
    }
    public override void Init()
    {
        MyDebug.Log("FHiToolsStoreHelper.Init");
        string prefix = "com.lorberen.zsmj.";
        addItemInfo(Store.EProduct.P100001, prefix + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, prefix + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, prefix + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, prefix + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, prefix + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, prefix + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
        Waitting.instance.AddWaittingObject(this);
    }
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("FHiToolsStoreHelper.Buy " + productId + " " +orderId);
        wait = 1;

        
        // A GameObject named Store must exist in the scene: Find returns null otherwise, and
        // SendMessage then throws. OnSucceed is sent with an empty string, and no payment SDK is
        // called.
        GameObject go = GameObject.Find("Store");
        go.SendMessage("OnSucceed", (string.Empty ));
    }
    public float? getWaitTime()
    {
        return wait;
    }
    public override void afterSuccess(string orderID)
    {
        wait = 0;
    }
    public override void afterCancel(string orderID)
    {
        wait = 0;
    }
    public override void afterFailed(string orderID)
    {
        wait = 0;
    }
    public override void PassiveQuery()
    {
        new WebRequest("AppStore", "getIToolsInfo", X =>
            {
                
            });
    }
    public override void Verify(string productId, string orderId, string data)
    {
        BeginPassiveQuery();
    }
    public override void Query(string productId, string orderId)
    {
        // The receipt field holds QUERY rather than a receipt, and OnQuery handles the reply.
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId,
            "receipt", QUERY,
            "Type", "FHiTools");
    }
}
