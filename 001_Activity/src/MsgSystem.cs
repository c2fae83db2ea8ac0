/// <summary>
/// 系统消息
/// </summary>
public class MsgSystem
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public int Type;

    /// <summary>
    /// 消息内容
    /// </summary>
    public string Content;

    /// <summary>
    /// 发送时间
    /// </summary>
    public int Time;
}
