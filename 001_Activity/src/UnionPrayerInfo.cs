/// <summary>
/// One prayer level of the guild temple: its price (CostType 1 gold, else yuanbao) and what it gives.
/// </summary>
public class UnionPrayerInfo
{
    public string Name;
    public int CostType;
    public int Cost;
    public int PointGet;
    public int Medal;
}
