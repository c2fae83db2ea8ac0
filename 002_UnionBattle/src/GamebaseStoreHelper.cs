/*
 * Implements IWaitting and verifies a purchase by starting the base passive query instead of
 * sending a receipt. getWaitTime reports the wait field, which every after callback resets to 0.
 * Query posts QUERY to the AppStore endpoint and passes the reply to OnQuery.
 */
using UnityEngine;
using LitJson;
using System;

class GamebaseStoreHelper : StoreHelper, IWaitting
{
    private float wait = 0;

    public GamebaseStoreHelper()
    {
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
    public override void Verify(string productId, string orderId, string data)
    {
        BeginPassiveQuery();
    }
    public override void PassiveQuery()
    {
        new WebRequest("AppStore", "getIToolsInfo", X =>
        {
            
        });
    }
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId,
            "receipt", QUERY,
            "Type", "Gamebase");
    }


}
