/// <summary>
/// 玩家信息
/// </summary>
public class MsgPlayer
{
    /// <summary>
    ///  发送者ID
    /// </summary>
    public int SenderID;

    /// <summary>
    /// 昵称
    /// </summary>
    public string Name;

    /// <summary>
    /// Vip等级
    /// </summary>
    public int Vip;

    /// <summary>
    /// 消息内容
    /// </summary>
    public string Content;

    /// <summary>
    /// 发送时间
    /// </summary>
    public int Time;
}
