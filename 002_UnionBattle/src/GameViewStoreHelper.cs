/*
 * Connects the store flow to an Android payment SDK through a Java helper. Init registers seven
 * entries, each with both a price and a yuan bao amount. Buy sends the server part, user id, that
 * amount and the order id to the Java side. Verify and Query post to the AppStore endpoint with
 * this helper's own Type value.
 */
using UnityEngine;
using System;
using LitJson;

public class GameViewStoreHelper : StoreHelper
{
    public GameViewStoreHelper()
    {
    }
    public override void Init()
    {
        MyDebug.Log("GameViewStoreHelper.Init");

        string zhifuName = MLString.ZhifuName;
        // Each amount is 70 times its price: price 2 gives 140, and price 100 gives 7000. The same
        // amount fills the name format.
        addItemInfo(Store.EProduct.P100090, string.Empty, 2, 140, string.Format(zhifuName, 140));
        addItemInfo(Store.EProduct.P100091, string.Empty, 6, 420, string.Format(zhifuName, 420));
        addItemInfo(Store.EProduct.P100092, string.Empty, 10, 700, string.Format(zhifuName, 700));
        addItemInfo(Store.EProduct.P100093, string.Empty, 20, 1400, string.Format(zhifuName, 1400));
        addItemInfo(Store.EProduct.P100094, string.Empty, 40, 2800, string.Format(zhifuName, 2800));
        addItemInfo(Store.EProduct.P100095, string.Empty, 60, 4200, string.Format(zhifuName, 4200));
        addItemInfo(Store.EProduct.P100096, string.Empty, 100, 7000, string.Format(zhifuName, 7000));
    }
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("GameViewStoreHelper.Buy " + productId + " " + orderId);
        string pid = getItemProductId(productId);
        // The Java side gets the yuan bao amount, not the price. curGameServer and UserInfo are
        // both read without a null check, so they must be set.
        string partid = ExtDataUp.curGameServer.part.ToString();
        string userid = GameDataMng.UserInfo.ID.ToString();
        int yuanbao = getItemYuanBao(productId);
        AndroidJavaClass gvHelper = new AndroidJavaClass("com.lorberen.platform.GameViewHelper");
        gvHelper.CallStatic("gvPay", partid, userid, yuanbao, orderId);
    }
    public override void Verify(string productId, string orderId, string receipt)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        // The receipt field carries the SUCCESS constant rather than the receipt argument, and the
        // reply handler is empty.
        new WebRequest("AppStore", string.Empty, x =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", "GameView");
    }
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId,
            "receipt", QUERY,
            "Type", "GameView");
    }
}
