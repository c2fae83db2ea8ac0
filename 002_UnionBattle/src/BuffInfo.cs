/// <summary>
/// Buff state sent by the server; comments give cooldown, type and use count.
/// </summary>
public class BuffInfo
{
    public int buffLessTime;     // 冷却时间
    public int buffEffect;       // 类型
    public int buffLessNum;      // 次数

    public BuffInfo() { }
}
