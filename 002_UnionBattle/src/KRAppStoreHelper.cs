/*
 * Registers six platform product ids, each with zero price and an empty name, and adds itself to
 * Waitting. All other purchase steps come from AppStoreHelper.
 */
using UnityEngine;

public class KRAppStoreHelper : AppStoreHelper
{
    public KRAppStoreHelper()
    {
    }

    #region implemented abstract members of StoreHelper

    public override void Init()
    {
        MyDebug.Log("KRAppStoreHelper.Init");
        addItemInfo(Store.EProduct.P100001, "55KJJ", 0, string.Empty);
        addItemInfo(Store.EProduct.P100002, "140KJJI", 0, string.Empty);
        addItemInfo(Store.EProduct.P100003, "340KJJ", 0, string.Empty);
        addItemInfo(Store.EProduct.P100004, "940KJJ", 0, string.Empty);
        addItemInfo(Store.EProduct.P100005, "1600KJJ", 0, string.Empty);
        addItemInfo(Store.EProduct.P100006, "3000KJJ", 0, string.Empty);
        Waitting.instance.AddWaittingObject(this);
    }
    #endregion
}
