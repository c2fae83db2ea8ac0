using System.Collections.Generic;

/// <summary>
/// A bundle of rewards as the server and the game data send it: card, shred, equip, scrap and item
/// IDs mapped to counts, and plain amounts. bagRewardExt reads and merges it.
/// </summary>
public class bagReward
{
    public Dictionary<int, int> Card;
    public Dictionary<int, int> CShred;
    public Dictionary<int, int> Equip;
    public Dictionary<int, int> EquipScrap;
    public Dictionary<int, int> Item;
    public int YuanBao;
    public int Gold;
    public int Exp;
    public int Soul;
    public int WuHun;
    public int Exploit;
    public int BossExploit;
    public int GongXian;
    public int UnionExp;
    public int ZiZhong;
    public int Bomb;
    public int Vip;
    public int EnergyMax;
    public int AttackNumMax;
    public int MaxCardNum;
}
