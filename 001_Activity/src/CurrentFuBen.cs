/// <summary>
/// 当前战斗副本
/// </summary>
public class CurrentFuBen
{
    /// <summary>
    /// CityInfo.txt配置表的id
    /// </summary>
    public int Sid;
    /// <summary>
    /// 完美总点数
    /// </summary>
    public int PerfectionTotal;
    /// <summary>
    /// 固定为150
    /// </summary>
    public int ConsumeTroops;
}
