/*
 * Connects the store flow to an Android payment SDK through a Java helper. Init registers seven
 * entries. Buy formats the chosen price as a two-decimal string and passes it with the order id
 * and name. Verify and Query post to the AppStore endpoint with this helper's own Type value.
 */
using System;
using UnityEngine;
using LitJson;

class HuaweiStoreHelper : StoreHelper
{
    public HuaweiStoreHelper()
    {
    }
    public override void Init()
    {
        string chongZhiDesc2 = MLString.ChongZhiDesc2;

        // Name and description come from the same format and arguments, so they are identical. The
        // second argument rises from 10 to 2500 as the first goes from 100 to 10000.
        addItemInfo(Store.EProduct.P100001, string.Empty, 10, string.Format(chongZhiDesc2, 100, 10),string.Format(chongZhiDesc2, 100, 10));
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, string.Format(chongZhiDesc2, 300, 30), string.Format(chongZhiDesc2, 300, 30));
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, string.Format(chongZhiDesc2, 500, 60), string.Format(chongZhiDesc2, 500, 60));
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, string.Format(chongZhiDesc2, 1000, 150), string.Format(chongZhiDesc2, 1000, 150));
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, string.Format(chongZhiDesc2, 2000, 400), string.Format(chongZhiDesc2, 2000, 400));
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, string.Format(chongZhiDesc2, 5000, 1100), string.Format(chongZhiDesc2, 5000, 1100));
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, string.Format(chongZhiDesc2, 10000, 2500), string.Format(chongZhiDesc2, 10000, 2500));
    }
    public override void Buy(string productId, string orderId)
    {
        string name = getItemName(productId);
        float price = getItemPrice(productId);

        // The int price becomes a float and is formatted with "0.00", so 10 becomes "10.00"; the
        // decimal separator follows the current culture.
        string priceStr = price.ToString("0.00");
        MyDebug.Log("price string : " + priceStr);
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
        helper.CallStatic("pay", orderId, priceStr, name);
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        // The receipt field carries the SUCCESS constant, and the reply handler is empty.
        new WebRequest("AppStore", string.Empty, x =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", "HuaweiAndroid");
    }
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId,
            "receipt", QUERY,
            "Type", "HuaweiAndroid");
    }
}
