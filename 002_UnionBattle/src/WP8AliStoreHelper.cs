/// <summary>
/// Buy hands the order to the platform's pay call; the server's reply to Verify decides the top-up.
/// </summary>
public class WP8AliStoreHelper : StoreHelper
{
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("WP8AliStoreHelper.Buy " + productId + " " + orderId);
        StoreHelper.commBuy(orderId, getItemPrice(productId));
    }
}
