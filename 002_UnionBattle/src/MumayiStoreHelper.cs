/*
 * Registers seven products whose name and description are the same formatted string. It pays
 * through a static Java helper that receives every argument as a string. Verify shows a waiting
 * tip and reports success to the AppStore endpoint, and Query asks that endpoint about an order.
 */
using System;
using LitJson;

class MumayiStoreHelper : StoreHelper
{
    public override void Init()
    {
        var format = MLString.ChongZhiDesc2;
        // Name and description are built from the same two numbers; e.g. P100003 is priced 50 and
        // formats 500 and 60.
        addItemInfo(Store.EProduct.P100001, "", 10, string.Format(format, 100, 10), string.Format(format, 100, 10));
        addItemInfo(Store.EProduct.P100002, "", 30, string.Format(format, 300, 30), string.Format(format, 300, 30));
        addItemInfo(Store.EProduct.P100003, "", 50, string.Format(format, 500, 60), string.Format(format, 500, 60));
        addItemInfo(Store.EProduct.P100004, "", 100, string.Format(format, 1000, 150), string.Format(format, 1000, 150));
        addItemInfo(Store.EProduct.P100005, "", 200, string.Format(format, 2000, 400), string.Format(format, 2000, 400));
        addItemInfo(Store.EProduct.P100006, "", 500, string.Format(format, 5000, 1100), string.Format(format, 5000, 1100));
        addItemInfo(Store.EProduct.P100007, "", 1000, string.Format(format, 10000, 2500), string.Format(format, 10000, 2500));
    }

    public override void Buy(string productId, string orderId)
    {
        var desc = getItemName(productId);
        var price = getItemPrice(productId);
        MyDebug.Log("price : "+price+"name : "+desc+"orderId : "+orderId+"productId : "+productId);
        UnityEngine.AndroidJavaClass jc = new UnityEngine.AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        // Server part and price are converted with ToString, so Java receives five strings in
        // order: server part, nickname, item name, price and order id.
        jc.CallStatic("pay",
                      ExtDataUp.curGameServer.part.ToString(),
                      GameDataMng.UserInfo.NickName,
                      desc,
                      price.ToString(),
                      orderId);

    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        ComUICtrl.CreatePopTip(MLString.DENG_DAI_YAN_ZHENG);
        // The receipt field carries the SUCCESS value rather than the receipt argument; the
        // response callback is empty.
        new WebRequest("AppStore", string.Empty, (x) =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", "MumayiAndroid");
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest ("AppStore", string.Empty, this.OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "MumayiAndroid");
    }
}
