/// <summary>
/// The panels of the challenge page.
/// </summary>
public enum TiaoZhanPanel
{
    Home,
}
