/// <summary>
/// Vietnamese App Store build: the purchase flow of AppStoreHelper.
/// </summary>
public class VNAppStoreHelper : AppStoreHelper
{
}
