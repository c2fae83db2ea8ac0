using System.Collections.Generic;

/// <summary>
/// A card hit in one battle round: damage, hp left and the skills that fired on it.
/// </summary>
public class DefenderCardInfo
{
    public int DID;
    public int Harm;
    public int Hp;
    public int Crit;
    public int Refl;
    public int CSID;
    public int MoveID;
    public int XlAID;
    public int XlDID;
    public Dictionary<int, int> SID = new Dictionary<int, int>();
    public Dictionary<int, int> RSID = new Dictionary<int, int>();
    public Dictionary<int, int> NCSID = new Dictionary<int, int>();
}
