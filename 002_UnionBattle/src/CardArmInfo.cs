/// <summary>
/// One arms (troop) type from the game data.
/// </summary>
public class CardArmInfo
{
    public int AID;
    public string Image;
}
