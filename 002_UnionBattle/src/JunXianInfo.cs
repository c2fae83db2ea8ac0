/// <summary>
/// One military rank from the game data.
/// </summary>
public class JunXianInfo
{
    public int MID;
    public string Name;
}
