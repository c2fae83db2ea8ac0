/// <summary>
/// A city of the map and the area it lies in.
/// </summary>
public class OneAreaCityInfo
{
    public int ID;
    public int AreaID;
    public string Name;
    public int Occupancy;
}
