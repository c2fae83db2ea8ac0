/// <summary>
/// Why the strategy-advice page is opened; None is the plain page.
/// </summary>
public enum JunShiZhuYanType
{
    None,
    TiShengShiLi,
}
