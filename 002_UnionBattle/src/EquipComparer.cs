/*
 * Orders equipment rows by a list of attribute keys. The first key on which two rows differ
 * decides the order, and the result can be flipped to ascending. Its Compare result can be handed
 * to any IComparer-based sort.
 */
using System.Collections.Generic;

class EquipComparer : IComparer<OneEquipInfo>
{
    private readonly string[] _attrName;
    private readonly bool _isHighToLow = true;

    private static Dictionary<string, int> ame;

    public EquipComparer(bool isHighToLow, params string[] attrName)
    {
        _attrName = attrName;
        _isHighToLow = isHighToLow;
    }

    /// <summary>
    /// With isHighToLow set, a larger value sorts first. For example, with keys "Grade" and
    /// "Level", Grade 3 against Grade 5 gives 5 - 3 = 2, so the second row comes first and Level is
    /// never read. A null or empty key list returns 0.
    /// </summary>
    public int Compare(OneEquipInfo equip1, OneEquipInfo equip2)
    {
        int result = 0;
        if (_attrName != null)
        {
            foreach (var s in _attrName)
            {
                if (result != 0)
                    break;
                result = GetAttrValue(equip2, s) - GetAttrValue(equip1, s);
            }
        }
        result = _isHighToLow ? result : -result;
        return result;
    }

    /// <summary>
    /// Site and Fate reduce to 1 or 0 flags, so only their presence counts. Type is negated, so
    /// lower types come first in high-to-low order. An unknown key asserts and returns 0, which
    /// makes that key a tie.
    /// </summary>
    private int GetAttrValue(OneEquipInfo equipInfo, string attrName)
    {
        switch (attrName)
        {
            case "Site":
                return equipInfo.Site > 0 ? 1 : 0;
            case "EquipCard":
                return equipInfo.CardID;
            case "Type":
                return -equipInfo.Type;
            case "Grade":
                return equipInfo.Grade;
            case "Level":
                return equipInfo.Level;
            case "Attribute":
                return (int)equipInfo.Attribute;
            case "EquipOrgID":
                return equipInfo.EquipOrgAttr.ID;
            case "EquipID":
                return equipInfo.ID;
            case "Fate":
                return equipInfo.FateCardID > 0 ? 1 : 0;
            default:
                MyDebug.Assert(false, "Error _attrName: " + attrName);
                return 0;
        }
    }
}
