/// <summary>
/// One level of the visual boss attack buff: its price and the attack it adds.
/// </summary>
public class VisualBossBuffConfig
{
    public int Cost;
    public int Effect;
}
