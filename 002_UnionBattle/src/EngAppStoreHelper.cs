/*
 * Fills the App Store base class's item table with five store product ids and prices, starting at
 * P100007. It then registers itself with the Waitting singleton.
 */
using LitJson;
using UnityEngine;

public class EngAppStoreHelper : AppStoreHelper
{
    public override void Init()
    {
        MyDebug.Log("EngAppStoreHelper.Init");

        addItemInfo(Store.EProduct.P100007, "edki060", 99);
        addItemInfo(Store.EProduct.P100008, "edki0190", 299);
        addItemInfo(Store.EProduct.P100009, "edki0390", 599);
        addItemInfo(Store.EProduct.P100010, "edki0660", 999);
        addItemInfo(Store.EProduct.P100011, "edki02000", 2999);

        Waitting.instance.AddWaittingObject(this);
    }
}
