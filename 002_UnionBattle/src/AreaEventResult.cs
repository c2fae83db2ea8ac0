/// <summary>
/// Reply of a sweep's city event: the city it touched.
/// </summary>
public class AreaEventResult
{
    public int CityID;
}
