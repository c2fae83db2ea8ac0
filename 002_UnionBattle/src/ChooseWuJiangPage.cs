using System;
using UnityEngine;

/// <summary>
/// A list of the user's cards to pick one from; the pick is handed to the action given to Init.
/// </summary>
public class ChooseWuJiangPage : WuJiangListPageBase<WuJiangChooseNodeProxy>
{
    public string TitleText;

    Action<OneCardInfo> chooseAct;

    protected override string Title
    {
        get { return TitleText; }
    }

    public void Init(Action<OneCardInfo> chooseAct)
    {
        this.chooseAct = chooseAct;
    }

    public override void Start()
    {
        base.Start();
        CreateList();
    }

    protected override UIEffectList CreateScrollList()
    {
        return CreateScrollEffectList<UIEffectList>(90, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, 1.2f);
    }

    protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        return WuJiangChooseNodeProxy.CreateItem(cardInfo, BtnCallback, ref imp, MLString.XUAN_ZE);
    }

    protected void BtnCallback(OneCardInfo cardInfo)
    {
        if (chooseAct != null)
        {
            chooseAct(cardInfo);
        }
    }
}
