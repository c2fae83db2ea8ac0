/// <summary>
/// 关卡信息
/// </summary>
public class smallCityInfo
{
    /// <summary>
    /// 总点数
    /// </summary>
    public int PentAll;

    /// <summary>
    /// 埋伏概率
    /// </summary>
    public int Ambush;
}
