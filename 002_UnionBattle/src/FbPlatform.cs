/// <summary>
/// Static methods that FbPlatformHelper calls for SDK login, logout, binding, access-token lookup
/// and level or purchase logging; no instance is needed.
/// </summary>
public class FbPlatform
{
    public static void login()
    {
    }
    public static void logOut()
    {

    }
    public static string getAccessToken()
    {
        string accessToken = string.Empty;
        return accessToken;
    }
    public static void bind()
    {
    }
    public static void bindSNS()
    {
    }
    public static void post(string message)
    {
        MyDebug.LogError("post333");
    }

    public static void logPurchase(int value, string currency)
    {
    }

    public static void logLevel(int userId, int level)
    {
    }
}
