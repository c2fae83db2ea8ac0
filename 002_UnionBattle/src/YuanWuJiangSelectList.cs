/*
 * A hero-card chooser built on ChooseWuJiangPage that applies an extra grade and seed-id test to
 * each card and gives each node a XUAN_ZE button.
 */
using UnityEngine;
using System.Collections.Generic;

class YuanWuJiangSelectList : ChooseWuJiangPage
{
    public List<OneCardInfo> CardList { set; get; }
    public YuanWuJiangSelectList()
        : base()
    {
        CardList = new List<OneCardInfo>();
    }

    /// <summary>
    /// Returns true for material cards; otherwise returns true when the grade (lowered by one if
    /// ComN is at least 4) is under 4 or the id from getCardOrgIdWithoutConm is not a valid seed
    /// id. For example, Grade 5 with ComN 4 counts as 4 and returns false.
    /// </summary>
    protected override bool OtherFilterCondition(OneCardInfo cardInfo)
    {
        if (cardInfo.IsSuCaiCard())
            return true;

        //--保留4星以上武将卡牌隐藏--//
        int grade = cardInfo.Grade;
        if (cardInfo.ComN >= 4)
            grade--;

        if (grade < 4 || !GameInfoHelp.IsValidSeedCardId(DestinyPanel.getCardOrgIdWithoutConm(cardInfo)))
            return true;
        //--end--//

        return false;
    }
    protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        var _iRSProxy = WuJiangChooseNodeProxy.CreateItem(cardInfo, BtnCallback, ref imp, MLString.XUAN_ZE, false);
        return _iRSProxy;
    }
}
