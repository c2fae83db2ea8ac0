/// <summary>
/// AppsFlyer tracking entry points called on sign-up and purchase; events are only logged here.
/// </summary>
public class AppsFlyerHelper
{
    public static void TrackEvent(string eventName, string eventValue)
    {
        MyDebug.Log("AppsFlyer event " + eventName + " " + eventValue);
    }

    public static void TrackPurchaseEvent(string currency, string revenue)
    {
        MyDebug.Log("AppsFlyer purchase " + currency + " " + revenue);
    }
}
