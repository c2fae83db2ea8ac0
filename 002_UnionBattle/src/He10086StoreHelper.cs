/*
 * Connects the store flow to an Android billing SDK through a Java helper. Init registers twenty
 * entries whose platform product ids run from 001 to 020. Buy sends only the chosen id and the
 * order id to the Java DoBilling method. Verify and Query post to the AppStore endpoint with this
 * helper's own Type value. Buy looks its ids up among the entries added in Init, so Init has to
 * run first.
 */
using UnityEngine;
using LitJson;
using System;

public class He10086StoreHelper : StoreHelper
{
    public He10086StoreHelper()
    {
    }
    public override void Init()
    {
        MyDebug.Log("He10086StoreHelper.Init");
        string ChongZhiName1 = MLString.ChongZhiName1; 
        // From the second entry on, the name amount is ten times the price, so price 20 gives 200.
        // The first two entries both cost 1 but carry amounts 1 and 10. Prices rise by 1 up to 10,
        // then by 10 up to 100.
        addItemInfo(Store.EProduct.P100050, "001", 1, string.Format(ChongZhiName1,1));
        addItemInfo(Store.EProduct.P100051, "002", 1, string.Format(ChongZhiName1, 10));
        addItemInfo(Store.EProduct.P100052, "003", 2, string.Format(ChongZhiName1, 20));
        addItemInfo(Store.EProduct.P100053, "004", 3, string.Format(ChongZhiName1, 30));
        addItemInfo(Store.EProduct.P100054, "005", 4, string.Format(ChongZhiName1, 40));
        addItemInfo(Store.EProduct.P100055, "006", 5, string.Format(ChongZhiName1, 50));
        addItemInfo(Store.EProduct.P100056, "007", 6, string.Format(ChongZhiName1, 60));
        addItemInfo(Store.EProduct.P100057, "008", 7, string.Format(ChongZhiName1, 70));
        addItemInfo(Store.EProduct.P100058, "009", 8, string.Format(ChongZhiName1, 80));
        addItemInfo(Store.EProduct.P100059, "010", 9, string.Format(ChongZhiName1, 90));
        addItemInfo(Store.EProduct.P100060, "011", 10, string.Format(ChongZhiName1, 100));
        addItemInfo(Store.EProduct.P100061, "012", 20, string.Format(ChongZhiName1,200));
        addItemInfo(Store.EProduct.P100062, "013", 30, string.Format(ChongZhiName1, 300));
        addItemInfo(Store.EProduct.P100063, "014", 40, string.Format(ChongZhiName1, 400));
        addItemInfo(Store.EProduct.P100064, "015", 50, string.Format(ChongZhiName1, 500));
        addItemInfo(Store.EProduct.P100065, "016", 60, string.Format(ChongZhiName1, 600));
        addItemInfo(Store.EProduct.P100066, "017", 70, string.Format(ChongZhiName1, 700));
        addItemInfo(Store.EProduct.P100067, "018", 80, string.Format(ChongZhiName1, 800));
        addItemInfo(Store.EProduct.P100068, "019", 90, string.Format(ChongZhiName1, 900));
        addItemInfo(Store.EProduct.P100069, "020", 100, string.Format(ChongZhiName1, 1000));
    }
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("He10086StoreHelper.Buy " + productId + " " + orderId);
        // Name and price are read only for logging; the Java side gets just the platform id
        // registered in Init and the order id.
        string pid = getItemProductId(productId);
        MyDebug.Log("pid: " + pid);
        MyDebug.Log("name: " + getItemName(productId));        
        MyDebug.Log("price: " + getItemPrice(productId));

        AndroidJavaClass gfanHelper = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        gfanHelper.CallStatic("DoBilling", pid,orderId);
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        // The passed receipt is not sent: the receipt field holds SUCCESS, and the reply handler
        // is empty. The waiting tip is shown before the request starts.
        new WebRequest("AppStore", string.Empty, x =>
        {
        }, "orderId", orderId, "receipt", SUCCESS, "Type", "CmccAndroid");
    }
    public override void Query(string productId, string orderId)
    {
        // Posts QUERY to the same endpoint with the same Type, and OnQuery handles the reply.
        new WebRequest("AppStore", string.Empty, OnQuery,
            "orderId", orderId,
            "receipt", QUERY,
            "Type", "CmccAndroid");
    }
}
