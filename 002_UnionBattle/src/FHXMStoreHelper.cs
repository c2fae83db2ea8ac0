/*
 * Connects the store flow to an Android payment SDK reached through a Java helper class. Init
 * registers seven fixed-price entries. Buy reads the chosen entry's price and name and sends them,
 * with the player's account details, to the Java buy method. Verify and Query post to the AppStore
 * endpoint with this helper's own Type value. Buy depends on Init having run first, because
 * getItemPrice and getItemName read the entries added there.
 */
using UnityEngine;
using LitJson;
using System;

class FHXMStoreHelper : StoreHelper
{
    public FHXMStoreHelper()
    {
    }
    public override  void Init()
    {
        MyDebug.Log("FHXMStoreHelper.Init");
        // Buy reads each entry's price and name back by product id; the platform product id is
        // left empty for every entry.
        addItemInfo(Store.EProduct.P100001, string.Empty, 10, MLString.CHONG_ZHI100_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, MLString.CHONG_ZHI300_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, MLString.CHONG_ZHI500_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, MLString.CHONG_ZHI1000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, MLString.CHONG_ZHI2000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, MLString.CHONG_ZHI5000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
    }
    public override  void Buy(string productId, string orderId)
    {
        MyDebug.Log("FHXMStoreHelper.Buy");

        int price = getItemPrice(productId);
        string name = getItemName(productId);

        MyDebug.Log("orderId: " + orderId);
        MyDebug.Log("price: " + price);

        string total = string.Empty;
        string level = string.Empty;
        string vip = string.Empty;
        string rank = "无";
        string addrd = string.Empty;
        string id = string.Empty;
        string server = string.Empty;
        // Without user info, every player field stays an empty string, so the Java call still gets
        // all ten arguments. rank is always the fixed literal set above, and curGameServer is read
        // only inside this branch.
        if (GameDataMng.UserInfo != null)
        {
            total = GameDataMng.UserInfo.YuanBao.ToString();
            vip = GameDataMng.UserInfo.Vip.ToString();
            level = GameDataMng.UserInfo.Level.ToString();
            addrd = GameDataMng.UserInfo.NickName;
            id = GameDataMng.UserInfo.ID.ToString();
            server = ExtDataUp.curGameServer.Name;
        }

        AndroidJavaClass helper = new AndroidJavaClass("com.lorberen.platform.FHXMHelper");
        helper.CallStatic("buy", price, orderId, name, total, vip, level, rank, addrd, id,server);
    }
    public override  void Verify(string productId, string orderId, string receipt)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        // The receipt field carries the SUCCESS constant rather than the receipt argument, and the
        // reply handler is empty.
        new WebRequest("AppStore", string.Empty, x =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", "FHXMAndroid");
    }
    public override  void Query(string productId, string orderId)
    {
        // Uses the same endpoint and Type as Verify, but puts QUERY in the receipt field and hands
        // the reply to the base class's OnQuery.
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId, 
            "receipt", QUERY,
            "Type", "FHXMAndroid");
    }
}
