/// <summary>
/// A guild war city from the game data.
/// </summary>
public class WarCityInfo
{
    public string Name;
    public int CityLevel;
    public int Medal;
}
