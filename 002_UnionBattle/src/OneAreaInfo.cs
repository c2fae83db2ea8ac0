using System.Collections.Generic;

/// <summary>
/// An area of the map.
/// </summary>
public class OneAreaInfo
{
    public int ID;
    public string Name;
    public int RewardID;
    public Dictionary<int, int> AreaCityID = new Dictionary<int, int>();
}
