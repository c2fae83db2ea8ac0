/*
 * Equipment list page that builds its scroll list in Start and turns each equipment entry into a
 * choose node wired to the callback given in Init, so Init must run before Start. Subclasses can
 * move the list by overriding ListStartY.
 */
using System;

public class ChooseEquipPage : EquipListPageBase<EquipChooseNodeProxy>
{
    protected Action<OneEquipInfo> BtnCallback;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }
    protected virtual float ListStartY
    {
        get
        {
            return 90;
        }
    }

    public void Init(Action<OneEquipInfo> btnCallback)
    {
        BtnCallback = btnCallback;
    }

    public override void Start()
    {
        base.Start();

        CreateList();
        ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
    }



    protected override UIEffectList CreateScrollList()
    {
        // The list runs from ListStartY down to the background bottom, converted from screen to
        // local units.
        return this.CreateScrollEffectList<UIEffectList>(ListStartY, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, CommonDelta);
    }

    protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp)
    {
        return EquipChooseNodeProxy.CreateItem(equipInfo, BtnCallback, ref imp);
    }


}
