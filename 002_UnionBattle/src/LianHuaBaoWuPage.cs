/*
 * Lists the player's BaoWu equipment as the LianHua chooser's BaoWu tab. The factory supplies the
 * LianHuaEquipRule filter and sort order, and each list node is built with the LianHua label. Four
 * tab buttons link this page with the WuJiang, WuQi and FangJu choosers. FilterCard and
 * FilterEquip are assigned by LianHuaCommon after the page is created, and each tab click passes
 * them on unchanged.
 */
using System;
using UnityEngine;

public class LianHuaBaoWuPage : ChooseEquipPage {

    public OneEquipInfo FilterEquip;
    public OneCardInfo FilterCard;

    public override string Title
    {
        get { return MLString.LianHua; }
        set { base.Title = value; }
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
    /// Built on first read of Factory and then reused, so the rule is bound to this page and fixed
    /// to EquipType.BaoWu.
    /// </summary>
    private EquipFilterAndTaxisFactory factory;
    protected override EquipFilterAndTaxisFactory Factory
    {
        get
        {
            if (factory == null)
            {
                factory = new LianHuaEquipRule(this, EquipType.BaoWu);
            }
            return factory;
        }
    }

    public override void Start()
    {
        base.Start();

        // The tabs sit at x = -50, -17, 16 and 49, with a 33-unit step and the same y and z.
        float x = -50;
        ComUICtrl.CreateTexButton(gameObject, new Vector3(x, 85, -210), delegate()
        {
            LianHuaCommon.GotoWuJiangPage(FilterCard, FilterEquip);
        }, MLString.WU_JIANG, "CommonBtnUI/Tab_1");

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


        // This page's own tab uses the Tab_2 texture and has a null callback, so clicking it does
        // nothing, while the other three use Tab_1.
        x += 33;
        ComUICtrl.CreateTexButton(gameObject, new Vector3(x, 85, -210), null, MLString.EquipType_BaoWu, "CommonBtnUI/Tab_2");
    }

    protected override UIEffectList CreateScrollList()
    {
        return CreateScrollEffectList<UIEffectList>(79f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, CommonDelta);
    }

    protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo cardInfo, ref IUIListObject imp)
    {
        EquipChooseNodeProxy one = EquipChooseNodeProxy.CreateItem(cardInfo, BtnCallback, ref imp, MLString.LianHua);
        return one;
    }

    /// <summary>
    /// Extends the base check with one more case: it is also true for the equipment whose ID equals
    /// FilterEquip.ID. When FilterEquip is null, only the base result counts.
    /// </summary>
    protected override bool OtherFilterCondition(OneEquipInfo cardInfo)
    {
        return base.OtherFilterCondition(cardInfo) || (FilterEquip != null && FilterEquip.ID == cardInfo.ID);
    }
}
