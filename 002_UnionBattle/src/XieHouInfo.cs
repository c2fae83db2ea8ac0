/// <summary>
/// Reply of a sweep's encounter event: the player met.
/// </summary>
public class XieHouInfo
{
    public string NickName;
}
