/*
 * Orders OneCardInfo values by a chain of named integer attributes, with each later name used only
 * to break ties on the earlier ones. GetAttrValue turns a name into an integer. Compare subtracts
 * card1's value from card2's, which sorts high to low, and negates the final result for low to
 * high.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 武将对比
/// </summary>
class WuJiangComparer : IComparer<OneCardInfo>
{
    string[] _attrName;
    bool _isHighToLow = true;

    public WuJiangComparer(bool isHighToLow /*from high to low*/, params string[] attrName)
    {
        _attrName = attrName;
        _isHighToLow = isHighToLow;
    }

    public int Compare(OneCardInfo card1, OneCardInfo card2)
    {
        // With a null or empty name list the result stays 0, so every pair compares equal.
        int ret = 0;
        if (_attrName != null)
        {
            foreach (var attrName in _attrName)
            {
                // Stops at the first nonzero difference. Example with ("Grade","Level"): card1 has
                // Grade 3 and card2 has Grade 5, so 5-3=2 and card1 sorts after card2. Level is
                // then never read.
                if (ret != 0)
                {
                    break;
                }
                ret = GetAttrValue(card2, attrName) - GetAttrValue(card1, attrName);
            }
        }
        ret = _isHighToLow ? ret : -ret;
        return ret;
    }

    // 属性解析代码
    public static int GetAttrValue(OneCardInfo cardInfo, string attrName)
    {
        switch (attrName)
        {
            case "Role":
                {
                    // ComN is capped at 4 before scaling. Example: OrgCardID 1005 with ComN 6
                    // gives 1005 - 4*200 = 205.
                    return cardInfo.OrgCardID - Mathf.Min(cardInfo.ComN, 4) * 200;
                }
            case "OrgID":
                {
                    return cardInfo.OrgCardID;
                }
            case "ID":
                {
                    return cardInfo.ID;
                }
            case "Grade":
                {
                    return cardInfo.Grade;
                }
            case "Level":
                {
                    return cardInfo.Level;
                }
            case "Attack":
                {
                    return cardInfo.Attack;
                }
            case "Defence":
                {
                    return cardInfo.Defence;
                }
            case "HP":
                {
                    return cardInfo.HP;
                }
            case "ZhengYing":
                {
                    return (int)cardInfo.ZhengYing;
                }
            case "SkillIDLevel":
                {
                    return cardInfo.SkillLevel1;
                }
            case "Soul":
                {
                    return cardInfo.Soul;
                }
            case "InCardGroup":
                {
                    // Status 1 maps to 3, any status above 1 maps to 2, and 0 or negative values
                    // map to 1, so a high-to-low sort puts status 1 first.
                    int status = cardInfo.UseStatus;
                    if (status == 1)
                    {
                        return 3;
                    }
                    else if (status > 1)
                    {
                        return 2;
                    }
                    return 1;
                }
            case "Attack_Defence_HP":
                {
                    return cardInfo.Attack + cardInfo.Defence + cardInfo.HP;
                }
            // An unknown name asserts and then counts as 0 for both cards, so it never breaks a
            // tie.
            default:
                MyDebug.Assert(false, "Error attrName: " + attrName);
                return 0;
        }
    }
}
