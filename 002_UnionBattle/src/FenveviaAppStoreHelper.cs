/*
 * Sets up an AppStoreHelper variant with six products, each registered with a store id and a
 * tracked price string. After a verification reply with result 0, it reports the purchase to two
 * tracking calls, using Store.ProductID from Store.Buy to pick the entry.
 */
using LitJson;

public class FenveviaAppStoreHelper : AppStoreHelper
{
	public override void Init() 
    {
        MyDebug.Log("FenveviaAppStoreHelper.Init");

        addItemInfo(Store.EProduct.P100007, "fenvevia.JHI120", 0, string.Empty);
        addItemInfo(Store.EProduct.P100008, "fenvevia.JHI300", 0, string.Empty);
        addItemInfo(Store.EProduct.P100009, "fenvevia.JHI630", 0, string.Empty);
        addItemInfo(Store.EProduct.P100010, "fenvevia.JHI1240", 0, string.Empty);
        addItemInfo(Store.EProduct.P100011, "fenvevia.JHI3280", 0, string.Empty);
		addItemInfo(Store.EProduct.P100012, "fenvevia.JHI6580", 0, string.Empty);

		AddTrackPrice (Store.EProduct.P100007, "0.99");
		AddTrackPrice (Store.EProduct.P100008, "4.99");
		AddTrackPrice (Store.EProduct.P100009, "9.99");
		AddTrackPrice (Store.EProduct.P100010, "19.99");
		AddTrackPrice (Store.EProduct.P100011, "49.99");
		AddTrackPrice (Store.EProduct.P100012, "99.99");

		Waitting.instance.AddWaittingObject (this);
	}

    protected override void OnVerified(JsonData data)
    {
        base.OnVerified(data);

		int res;
		// A non-numeric result is forced to -1, so tracking runs only when the reply carries "0".
		if (!int.TryParse((string)data["result"], out res)) res = -1;

		if (res == 0)
		{
			string pId = Store.ProductID;
			int itemPrice = getItemPrice (pId);

			// E.g. product P100009 gives the tracked string "9.99" for the USD event, while
			// getItemPrice returns the int price passed in Init.
			string itemValue = GetTrackPrice (pId);

			FbPlatform.logPurchase (itemPrice, "TWD");

			AppsFlyerHelper.TrackPurchaseEvent ("USD", itemValue);
		}
    }
}
