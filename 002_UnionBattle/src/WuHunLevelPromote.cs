/// <summary>
/// One level of the war soul (peak level): the exp it takes.
/// </summary>
public class WuHunLevelPromote
{
    public int ExpMax;
}
