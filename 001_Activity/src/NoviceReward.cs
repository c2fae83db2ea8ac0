/// <summary>
/// A hero offered for the newcomer tasks; ShowType above the player's old-player flag hides it.
/// </summary>
public class NoviceReward
{
    public int CardID;
    public int Attack;
    public int Defense;
    public int HP;
    public int ShowType;
}
