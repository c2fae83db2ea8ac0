/*
 * Sorts card list entries by a named integer attribute of their OneCardInfo, falling back to an
 * optional second attribute and then to OrgCardID. The sign is flipped when up is false.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class CardItemComparer : IComparer<IUIListObject> {
    private string mainAttrName;
    private string viceAttrName;
    private bool up;

    public CardItemComparer(string mainAttrName, bool up) {
        this.mainAttrName = mainAttrName;
        this.up = up;
    }

    public CardItemComparer(string mainAttrName, string viceAttrName, bool up) {
        this.mainAttrName = mainAttrName;
        this.viceAttrName = viceAttrName;
        this.up = up;
    }

    public int Compare(IUIListObject x, IUIListObject y) {
        // Both entries are cast to CardListItemBase to reach their cardInfo.
        return Compare((x as CardListItemBase).cardInfo, (y as CardListItemBase).cardInfo);
    }

    public int Compare(OneCardInfo x, OneCardInfo y) {
        int c = Comparer<int>.Default.Compare(getAttrValue(x, mainAttrName), getAttrValue(y, mainAttrName));
        if (c == 0 && viceAttrName != null) {
            // 如果主要的排序条件相同，就采用次排序条件
            c = Comparer<int>.Default.Compare(getAttrValue(x, viceAttrName), getAttrValue(y, viceAttrName));
        }
        if (c == 0) {
            // 最后无法比较，就进行id比较
            c = x.OrgCardID.CompareTo(y.OrgCardID);
        }
        // up true keeps ascending order; false reverses every comparison, including the id
        // tiebreak.
        return up ? c : -c;
    }

    private int getAttrValue(OneCardInfo card, string attrName) {
        switch (attrName) {
            case "ID":
                return card.ID;
            case "Grade":
                return card.Grade;
            case "Level":
                return card.Level;
            case "Attack":
                return card.Attack;
            case "Defence":
                return card.Defence;
            case "HP":
                return card.HP;
            case "ZhengYing":
                return (int)card.ZhengYing;
            case "SkillIDLevel":
                return card.SkillLevel1;
            case "Soul":
                return card.Soul;
            case "InCardGroup":
                int status = card.UseStatus;
                // Statuses below 1 are raised by 100, e.g. 0 becomes 100, so they sort after
                // statuses such as 1 or 2 in ascending order.
                return status < 1 ? status + 100 : status;
            case "Attack_Defence_HP":
                return card.Attack + card.Defence + card.HP;
            default:
                // An unknown name asserts and counts as 0 on both sides, leaving the order to the
                // later comparisons.
                MyDebug.Assert(false, "Error attrName: " + attrName);
                return 0;
        }
    }
}
