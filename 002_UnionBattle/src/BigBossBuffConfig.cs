/// <summary>
/// One level of the big boss attack buff: its price and the attack it adds.
/// </summary>
public class BigBossBuffConfig
{
    public int Cost;
    public int Effect;
}
