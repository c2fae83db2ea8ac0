/// <summary>
/// Buy hands the order to the platform's pay call; the server's reply to Verify decides the top-up.
/// </summary>
public class YeepayStoreHelper : StoreHelper
{
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("YeepayStoreHelper.Buy " + productId + " " + orderId);
        StoreHelper.commBuy(orderId, getItemPrice(productId));
    }
}
