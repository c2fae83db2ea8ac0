/*
 * Lists the player's WuJiang cards as the LianHua chooser's WuJiang tab. Candidates are filtered
 * and sorted by LianHuaWuJiangRule, and each list node is built with the LianHua label. Four tab
 * buttons link this page with the WuQi, FangJu and BaoWu choosers, with WuJiang shown as the
 * current tab. FilterCard and FilterEquip are assigned by LianHuaCommon after creation, and each
 * tab click passes them on unchanged.
 */
using System;
using UnityEngine;

public class LianHuaWuJiangPage : ChooseWuJiangPage
{
    public OneCardInfo FilterCard;
    public OneEquipInfo FilterEquip;

    protected override string Title
    {
        get { return MLString.LianHua; }
    }

    protected override string LeftText
    {
        get { return null; }
    }

    protected override Action LeftButtonCallback
    {
        get { return null; }
    }

    /// <summary>
    /// Built on first read of Factory and then reused, so the rule is bound to this page.
    /// </summary>
    private WuJiangFilterAndTaxisFactory factory;
    protected override WuJiangFilterAndTaxisFactory Factory
    {
        get
        {
            if (factory == null)
            {
                factory = new LianHuaWuJiangRule(this);
            }
            return factory;
        }
    }

    public override void Start()
    {
        base.Start();

        float x = -50;
        // The WuJiang tab is first, at x = -50. It uses Tab_2 and has a null callback. The other
        // tabs follow at -17, 16 and 49.
        ComUICtrl.CreateTexButton(gameObject, new Vector3(x, 85, -210), null, MLString.WU_JIANG, "CommonBtnUI/Tab_2");

        x += 33;
        ComUICtrl.CreateTexButton(gameObject, new Vector3(x, 85, -210), delegate()
        {
            LianHuaCommon.GotoWuQiPage(FilterCard, FilterEquip);
        }, MLString.EquipType_WuQi, "CommonBtnUI/Tab_1");

        x += 33;
        ComUICtrl.CreateTexButton(gameObject, new Vector3(x, 85, -210), delegate()
        {
            LianHuaCommon.GotoFangJuPage(FilterCard, FilterEquip);
        }, MLString.EquipType_FangJu, "CommonBtnUI/Tab_1");

        x += 33;
        ComUICtrl.CreateTexButton(gameObject, new Vector3(x, 85, -210), delegate()
        {
            LianHuaCommon.GotoBaoWuPage(FilterCard, FilterEquip);
        }, MLString.EquipType_BaoWu, "CommonBtnUI/Tab_1");
    }

    protected override UIEffectList CreateScrollList()
    {
        // Unlike the equipment pages, which pass CommonDelta as the last argument, this list
        // passes a fixed 1.2f.
        return CreateScrollEffectList<UIEffectList>(79, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, 1.2f);
    }

    protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        WuJiangChooseNodeProxy one = WuJiangChooseNodeProxy.CreateItem(cardInfo, BtnCallback, ref imp, MLString.LianHua);
        return one;
    }

    /// <summary>
    /// Extends the base check with one more case: it is also true for the card whose ID equals
    /// FilterCard.ID. When FilterCard is null, only the base result counts.
    /// </summary>
    protected override bool OtherFilterCondition(OneCardInfo cardInfo)
    {
        return base.OtherFilterCondition(cardInfo) || (FilterCard != null && cardInfo.ID == FilterCard.ID);
    }
}
