/// <summary>
/// Today's sign-in reward: still to claim, or claimed.
/// </summary>
public enum LoginAwardType
{
    Lingqu = 0,
    YiLingqu = 1,
}
