using System.Collections.Generic;

/// <summary>
/// A card's row of the game data (GameInfo.CardAllInfo): the template every OneCardInfo of that
/// OrgCardID reads.
/// </summary>
public class CardOrgAttr
{
    public int ID;
    public string Name;
    public string Descr;
    public string Image;
    public string ImageBg;
    public int Grade;
    public int Sex;
    public int Soul;
    public int Price;
    public int CShred;
    public ZhenYingType ZhengYing;
    public int ArmsID;
    public int IsSpecialCard;
    public int MaxLevel;
    public int LiLianLevelMax;
    public int OrgSkill1;
    public int OrgSkill2;
    public int AttackLevel0;
    public int AttackAll;
    public int DefenceLevel0;
    public int DefenceAll;
    public int HPLevel0;
    public int HPAll;
}
