/// <summary>
/// An order waiting for store billing to finish.
/// </summary>
public class PendingOrder
{
    public string ProductId;
    public string OrderId;
    public int StoreType;
    /// <summary>
    /// Delay before billing is retried.
    /// </summary>
    public double Delay;    // 计费延时
}
