/*
 * Base for store helpers whose subclasses supply only a Type tag. Verify shows a waiting tip and
 * reports success, and PassiveQuery calls the getIToolsInfo action with no parameters. Query asks
 * about an order.
 */
using System;
using UnityEngine;
abstract class PassiveStoreHelper : StoreHelper
{
    /// <summary>
    /// Each subclass returns the Type value sent with its requests.
    /// </summary>
    protected abstract string TypeParam
    {
        get;
    }
    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("Passive verify");
        ComUICtrl.CreatePopTip(MLString.DENG_DAI_YAN_ZHENG);
        new WebRequest("AppStore", string.Empty, (x) =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", TypeParam);
    }

    public override void PassiveQuery()
    {
        new WebRequest ("AppStore", "getIToolsInfo", (x) => {}, 
                        new string[0]);
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest ("AppStore", string.Empty, this.OnQuery, "orderId", orderId, "receipt", QUERY, "Type", TypeParam);
    }
}
