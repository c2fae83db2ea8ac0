/// <summary>
/// Currency a cost is paid in.
/// </summary>
public enum CostType
{
    YinLiang = 1,
    YuanBao = 2,
}
