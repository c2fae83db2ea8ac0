/// <summary>
/// A card's faction (CardOrgAttr.ZhengYing).
/// </summary>
public enum ZhenYingType
{
    NONE = 0,
    WEI = 1,
    SHU = 2,
    WU = 3,
    OTHER = 4,
}
