/// <summary>
/// Amigo sign-in goes through the shared platform calls of PlatformHelper.
/// </summary>
public class AmigoPlatformHelper : PlatformHelper
{
    public override void OnLogin(string data)
    {
    }
}
