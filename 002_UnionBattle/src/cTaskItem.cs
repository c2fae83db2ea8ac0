/// <summary>
/// One daily task as the server sends it in "dailyTask": its text, goal and progress, its state
/// (0 not accepted, 1 accepted) and its reward.
/// </summary>
public class cTaskItem
{
    public string Descr;
    public int Num;
    public int CurNum;
    public int Status;
    public bagReward Reward;
}
