/// <summary>
/// 免费元宝信息
/// </summary>
public class MianFeiYuanBaoInfo
{

    /// <summary>
    /// Entry of the free currency reward list for a level.
    /// </summary>
    public int Level;
    public int YuanBao;
    public int IsReceived;


}
