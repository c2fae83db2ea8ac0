/*
 * Fills the App Store base class's item table with six store product ids, all priced 0. It then
 * registers itself with the Waitting singleton.
 */
using LitJson;
using UnityEngine;

public class FHAppStoreHelper : AppStoreHelper
{
	
    public override void Init()
    {
        MyDebug.Log("FHAppStoreHelper.Init");
		
		// The third argument is the price, and it is 0 for every item.
		addItemInfo(Store.EProduct.P100001, "com.csypay6", 0);
        addItemInfo(Store.EProduct.P100002, "com.csypay30", 0);
        addItemInfo(Store.EProduct.P100003, "com.csypay68", 0);
        addItemInfo(Store.EProduct.P100004, "com.csypay198", 0);
        addItemInfo(Store.EProduct.P100005, "com.csypay328", 0);
        addItemInfo(Store.EProduct.P100006, "com.csypay648", 0);

        Waitting.instance.AddWaittingObject(this);
    }
}
