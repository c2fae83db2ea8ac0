/// <summary>
/// Gives MainPageMsg a comparison that puts MsgPlayer entries with smaller Time first.
/// </summary>
public class MainPageMsg_MsgPlayer : MainPageMsg<MsgPlayer>
{
    public MainPageMsg_MsgPlayer(int maxCnt, string filename = null) : base(maxCnt, filename, (x, y) => x.Time.CompareTo(y.Time))
    {
    }
}
