/// <summary>
/// 公告信息
/// </summary>
public class GongGaoMsg
{

    public GongGaoMsg()
    {
    }

    /// <summary>
    /// 带参数的构造方法
    /// </summary>
    public GongGaoMsg(int Type, string Text)
    {
        // The parameters share their names with the fields, so this. is needed to assign the
        // fields rather than the parameters.
        this.Type = Type;
        this.Text = Text;
    }

    /// <summary>
    /// 类型
    /// </summary>
	public int Type;

    /// <summary>
    /// 字符
    /// </summary>
	public string Text;

    /// <summary>
    /// 物品ID
    /// </summary>
    public int Obj;

}
