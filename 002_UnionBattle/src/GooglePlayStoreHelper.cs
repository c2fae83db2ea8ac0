/*
 * Handles in-app purchases through a Java store helper, verifies them on the server, and recovers
 * orders that were paid but not confirmed. Init picks a product catalog by GameConfig.curConfig.
 * Buy sends the platform product id together with a payload that encodes user, server and order.
 * Verify posts the receipt to the AppStore endpoint and reports through OnVerified.
 * UpdateVerifyMissingOrder feeds the first saved missing order back into Verify with an empty
 * product id; MissingOrderOnVerified handles the reply, and the inWebrequest and verifyState
 * fields keep such requests to one at a time.
 */
using UnityEngine;
using LitJson;
using System;

public class GooglePlayStoreHelper : StoreHelper
{
    public GooglePlayStoreHelper()
    {
    }
    /// <summary>
    /// Set while a missing-order verification is in flight. It is cleared only when that
    /// verification fails, so UpdateVerifyMissingOrder sends no second request meanwhile.
    /// </summary>
    private bool inWebrequest;
    /// <summary>
    /// Static, so every instance shares it. It stays 0 until the missing-order list is found empty,
    /// then becomes 1, after which UpdateVerifyMissingOrder returns at once.
    /// </summary>
    private static int verifyState;
    public override void Init()
    {
        MyDebug.Log("GooglePlayStoreHelper.Init");
        MyDebug.LogError("" + GameConfig.curConfig);
        string zhifuName = MLString.ZhifuName;
        string zhifuNameDesc1 = MLString.ZhifuNameDesc1;
        string zhifuNameDesc2 = MLString.ZhifuNameDesc2;
        // Only the configuration values tested here register items; any other value leaves this
        // helper with no entries. Configs 70 and 110 register identical lists.
        if (GameConfig.curConfig == 100)
        {
            // Each name amount is twice the price plus the third description argument: 2*300+30
            // gives 630. The first two entries have no third argument, so their amount is exactly
            // twice the price.
            addItemInfo(Store.EProduct.P100007, "jhi01", 60, string.Format(zhifuName, 120), string.Format(zhifuNameDesc1, 60, 120));
            addItemInfo(Store.EProduct.P100008, "jhi02", 150, string.Format(zhifuName, 300), string.Format(zhifuNameDesc1, 150, 300));
            addItemInfo(Store.EProduct.P100009, "jhi03", 300, string.Format(zhifuName, 630), string.Format(zhifuNameDesc2, 300, 600, 30));
            addItemInfo(Store.EProduct.P100010, "jhi04", 590, string.Format(zhifuName, 1240), string.Format(zhifuNameDesc2, 590, 1180, 60));
            addItemInfo(Store.EProduct.P100011, "jhi05", 1490, string.Format(zhifuName, 3280), string.Format(zhifuNameDesc2, 1490, 2980, 300));
            addItemInfo(Store.EProduct.P100012, "jhi06", 2990, string.Format(zhifuName, 6580), string.Format(zhifuNameDesc2, 2990, 5980, 600));

            // These strings are kept apart from the integer prices above; GetTrackPrice reads them
            // back in OnVerified.
            AddTrackPrice(Store.EProduct.P100007, "0.99");
            AddTrackPrice(Store.EProduct.P100008, "4.99");
            AddTrackPrice(Store.EProduct.P100009, "9.99");
            AddTrackPrice(Store.EProduct.P100010, "19.99");
            AddTrackPrice(Store.EProduct.P100011, "49.99");
            AddTrackPrice(Store.EProduct.P100012, "99.99");
        }
        else if (GameConfig.curConfig == 26)
        {
            addItemInfo(Store.EProduct.P100007, "edki60", 99, "60 Gold");
            addItemInfo(Store.EProduct.P100008, "edki190", 299, "190 Gold");
            addItemInfo(Store.EProduct.P100009, "edki390", 599, "390 Gold");
            addItemInfo(Store.EProduct.P100010, "edki660", 999, "660 Gold");
            addItemInfo(Store.EProduct.P100011, "edki2000", 2999, "2000 Gold");
        }
        else if (GameConfig.curConfig == 48)
        {
            addItemInfo(Store.EProduct.P100007, "30yanbao", 1200, "30 Gold");
            addItemInfo(Store.EProduct.P100008, "155yanbao", 6000, "150 Gold");
            addItemInfo(Store.EProduct.P100009, "315yanbao", 12000, "300 Gold");
            addItemInfo(Store.EProduct.P100010, "950yanbao", 36000, "900 Gold");
            addItemInfo(Store.EProduct.P100011, "1600yanbao", 60000, "1500 Gold");
            addItemInfo(Store.EProduct.P100012, "3300yanbao", 120000, "3000 Gold");
        }
        else if (GameConfig.curConfig == 70)
        {
            addItemInfo(Store.EProduct.P100007, "tdka60", 99, "60 Gold");
            addItemInfo(Store.EProduct.P100008, "tdka190", 299, "190 Gold");
            addItemInfo(Store.EProduct.P100009, "tdka390", 599, "390 Gold");
            addItemInfo(Store.EProduct.P100010, "tdka660", 999, "660 Gold");
            addItemInfo(Store.EProduct.P100011, "tdka2000", 2999, "2000 Gold");
        }
        else if (GameConfig.curConfig == 110)
        {
            addItemInfo(Store.EProduct.P100007, "tdka60", 99, "60 Gold");
            addItemInfo(Store.EProduct.P100008, "tdka190", 299, "190 Gold");
            addItemInfo(Store.EProduct.P100009, "tdka390", 599, "390 Gold");
            addItemInfo(Store.EProduct.P100010, "tdka660", 999, "660 Gold");
            addItemInfo(Store.EProduct.P100011, "tdka2000", 2999, "2000 Gold");
        }
        else if (GameConfig.curConfig == 114)
        {
            MyDebug.Log("GooglePlayStoreHelper.Init.kAndroidFenveviaTH");
            addItemInfo(Store.EProduct.P100007, "tdki60", 99, "60 Gold");
            addItemInfo(Store.EProduct.P100008, "tdki190", 299, "190 Gold");
            addItemInfo(Store.EProduct.P100009, "tdki390", 599, "390 Gold");
            addItemInfo(Store.EProduct.P100010, "tdki660", 999, "660 Gold");
            addItemInfo(Store.EProduct.P100011, "tdki2000", 2999, "2000 Gold");
        }
        else if (GameConfig.curConfig == 117)
        {
            addItemInfo(Store.EProduct.P100007, "vdki60", 99, "60 Vàng");
            addItemInfo(Store.EProduct.P100008, "vdki190", 299, "190 Vàng");
            addItemInfo(Store.EProduct.P100009, "vdki390", 599, "390 Vàng");
            addItemInfo(Store.EProduct.P100010, "vdki660", 999, "660 Vàng");
            addItemInfo(Store.EProduct.P100011, "vdki2000", 2999, "2000 Vàng");
        }
    }
    public override void Buy(string productId, string orderId)
    {
        string pid = getItemProductId(productId);
        MyDebug.Log("GooglePlayStoreHelper.Buy " + productId + " " + pid + " " + orderId);

        // Built in the order UserIdFlag, user id, ServerFlag, server name, OrderIdFlag, order id,
        // EndFlag.
        string developerPayload = 
            MissingOrder.UserIdFlag + GameDataMng.UserInfo.ID 
            + MissingOrder.ServerFlag + ExtDataUp.curGameServer.Name 
            + MissingOrder.OrderIdFlag +orderId + MissingOrder.EndFlag;

        AndroidJavaClass googlePlayStoreHelper = new AndroidJavaClass("com.lorberen.store.GooglePlayStoreHelper");
        googlePlayStoreHelper.CallStatic("Purchase", pid, developerPayload);
    }
    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("GooglePlayStoreHelper.Verify " + productId + " " + orderId + " " + data);

