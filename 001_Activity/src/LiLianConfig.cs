/// <summary>
/// The price of one training (LiLian) kind at one enemy level.
/// </summary>
public class LiLianConfig
{
    public int Cost;
}
