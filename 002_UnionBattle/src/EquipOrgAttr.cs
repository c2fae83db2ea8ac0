using System.Collections.Generic;

/// <summary>
/// An equipment's row of the game data (GameInfo.Equip).
/// </summary>
public class EquipOrgAttr
{
    /// <summary>One fate rule: Type 1 grade, 2 arm, 3 faction, 4 card; Params holds the values that pass.</summary>
    public class FateRule
    {
        public int Type;
        public Dictionary<int, int> Params;
    }

    public int ID;
    public string Name;
    public string Descr;
    public string Image;
    public int Grade;
    public int Type;
    public int Prestige;
    public int SalePrice;
    public string FateRuleDesc;
    public string FateEffectDesc;
    public Dictionary<int, FateRule> Fate;
    public string EquipDrop;
    public int Identify;
    public int LevelCap;
    public int MaxXilianLevel;
    public int Attack;
    public int AttackAll;
    public int Hp;
    public int HpAll;
    public int Defense;
    public int DefenseAll;
    public int Potential;
    public int PotentialGrowth;
    public int Flaw;
    public int FlawGrowth;
    public int MinorAttr1;
    public int MinorAttrVal1;
    public int MinorAttrValGrowth1;
    public int MinorAttr2;
    public int MinorAttrVal2;
    public int MinorAttrValGrowth2;
}
