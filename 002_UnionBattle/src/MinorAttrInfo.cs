/// <summary>
/// A minor equipment attribute: its name, its display format and the scale its stored values use.
/// </summary>
public class MinorAttrInfo
{
    public string Name;
    public string Format;
    public int Rate;
}
