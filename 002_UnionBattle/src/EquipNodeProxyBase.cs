/// <summary>
/// An equipment list row kept apart from the node that shows it.
/// </summary>
public abstract class EquipNodeProxyBase : NodeProxyBase
{
    protected OneEquipInfo m_EquipInfo;

    public OneEquipInfo EquipInfo { get { return m_EquipInfo; } }
}
