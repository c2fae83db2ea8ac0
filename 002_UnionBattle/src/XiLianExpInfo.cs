/// <summary>
/// The exp one refine (or training) level takes; 0 for the last level.
/// </summary>
public class XiLianExpInfo
{
    public int needExp;
}
