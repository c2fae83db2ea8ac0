using System.Collections.Generic;

/// <summary>
/// One round of a battle as the server sends it: the attacker, its skills and the cards it hits.
/// </summary>
public class BattleRoundInfo
{
    public int RoundNow;
    public int AID;
    public int SID;
    public int CSID;
    public string Command;
    public Dictionary<int, int> NCSID = new Dictionary<int, int>();
    public Dictionary<int, DefenderCardInfo> DCards = new Dictionary<int, DefenderCardInfo>();
}
