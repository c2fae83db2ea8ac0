/// <summary>
/// 好友战绩
/// </summary>
public class FriendDynamicInfo
{
    /// <summary>
    /// 好友ID
    /// </summary>
    public int FriendID;

    /// <summary>
    /// 好友昵称
    /// </summary>
    public string Name;

    /// <summary>
    /// 奖励类型 （门客ID，水晶，装备ID，体力，银两，战功）
    /// </summary>
    public string Type;

    /// <summary>
    /// 各种类型的数值
    /// </summary>
    public int Params;

    /// <summary>
    /// 分享记录时间
    /// </summary>
    public int Time;

    /// <summary>
    /// 玩家Vip等级
    /// </summary>
    public int Vip;
}
