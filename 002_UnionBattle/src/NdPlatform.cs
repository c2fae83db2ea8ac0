/*
 * Provides the static calls NdPlatformHelper uses for login, session data, account switching and
 * payment checks. Every method here has an empty body, the getters return empty strings, and
 * isLogined returns false.
 */
using UnityEngine;

public class NdPlatform
{
    public static void login()
    {
    }

    public static void logout()
    {
    }

    public static bool isLogined()
    {
        return false;
    }

    public static void enter91()
    {
    }

    public static void enterBBS()
    {
    }

    public static void userFeedBack()
    {
    }

    /// <summary>
    /// These empty strings become the Uid and SessionId in NdPlatformHelper.LogInNd, where
    /// SessionId then comes out as ",".
    /// </summary>
    public static string getPlayerID()
    {
        return string.Empty;
    }

    public static string getSession()
    {
        return string.Empty;
    }

    public static string getNickname()
    {
        return string.Empty;
    }

    public static void switchAccount()
    {
    }

    public static void uniPay(string cooOrderSerial, string productId, string productName,
                              double productPrice, double productOriginalPrice,
                              int productCount, string payDescription)
    {
    }

    public static void checkPaySuccess(string orderID)
    {
    }
}
