/// <summary>
/// Depth layers of window parts.
/// </summary>
public enum WndLayer
{
    WL_0,
}
