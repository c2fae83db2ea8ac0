using System.Collections.Generic;

/// <summary>
///  兑换数据表
/// </summary>
public class DuiHuanInfo
{
    /// <summary>
    /// 兑换的名称
    /// </summary>
    public string Name;

    /// <summary>
    /// 兑换配置表
    /// </summary>
    public Dictionary<int, DuiHuanConfig> DuiHuan;
}
