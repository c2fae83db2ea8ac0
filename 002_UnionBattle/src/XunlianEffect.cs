/*
 * Shows the outcome of training a card. init stores the card, the old stats and a copy of the used
 * cards. Start then draws the card, six before-and-after lines and the used cards. init has to run
 * before Start, because Start reads mainCard and usedCards.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The result of training a card: its level, experience, attack, defence, HP and skill level before
/// and after, and the cards used up; confirming closes it.
/// </summary>
public class XunlianEffect : PageBase
{
    OneCardInfo mainCard;
    List<OneCardInfo> usedCards;
    int oldAtt, oldDef, oldHp, oldSkillLv, oldLev, oldExp;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void init(OneCardInfo mainCard, List<OneCardInfo> usedCards, int oldAtt, int oldDef, int oldHp, int oldSkillLv, int oldLev, int oldExp)
    {
        this.mainCard = mainCard;
        // The list is copied, so later changes to the caller's list leave the shown cards as they
        // were.
        this.usedCards = new List<OneCardInfo>(usedCards);
        this.oldAtt = oldAtt;
        this.oldDef = oldDef;
        this.oldHp = oldHp;
        this.oldSkillLv = oldSkillLv;
        this.oldLev = oldLev;
        this.oldExp = oldExp;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateWuJiang(gameObject, mainCard.OrgAttr, new Vector3(0, 60, -5));
        // Levels are shown one higher than stored, so a stored 0 reads as 1.
        AddLine(0, MLString.DENG_JI, oldLev + 1, mainCard.Level + 1);
        AddLine(1, MLString.JING_YAN, oldExp, mainCard.Exp);
        AddLine(2, MLString.GONG_JI, oldAtt, mainCard.Attack);
        AddLine(3, MLString.FANG_YU, oldDef, mainCard.Defence);
        AddLine(4, MLString.SHENG_MING, oldHp, mainCard.HP);
        AddLine(5, MLString.JI_NENG, oldSkillLv, mainCard.SkillLevel1);
        for (int i = 0; i < usedCards.Count; i++)
        {
            // The used cards fill rows of six, 22 units apart. For i = 7, x is -55 + 1 * 22 = -33
            // and y is -50 - 1 * 22 = -72.
            ComUICtrl.CreateWuJiang(gameObject, usedCards[i].OrgAttr, new Vector3(-55 + (i % 6) * 22, -50 - (i / 6) * 22, -5));
        }
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -90, -10), DestroySelf, MLString.QUE_DING, "CommonBtnUI/button_H");
    }

    void AddLine(int row, string name, int oldValue, int newValue)
    {
        // Row 0 sits at y 35 and each row is 10 lower, so row 5 is at -15.
        ComUICtrl.CreatText(gameObject, new Vector3(0, 35 - row * 10, -5), name, name + " " + oldValue + " -> " + newValue, Color.white);
    }
}
