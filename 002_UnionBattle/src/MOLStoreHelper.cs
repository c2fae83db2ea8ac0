/*
 * Sells a fixed catalog of thirteen products. On purchase it opens an in-game dialog that lets the
 * player choose between two Android payment paths. Init registers each product's price and
 * formatted name. Buy looks these up by product id and passes the order id, price and name to
 * CreateDialog. The two option buttons close the dialog and hand the order to a static Java helper
 * method: one passes only the order id, the other passes order id, price and name. Verify and
 * Query report to the server's AppStore endpoint with a fixed Type tag.
 */
using System;
using LitJson;
using UnityEngine;

public class MOLStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("MOLStoreHelper.Init");
        // The format string gets one number per product; e.g. P100073 is priced 10 and named with
        // 200 filled into this format.
        var zhifu = MLString.ZhifuName;
        addItemInfo(Store.EProduct.P100070, "", 3, string.Format(zhifu, 60));
        addItemInfo(Store.EProduct.P100071, "", 5, string.Format(zhifu, 100));
        addItemInfo(Store.EProduct.P100072, "", 7, string.Format(zhifu, 140));
        addItemInfo(Store.EProduct.P100073, "", 10, string.Format(zhifu, 200));
        addItemInfo(Store.EProduct.P100074, "", 20, string.Format(zhifu, 400));
        addItemInfo(Store.EProduct.P100075, "", 30, string.Format(zhifu, 630));
        addItemInfo(Store.EProduct.P100076, "", 40, string.Format(zhifu, 840));
        addItemInfo(Store.EProduct.P100077, "", 50, string.Format(zhifu, 1000));
        addItemInfo(Store.EProduct.P100078, "", 100, string.Format(zhifu, 2100));
        addItemInfo(Store.EProduct.P100079, "", 200, string.Format(zhifu, 4200));
        addItemInfo(Store.EProduct.P100080, "", 250, string.Format(zhifu, 5500));
        addItemInfo(Store.EProduct.P100081, "", 300, string.Format(zhifu, 6600));
        addItemInfo(Store.EProduct.P100082, "", 500, string.Format(zhifu, 11100));
    }
    
    public override void Buy(string productId, string orderId)
    {
        // The mapped id is only written to the log; the dialog needs just the price and name,
        // which are looked up by the same product id.
        var mappingId = getItemProductId(productId);
        var price = getItemPrice(productId);
        var desc = getItemName(productId);
        MyDebug.Log(string.Format("MOLStoreHelper.Buy {0} {1} {2} {3} {4}", productId, mappingId, orderId, price, desc));
        // The returned dialog object is not kept; the dialog removes itself when any of its
        // buttons is pressed.
        CreateDialog(orderId, price, desc);
    }
    
    /// <summary>
    /// Calls the Java helper's wallet method with order id, price and item name in that order; a
    /// new AndroidJavaClass handle is made on each call.
    /// </summary>
    private static void walletPay(string orderId, int price, string itemName)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.store.MOLHelper");
        jc.CallStatic("molWalletPay", orderId, price, itemName);
    }
    
    /// <summary>
    /// Unlike the wallet path, only the order id is passed to Java here.
    /// </summary>
    private static void pinPay(string orderId)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.store.MOLHelper");
        jc.CallStatic("molPinPay", orderId);
    }
    
    /// <summary>
    /// Builds a modal dialog as a child of the pages root. It holds a backdrop button, a box image,
    /// a hint text, two payment rows each with an icon and a button, and a close button. All parts
    /// hang under one GameObject, so destroying it removes the whole dialog. Depths step down from
    /// startZ: -501 for the backdrop, -502 for the box, -503 for the payment rows and -504 for the
    /// text and close button.
    /// </summary>
    public static GameObject CreateDialog(string orderId, int price, string itemDesc)
    {
        var panelGo = PagesRoot.instance.gameObject;
        var startZ = -501f;
        var hint = MLString.MOL_XuanZe;
        var go = new GameObject("Dialog");
        go.transform.parent = panelGo.transform;
        
        // The backdrop rect is 640 by 960 divided by the screen-to-local factor, and starts at
        // minus half its size so it is centred on the dialog origin.
        var width = 640f / UIManager.ScreenPos2LocalPos;
        var height = 960f / UIManager.ScreenPos2LocalPos;
        var bg = ComUICtrl.CreateBGButton(go,
                                          new Rect(-width / 2, -height / 2, width, height),
                                          null, 0.7f);
        bg.transform.localPosition = new Vector3(0, 0, startZ);
        
        Goblin.CreateSimple(go.transform, new Vector3(0, 0, startZ - 1), "CommonBg/MsgBoxBg");

        ComUICtrl.CreatText(go,
                            new Vector3(0, 25.19f, startZ - 3),
                            "tipText",
                            hint,
                            Color.white,
                            FontSize.SML,
                            SpriteText.Anchor_Pos.Middle_Center,
                            SpriteText.Alignment_Type.Center,
                            99, 0, true);

        Goblin.CreateSimple(go.transform, new Vector3(-33.71652f, 4.824158f, startZ - 2), "comm/mol_pin_pay");
        var pinBtn = ComUICtrl.CreateImageButton(go,
                                                 new Vector3(19.179f, 4.824158f, startZ - 2),
                                                 "CommonBtnUI/botton_0",
                                                 () =>
        {
            // Unity's Destroy takes effect at the end of the frame, so the pay call below still
            // runs; the closure keeps orderId after the dialog is gone.
            UnityEngine.Object.Destroy(go);
            pinPay(orderId);
        },
                                                 MLString.MOL_PinPay,
                                                 SpriteText.Anchor_Pos.Middle_Center,
                                                 SpriteText.Alignment_Type.Center,
                                                 100, 1.0f);
        // Narrows the button image to 80 percent of its width; the wallet button below gets the
        // same scale so both rows match.
        pinBtn.texture.transform.localScale = new Vector3(0.8f, 1.0f, 1.0f);

        Goblin.CreateSimple(go.transform, new Vector3(-33.71652f, -17.87779f, startZ - 2), "comm/mol_wallet_pay");
        var walletBtn = ComUICtrl.CreateImageButton(go,
                                                    new Vector3(19.179f, -17.87779f, startZ - 2),
                                                    "CommonBtnUI/botton_0",
                                                    () =>
        {
            UnityEngine.Object.Destroy(go);
            walletPay(orderId, price, itemDesc);
        },
                                                    MLString.MOL_WalletPay,
                                                    SpriteText.Anchor_Pos.Middle_Center,
                                                    SpriteText.Alignment_Type.Center,
                                                    100, 1.0f);
        walletBtn.texture.transform.localScale = new Vector3(0.8f, 1.0f, 1.0f);

        // The close button only destroys the dialog; no payment method is called from this
        // closure.
        ComUICtrl.CreateImageButton(go,
                                    new Vector3(57.3924f, 25.879f, startZ - 3),
                                    "ZhaoMuUI/botton_guanbi",
                                    () =>
        {
            UnityEngine.Object.Destroy(go);
        },
                                    string.Empty,
                                    SpriteText.Anchor_Pos.Middle_Center,
                                    SpriteText.Alignment_Type.Center,
                                    100, 1.5f);
        
        return go;
    }
    
    /// <summary>
    /// Posts the order to the AppStore endpoint with the base class SUCCESS value as receipt, while
    /// the data argument is only logged; the response callback is empty.
    /// </summary>
    public override void Verify(string productId, string orderId, string data)
    {
        MyDebug.Log("MOLStoreHelper.Verify " + productId + " " + orderId + " " + data);
        new WebRequest("AppStore", string.Empty, (x) =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", "MOL");
    }

    public override void Query(string productId, string orderId)
    {
        // Asks the server about the order with the QUERY marker as receipt; the reply goes to the
        // base class OnQuery.
        new WebRequest ("AppStore", string.Empty, this.OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "MOL");
    }
}
