/// <summary>
/// A hero offered for the newcomer tasks; ShowType above the player's old-player flag hides it.
/// </summary>
public class NoviceReward
{
    public int CardID;
    public string Attack;
    public string Defense;
    public string HP;
    public int ShowType;
}
