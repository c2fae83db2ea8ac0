/// <summary>
/// A hero list row kept apart from the node that shows it.
/// </summary>
public abstract class WuJiangNodeProxyBase : NodeProxyBase
{
    protected OneCardInfo m_CardInfo;

    public OneCardInfo CardInfo { get { return m_CardInfo; } }
}
