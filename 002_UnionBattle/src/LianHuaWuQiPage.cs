/*
 * Reuses ChooseEquipPage with a weapons-only LianHuaEquipRule, a melt label on each row, and no
 * left button. Start adds four tabs in a row. The weapon tab has no action. The others switch to
 * the card, armour or treasure picker through LianHuaCommon, passing the same FilterCard and
 * FilterEquip so the selection carries over.
 */
using System;
using UnityEngine;

/// <summary>
/// Picker for the melt page limited to weapons (WuQi); the chosen item is handed back
/// through the Init callback.
/// </summary>
public class LianHuaWuQiPage : ChooseEquipPage {

    public OneEquipInfo FilterEquip;
    public OneCardInfo FilterCard;

    public override string Title
    {
        // The getter always returns LianHua, whatever is assigned through the setter.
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

    private EquipFilterAndTaxisFactory factory;
    protected override EquipFilterAndTaxisFactory Factory
    {
        get
        {
            // Built on first use and kept for the page's lifetime.
            if (factory == null)
            {
                factory = new LianHuaEquipRule(this, EquipType.WuQi);
            }
            return factory;
        }
    }

    public override void Start()
    {
        base.Start();

        float x = -50;
        // Tabs sit 33 units apart: x = -50, -17, 16, 49.
        ComUICtrl.CreateTexButton(gameObject, new Vector3(x, 85, -210), delegate()
        {
            LianHuaCommon.GotoWuJiangPage(FilterCard, FilterEquip);
        }, MLString.WU_JIANG, "CommonBtnUI/Tab_1");

        x += 33;
        // No action: this is the current weapon tab.
        ComUICtrl.CreateTexButton(gameObject, new Vector3(x, 85, -210), null, MLString.EquipType_WuQi, "CommonBtnUI/Tab_2");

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
        return CreateScrollEffectList<UIEffectList>(79f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, CommonDelta);
    }

    protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo cardInfo, ref IUIListObject imp)
    {
        EquipChooseNodeProxy one = EquipChooseNodeProxy.CreateItem(cardInfo, BtnCallback, ref imp, MLString.LianHua);
        return one;
    }

    protected override bool OtherFilterCondition(OneEquipInfo cardInfo)
    {
        // Adds the item whose ID equals FilterEquip's to those the base condition matches; with no
        // FilterEquip, only the base condition applies.
        return base.OtherFilterCondition(cardInfo) || (FilterEquip != null && FilterEquip.ID == cardInfo.ID);
    }
}
