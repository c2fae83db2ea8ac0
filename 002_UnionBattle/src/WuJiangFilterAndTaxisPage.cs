/*
 * A modal dialog for choosing how a card list is filtered and sorted. Start builds a dimmed
 * backdrop and panel, a grid of toggle filter buttons, a pair of mutually exclusive sort buttons
 * per sort entry, and a confirm button. It then restores button states from arrays read under the
 * factory's keys. Init must run before Start, because Start reads FilterAndTaxisFactory. On
 * confirm the button states are captured, the factory applies the filter and comparer, the
 * optional callback runs, and the dialog destroys itself.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 武将列表过滤和排序界面
/// </summary>
class WuJiangFilterAndTaxisPage : FilterAndTaxisPage<OneCardInfo>
{
    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    protected override string[] FilterArray
    {
        get
        {
            // Built on first access and cached in _filterArray; its length sets how many filter
            // buttons are created.
            return _filterArray ?? (_filterArray = new string[]
            {
                MLString.WuaJiangFilter_LingXingWuJiang,
                MLString.WuJiangFilter_YiXingWuJiang,
                MLString.WuJiangFilter_ErXingWuJiang,
                MLString.WuJiangFilter_SanXingWuJiang,
                MLString.WuJiangFilter_SiXingWuJiang,
                MLString.WuJiangFilter_WuXingWuJiang,
                MLString.WuJiangFilter_LiuXingWuJiang,
            });
        }
    }

    protected override string[] TaxisArray
    {
        get {
            return _taxisArray ?? (_taxisArray = new string[]{
                MLString.AN_PIN_ZHI_PAI_XU,
                MLString.AN_DENG_JI_PAI_XU,
            });
        }
    }

    Goblin _gbBg;
    public Action QueDingAct;

    protected override void CreateFilterBtns(string[] array)
    {
        float pos_x = -26.5432f;
        float pos_y = -3.0f;

        // Lays the buttons out in three columns 37 apart, moving down 15 after every third.
        // Example: i=0,1,2 sit at x -26.54, 10.46, 47.46 with y -3, and i=3 wraps to x -26.54 with
        // y -18.
        for (int i = 0; i < array.Length; i++)
        {
            var btn = CreatFilterBtn(i, new Vector3(pos_x, pos_y, -1));
            FilterBtns.Add(btn);

            float x = -7.244602f;

            ComUICtrl.CreatText(
                btn.gameObject,
                new Vector3(x, 0f, 0f),
                "ZhuangBeiXingJi",
                array[i],
                Color.white,
                FontSize.None,
                SpriteText.Anchor_Pos.Middle_Right,
                SpriteText.Alignment_Type.Left,
                24);

            if ((i % 3) == 2)
            {
                pos_x = -26.5432f;
                pos_y -= 15;
            }
            else
            {
                pos_x += 37;
            }
        }
    }

    protected override void CreateTaxisBtns(string[] array)
    {
        // Each sort entry takes two button indices, i*2 and i*2+1, on rows 15 apart starting at y
        // 39.
        int pos_y = 39;
        for (int i = 0; i < array.Length; i++)
        {
            CreateTaxisBtn(i * 2, new Vector3(-1.7284f, pos_y, -1), array[i]);
            pos_y -= 15;
        }
    }

    string[] _filterArray;
    string[] _taxisArray;

    public void Init(IFilterAndTaxis<OneCardInfo> iFilterAndTaxis, Action queDingAct = null)
    {
        // Wraps the given list source in a fresh factory; this replaces any factory set before.
        FilterAndTaxisFactory = new WuJiangFilterAndTaxisFactory(iFilterAndTaxis);
        QueDingAct = queDingAct;
    }

    public override void Start()
    {
        base.Start();

        // The background must come first because every button is parented to _gbBg. The buttons
        // must exist before SetBtnState indexes FilterBtns and TaxisBtns.
        CreateBg();
        CreateBtns();
        SetBtnState();
    }

    private void CreateBg()
    {
        ComUICtrl.CreatBlackNoBottom(gameObject, 0.5f);
        _gbBg = Goblin.CreateSimple(transform, new Vector3(0, 11, 1), "CommonBg/MsgBoxBg_Big");
        ComUICtrl.CreatText(_gbBg.gameObject, new Vector3(0f, 60.85f, -1),
            "titleText", MLString.PAI_LIE_SHUN_XU, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        Goblin.CreateSimple(_gbBg.transform, new Vector3(0, 10.5f, -1), "CommonBg/Separator");
    }

    private void CreateBtns()
    {
        CreateFilterBtns(FilterArray);
        CreateTaxisBtns(TaxisArray);
        ComUICtrl.CreateTexButton(_gbBg.gameObject, new Vector3(0, -52, -1),
            DoBtnCallback, MLString.QUE_DING);
    }

    private StateButton CreatFilterBtn(int btnIndex, Vector3 pos)
    {
        var btn = ComUICtrl.CreateStateButton(_gbBg.gameObject, pos,
            "CardGroupItem/ListSelect", () => SetFilterBtnState(btnIndex), string.Empty,
            FontSize.None, 100);
        return btn;
    }

    /// <summary>
    /// Toggles between states 1 and 2; a button in any other state is left as it is.
    /// </summary>
    private void SetFilterBtnState(int btnIndex)
    {
        switch (FilterBtns[btnIndex].getState())
        {
            case 1:
                FilterBtns[btnIndex].SetButtonState(2, 0);
                break;
            case 2:
                FilterBtns[btnIndex].SetButtonState(1, 0);
                break;
        }
    }

    private void DoBtnCallback()
    {
        // Button states are read into the base class before the factory applies them. Destroy
        // comes last, after the callback has run.
        DetermineFilterState(FilterBtns);
        DetermineTaxisState(TaxisBtns);
        FilterAndTaxisFactory.SetFilterAndComparer();

        if (QueDingAct != null)
        {
            QueDingAct();
        }

        Destroy(gameObject);
    }

    private void CreateTaxisBtn(int btnIndex, Vector3 pos, string type)
    {
        var parent = ComUICtrl.CreateObj(_gbBg.gameObject, pos, "TaxisBtnsObj", false);
        float pos_offex = -50f;
        if (GameConfig.Language == LanguageType.EN) { pos_offex = -55.46542f; }
        ComUICtrl.CreatText(parent.gameObject, new Vector3(pos_offex, 0, 0),
            "Type", type, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Center, 40);
        // The high-to-low button gets btnIndex and the low-to-high button gets btnIndex+1. Because
        // TaxisBtns.Add runs in creation order, list positions match these indices.
        CreateTaxisBtn(parent, btnIndex, new Vector3(4.9691f, 0), MLString.CONG_GAO_DAO_DI);
        CreateTaxisBtn(parent, btnIndex + 1, new Vector3(46.9691f, 0), MLString.CONG_DI_DAO_GAO);
    }

    private void CreateTaxisBtn(GameObject parent, int btnIndex, Vector3 pos, string upOrDown)
    {
        var btn = ComUICtrl.CreateStateButton(parent, pos,
            "CommonBtnUI/choose", () => SetTaxisBtnState(btnIndex), string.Empty,
            FontSize.None, 100);
        ComUICtrl.CreatText(btn.gameObject, new Vector3(-6.073499f, 0.368103f, 0f),
            "ShengJiang", upOrDown, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right,
            SpriteText.Alignment_Type.Left, 40);
        TaxisBtns.Add(btn);
    }

    private void SetTaxisBtnState(int btnIndex)
    {
        // Exclusive choice: every sort button is reset to state 1, then only the pressed one is
        // set to 4.
        foreach (var btn in TaxisBtns)
        {
            btn.SetButtonState(1, 0);
        }
        TaxisBtns[btnIndex].SetButtonState(4, 0);
    }

    private void SetBtnState()
    {
        // ComUICtrl.GetArray receives each factory key together with its default, and the results
        // seed the button states.
        SetFilterBtnsState(ComUICtrl.GetArray(FilterAndTaxisFactory.FilterKey,
            FilterAndTaxisFactory.DefaultFilter));
        SetTaxisBtnsState(ComUICtrl.GetArray(FilterAndTaxisFactory.TaxisKey,
            FilterAndTaxisFactory.DefaultTaxis));
    }

    private void SetFilterBtnsState(IList<int> array)
    {
        // The array is indexed against FilterBtns, so it must not be longer than the button list.
        for (int i = 0; i < array.Count; i++)
        {
            FilterBtns[i].SetButtonState(array[i], 0);
        }
    }

    private void SetTaxisBtnsState(IList<int> array)
    {
        for (int i = 0; i < array.Count; i++)
        {
            // The first entry equal to 4 selects that sort button; if no entry is 4, no sort
            // button is selected.
            if (array[i] == 4)
            {
                SetTaxisBtnState(i);
                break;
            }
        }
    }
}
