/*
 * Payment helper that registers seven top-up products with formatted text and starts payment
 * through a static Java method. It uses the "AppStore" web endpoint both to confirm a payment and
 * to poll its status. Verify only sends the SUCCESS marker and discards the reply. The reward flow
 * runs when a Query reply reaches OnQuery, which calls OnVerified on result 0.
 */
using UnityEngine;
using System;
using LitJson;

/// <summary>
/// qvod专用的支付方式
/// </summary>
class QvodStoreHelper : StoreHelper
{
    public override void Init()
    {
        // 充值描述
        string desc = MLString.ChongZhiDesc2;

        // 购买项目名称 购买价格（RMB元）获得道具（元宝）显示描述（描述充送比例）
        addItemInfo(Store.EProduct.P100001, string.Empty,   10, string.Format(desc, 100, 10), string.Format(desc, 100, 10));
        // These five-argument calls bind to the (price, name, desc) overload, so the same
        // formatted text fills Name and Desc and YuanBao stays 0; e.g. P100003 fills the template
        // with 500 and 60 at price 50.
        addItemInfo(Store.EProduct.P100002, string.Empty,   30, string.Format(desc, 300, 30), string.Format(desc, 300, 30));
        addItemInfo(Store.EProduct.P100003, string.Empty,   50, string.Format(desc, 500, 60), string.Format(desc, 500, 60));
        addItemInfo(Store.EProduct.P100004, string.Empty,  100, string.Format(desc, 1000, 150), string.Format(desc, 1000, 150));
        addItemInfo(Store.EProduct.P100005, string.Empty,  200, string.Format(desc, 2000, 400), string.Format(desc, 2000, 400));
        addItemInfo(Store.EProduct.P100006, string.Empty,  500, string.Format(desc, 5000, 1100), string.Format(desc, 5000, 1100));
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, string.Format(desc, 10000, 2500), string.Format(desc, 10000, 2500));
    }

    public override void Buy(string productId, string orderId)
    {
        string itemName = getItemName(productId);
        int itemPrice = getItemPrice(productId);
        MyDebug.Log("price : " + itemPrice + "name : " + itemName + "orderId : " + orderId + "productId : " + productId);
        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.QvodHelper");
        // The Java side receives the price, the display name, the server order id and the
        // enum-name product id, in that order.
        helper.CallStatic("buy", itemPrice, itemName, orderId,productId);  // 调用sdk支付方法
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        // 通知服务端充值成功
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        new WebRequest("AppStore"
            , string.Empty
            , (data) => { }
            , "orderId"
            , orderId
            , "receipt"
            , StoreHelper.SUCCESS
            , "Type"
            , "KuaiWanAndroid"
            );
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore"
            , string.Empty
            , OnQuery
            , "orderId"
            , orderId
            , "receipt"
            , StoreHelper.QUERY
            , "Type"
            , "KuaiWanAndroid"
            );
    }
}
