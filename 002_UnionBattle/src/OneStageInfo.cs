/// <summary>
/// A stage's row of the game data (GameInfo.MapInfoList): which big map and chapter it is in and
/// what it costs and gives. IsBossStage holds the boss card's ID, 0 for none.
/// </summary>
public class OneStageInfo
{
    public int ID;
    public int BigMapID;
    public int MapID;
    public int StageID;
    public string Descr;
    public int ActionPoint;
    public int Empirical;
    public int GoldMin;
    public int GoldMax;
    public int Complete;
    public int IsBossStage;
    public int TroveType3;
    public int Trove3;
}
