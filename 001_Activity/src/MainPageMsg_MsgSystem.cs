/// <summary>
/// Gives MainPageMsg a comparison that puts MsgSystem entries with smaller Time first.
/// </summary>
public class MainPageMsg_MsgSystem : MainPageMsg<MsgSystem>
{
    public MainPageMsg_MsgSystem(int maxCnt, string filename = null) : base(maxCnt, filename, (x, y) => x.Time.CompareTo(y.Time))
    {
    }
}
