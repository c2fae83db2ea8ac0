/// <summary>
/// Faction helpers.
/// </summary>
public static class ZhenYing
{
    /// <summary>
    /// The faction's name in its colour.
    /// </summary>
    public static string getColorName(ZhenYingType type)
    {
        // Each faction's name gets a colour tag in front of it. SHU's name comes from the text
        // table by key rather than from MLString. NONE and any other value return an empty string.
        switch (type)
        {
            case ZhenYingType.WEI:
                return "[#4FA8FF]" + MLString.WEI;
            case ZhenYingType.SHU:
                return "[#7ADF47]" + edStr.Inst.GetStr("SHU");
            case ZhenYingType.WU:
                return "[#FF5B02]" + MLString.WU;
            case ZhenYingType.OTHER:
                return "[#FFD800]" + MLString.QUN;
            default:
                return string.Empty;
        }
    }
}
