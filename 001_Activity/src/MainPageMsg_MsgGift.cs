/// <summary>
/// Gives MainPageMsg a comparison that puts MsgGift entries with smaller Time first.
/// </summary>
public class MainPageMsg_MsgGift : MainPageMsg<MsgGift>
{
    public MainPageMsg_MsgGift(int maxCnt, string filename = null) : base(maxCnt, filename, (x, y) => x.Time.CompareTo(y.Time))
    {
    }
}
