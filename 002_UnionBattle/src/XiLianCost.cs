/// <summary>
/// The price of one refine (XiLian) at one equipment grade.
/// </summary>
public class XiLianCost
{
    public int Gold;
    public int YuanBao;
}
