/*
 * Registers seven products and pays by serializing an order description to JSON and handing it to
 * a static Java helper's qhPay method. The JSON combines the product's name and price with the
 * user's nickname, ids, access token and notify URI from user info. Verify shows a waiting tip and
 * reports success to the AppStore endpoint; Query asks it about an order.
 */
using System;
using UnityEngine;
using LitJson;

public class QihooStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("QihooStoreHelper.Init");
        addItemInfo(Store.EProduct.P100001, string.Empty, 10, MLString.CHONG_ZHI100_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, MLString.CHONG_ZHI300_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, MLString.CHONG_ZHI500_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, MLString.CHONG_ZHI1000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, MLString.CHONG_ZHI2000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, MLString.CHONG_ZHI5000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
    }

    /// <summary>
    /// LitJson serializes public fields by name, so these field names become the JSON keys passed
    /// to Java.
    /// </summary>
    private class PayInfo
    {
        public string productName;
        public string productId;
        public int fen;
        public string notifyUri;
        public string appUserName;
        public string appUserId;
        public string qihooUserId;
        public string accessToken;
        public string appOrderId;
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("QihooStoreHelper.Buy " + productId + " " + orderId);
        var mappingId = getItemProductId(productId);
        
        // The price is converted to fen by multiplying by 100; e.g. 30 becomes 3000. productId is
        // the store's own id, and every user field comes from GameDataMng.UserInfo, which must be
        // filled in first.
        var payInfo = new PayInfo(){
            productName = getItemName(productId),
            productId = productId,
            fen = getItemPrice(productId) * 100,
            notifyUri = GameDataMng.UserInfo.QihooNotifyUri,
            appUserName = GameDataMng.UserInfo.NickName,
            appUserId = GameDataMng.UserInfo.ID.ToString(),
            qihooUserId = GameDataMng.UserInfo.ApiID,
            accessToken = GameDataMng.UserInfo.AccessToken,
            appOrderId = orderId
        };

        var payInfoJson = JsonMapper.ToJson(payInfo);
        // Only the order id is logged, not the serialized JSON that holds the access token.
        MyDebug.Log("QihooStoreHelper pay info prepared for order " + payInfo.appOrderId);
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
        jc.CallStatic("qhPay", payInfoJson);
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);
        new WebRequest("AppStore", string.Empty, (x) =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", "qhAndroid");
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest ("AppStore", string.Empty, this.OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "qhAndroid");
    }
}
