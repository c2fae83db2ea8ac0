/*
 * Runs in-app purchases through a replaceable static buy delegate and the game server. Init
 * registers each product with its store ID, price and display name, and Buy looks these up and
 * hands them to WP8_Store_Buy. Verify shows a waiting tip and starts the base class's passive
 * query. Query asks the server about a single order.
 */
using System;
using LitJson;
using UnityEngine;


public class OpenXliveStoreHelper : StoreHelper
{
    public delegate int _WP8_Store_Buy(string productId, string orderId, string productName, float price);

    /// <summary>
    /// The default delegate does nothing and returns 0; because it is a public static field, other
    /// code can assign the real purchase call.
    /// </summary>
    public static _WP8_Store_Buy WP8_Store_Buy = (string productId, string orderId, string productName, float price) =>
    {
        return 0;
    };

    public override void Init()
    {
        MyDebug.Log("OpenXliveStoreHelper.Init");

        addItemInfo(Store.EProduct.P100001, "Y10001390", 10, MLString.CHONG_ZHI100_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, "Y10001391", 30, MLString.CHONG_ZHI300_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, "Y10001392", 50, MLString.CHONG_ZHI500_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, "Y10001393", 100, MLString.CHONG_ZHI1000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, "Y10001394", 200, MLString.CHONG_ZHI2000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, "Y10001395", 500, MLString.CHONG_ZHI5000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100007, "Y10001396", 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
    }

    public override void Buy(string productId, string orderId)
    {
        string sid = getItemProductId(productId);
        MyDebug.Log("OpenXliveStoreHelper.Buy " + productId + " " + orderId + " " + sid);
        WP8_Store_Buy(sid, orderId, getItemName(productId), getItemPrice(productId));
    }

    public override void PassiveQuery()
    {
        // The pending-order reply is received, but its callback ignores it.
        new WebRequest(WebRequest.Method.AppStore, "getPendingOrder",
            delegate(JsonData x)
            {
                return;
            });
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);
        BeginPassiveQuery();
    }

    public override void Query(string productId, string orderId)
    {
        // receipt carries the QUERY value, Type marks the request as coming from this store
        // helper, and OnQuery handles the reply.
        new WebRequest(
            WebRequest.Method.AppStore,
            string.Empty,
            OnQuery,
                        new string[] {   "orderId", orderId,
                                        "receipt", QUERY,
                                         "Type", "OpenXlive"});
    }
}
