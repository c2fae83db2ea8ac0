/// <summary>
/// A guild shop entry from the game data.
/// </summary>
public class UnionItemInfo
{
    public int ID;
    public int Type;
    public int ItemID;
    public int Category;
    public string Descrip;
    public int Sort;
    public int StartTime;
    public int EndTime;
    public int NeedUnionLevel;
    public int NeedUnionScore;
    public int PersonalScore;
    public int PersonalMedal;
    public int AutoUse;
}