        // An empty product id marks a missing-order verification from UpdateVerifyMissingOrder.
        // Its order is destroyed whatever the result, and the reply goes to
        // MissingOrderOnVerified.
        if (string.IsNullOrEmpty(productId))
        {
            new WebRequest("AppStore", string.Empty, msg =>
            {
                DestroyOrder(orderId);

                //掉单需加上此方法
                MissingOrderOnVerified(msg);
            }, "orderId", orderId,
                "receipt", data,
                "Type", "FenveviaAndroid_Google");
        }
        else
        {
            // The price is sent divided by 100, so 299 becomes "2.99".
            if (GameConfig.curConfig == 114
                || GameConfig.curConfig == 117
                || GameConfig.curConfig == 26)
            {
                int price = getItemPrice(productId);
                AppsFlyerHelper.TrackEvent("purchase", (price / 100.0f).ToString());
            }

            // The receipt is recorded before the request and destroyed only when the reply's
            // result parses as 0. OnVerified runs for every reply.
            AddOrder(data);

            new WebRequest("AppStore", string.Empty, msg =>
            {
                int res;
                if (int.TryParse((string)msg["result"], out res) && res == 0)
                    DestroyOrder(orderId);
                OnVerified(msg);
            }, "orderId", orderId,
            "receipt", data,
            "Type", "FenveviaAndroid_Google");
        }
    }
    /// <summary>
    /// After the base handling, config 100 logs a successful purchase twice: once with the integer
    /// price and TWD, and once with the AddTrackPrice string and USD. An unparsable result counts
    /// as -1 and logs nothing. The product id comes from Store.ProductID, not from the reply.
    /// </summary>
    protected override void OnVerified(LitJson.JsonData data)
    {
        base.OnVerified(data);
        if (GameConfig.curConfig == 100)
        {
            int result;
            if (!int.TryParse((string)data["result"], out result)) result = -1;

            if (result == 0)
            {
                string productId = Store.ProductID;
                int price = getItemPrice(productId);
                string trackPrice = GetTrackPrice(productId);
                FbPlatform.logPurchase(price, "TWD");
                AppsFlyerHelper.TrackPurchaseEvent("USD", trackPrice);
            }
        }
    }

    /// <summary>
    /// Only the first missing order is examined. If it matches the current user id and server name,
    /// it is verified again with an empty product id and inWebrequest is set. Otherwise nothing is
    /// sent on this call.
    /// </summary>
    public override void UpdateVerifyMissingOrder()
    {
        if (verifyState == 1)
            return;
       if (inWebrequest)
           return;
        if (GameDataMng.UserInfo.MissingOrderList.Count > 0)
        {
            MissingOrder first = GameDataMng.UserInfo.MissingOrderList[0];
            if(first.UserId == GameDataMng.UserInfo.ID && first.Server.Equals(ExtDataUp.curGameServer.Name))
            {
                Store.storeHelper.Verify(string.Empty, first.OrderId, first.ExtraData);
                inWebrequest = true;
            }
        }
        else
            verifyState = 1;
        
    }

    /// <summary>
    /// A non-zero or unparsable result clears inWebrequest, so the next UpdateVerifyMissingOrder
    /// tries again. A result of 0 leaves the flag set and shows a dialog whose callback runs
    /// OnVerified with the same reply.
    /// </summary>
    public override void MissingOrderOnVerified(LitJson.JsonData data)
    {
        int result = -1;
        int code = 0;
        if (!int.TryParse((string)data["result"], out result)) result = -1;
        if(result != 0)
        {
            inWebrequest = false;
            return;
        }
        
        ComUICtrl.CreateDialogTip(PagesRoot.instance.gameObject, MLString.LouDanTip, null, () => OnVerified(data), string.Empty);
    }
}
