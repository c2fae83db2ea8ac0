/// <summary>
/// A guild mission from the game data.
/// </summary>
public class UnionMissionInfo
{
    public string Title;
    public string Descr;
    public int UnlockLevel;
    public int ActionPoint;
    public int GoldMin;
    public int GoldMax;
    public int ScoreMin;
    public int BuffID;
}
