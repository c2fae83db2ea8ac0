using System;
using UnityEngine;
using LitJson;

// Goods Codes:
// 55원보    1000009203
// 150원보   1000009202
// 300원보   1000009201
// 900원보   1000009200
// 1500원보  1000009199
// 3000원보  1000009198

public class NaverStoreHelper : StoreHelper
{
    public override void Init()
    {
        addItemInfo(Store.EProduct.P200001, "55yanbao", 2200, "55원보");
        addItemInfo(Store.EProduct.P200002, "155yanbao", 6000, "150원보");
        addItemInfo(Store.EProduct.P200003, "315yanbao", 12000, "300원보");
        addItemInfo(Store.EProduct.P200004, "950yanbao", 36000, "900원보");
        addItemInfo(Store.EProduct.P200005, "1600yanbao", 60000, "1500원보");
        addItemInfo(Store.EProduct.P200006, "3300yanbao", 120000, "3000원보");
    }

    public override void Buy(string productId, string orderId)
    {
        MyDebug.LogError("productId: " + productId);

        var mappingId = getItemProductId(productId);
        var price = getItemPrice(productId);
        var productCode = getProductCode(productId);

#if UNITY_ANDROID
        MyDebug.Log("NaverStoreHelper.Buy " + productId + " " + mappingId + " " + orderId + " " + productCode);
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.NaverStoreHelper");
        jc.CallStatic("buy", productCode, price, orderId);
#endif
    }

    public override void Verify(string productId, string orderId, string data)
    {
#if UNITY_ANDROID
        MyDebug.Log("NaverStoreHelper.Verify " + productId + " " + orderId + " " + data);
        JsonData obj = JsonMapper.ToObject(data);
        string nonce = string.Empty;
        string paymentSeq = string.Empty;
        try
        {
            nonce = (string)obj["nonce"];
            paymentSeq = (string)obj["receipt"]["paymentSeq"];

            MyDebug.LogError("nonce: " + nonce);
            MyDebug.LogError("paymentSeq: " + paymentSeq);
        }
        catch (System.Collections.Generic.KeyNotFoundException)
        {
            MyDebug.LogError("parameters parsed error");
        }

        new WebRequest("AppStore", string.Empty, this.OnVerified, "orderId", orderId, "receipt", nonce + '-' + paymentSeq, "Type", "NaverAndroid");
#endif
    }

    string getProductCode(string productId)
    {
        string productCode = string.Empty;
        if (productId == "P200001")
        {
            productCode = "1000009203";
        }

        if (productId == "P200002")
        {
            productCode = "1000009202";
        }

        if (productId == "P200003")
        {
            productCode = "1000009201";
        }

        if (productId == "P200004")
        {
            productCode = "1000009200";
        }

        if (productId == "P200005")
        {
            productCode = "1000009199";
        }

        if (productId == "P200006")
        {
            productCode = "1000009198";
        }

        return productCode;
    }
}
