/*
 * Holds one card's battle stats and look as plain fields. Arms looks up the arms id in the card
 * catalogue by CID.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleCardInfo
{
    public int UseStatus; // 0 未上阵 1 已上阵
    public int Site; // 阵型
    public int ID;
    public int CID;
    public int Level;
    public int Skill1;
    public int SkillLevel1;
    public int Attack;
    public int Defense;
    public int HP;
    public string Image;
    public int ComN; // 同名数

    public string Name;

    public int Arms
    {
        get
        {
            // A CID missing from the catalogue gives arms id 1, the same fallback BattleCard uses
            // for its sound lookup.
            try
            {
                CardOrgAttr info = GameDataMng.GameInfo.CardAllInfo[CID];
                return info.ArmsID;
            }
            catch (KeyNotFoundException)
            {
                return 1;
            }
        }
    }

    public Dictionary<int, int> Equip = new Dictionary<int, int>();

}
