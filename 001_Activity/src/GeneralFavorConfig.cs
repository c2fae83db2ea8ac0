using System.Collections.Generic;

/// <summary>
/// One favour level: per arms the attribute it raises (OneCardInfo.AttributeType) and per grade
/// by how much.
/// </summary>
public class GeneralFavorConfig
{
    public int ID;
    public Dictionary<int, int> type = new Dictionary<int, int>();
    public Dictionary<int, int> value = new Dictionary<int, int>();
}
