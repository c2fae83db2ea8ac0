/*
 * A modal page where the player picks equipment star filters and one sort order, then confirms.
 * Start builds the background, then the buttons, then restores their states from the arrays
 * ComUICtrl.GetArray returns for the factory's keys. Init must run first, because that step reads
 * FilterAndTaxisFactory. Confirming copies the button states into the factory, applies its filter
 * and comparer, runs QueDingAct and destroys the page.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;


class EquipFilterAndTaxisPage : FilterAndTaxisPage<OneEquipInfo>
{
    protected Goblin GbBg;

    private string[] _filterArray;
    /// <summary>
    /// Created once and cached. Its six labels make six filter buttons.
    /// </summary>
    protected override string[] FilterArray
    {
        get
        {
            return _filterArray ?? (_filterArray = new string[] {
                    MLString.EquipFilter_LingXingZhuangbei, 
                    MLString.EquipFilter_YiXingZhuangbei,
                    MLString.EquipFilter_ErXingZhuangbei,
                    MLString.EquipFilter_SanXingZhuangbei,
                    MLString.EquipFilter_SiXingZhuangbei,
                    MLString.EquipFilter_WuXingZhuangbei});
        } 
    }

    private string[] _taxisArray;
    /// <summary>
    /// Each of these two labels becomes a row with two sort buttons, so TaxisBtns ends up with four
    /// entries.
    /// </summary>
    protected override string[] TaxisArray
    {
        get
        {
            return _taxisArray ?? (_taxisArray = new string[] { MLString.AN_PIN_ZHI_PAI_XU, MLString.AN_DENG_JI_PAI_XU }); 
        }
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Optional callback run after the new filter and comparer are applied and before the page is
    /// destroyed.
    /// </summary>
    public Action QueDingAct;

    /// <summary>
    /// Lays the buttons out three per row. With six labels, indices 0 to 2 sit at y -12.5 with x at
    /// -26.5432, 10.4568 and 47.4568. Indices 3 to 5 sit 16 lower, at y -28.5.
    /// </summary>
    protected override void CreateFilterBtns(string[] array)
    {
        float btnX = -26.5432f;
        float btnY = -12.5f;
        for (int i = 0; i < array.Length; i++)
        {
            StateButton btn = CreateFilterStateBtn(i, new Vector3(btnX, btnY, -1.0f));
            FilterBtns.Add(btn);
            ComUICtrl.CreatText(btn.gameObject, new Vector3(-7.244602f, 0f, 0), "ZhuangBeiXingJi_" + i, array[i], Color.white, FontSize.None,
                     SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 24, 0.0f, true);
            if (i % 3 == 2)
            {
                btnX = -26.5432f;
                btnY -= 16f;
            }
            else
            {
                btnX += 37f;
            }
        }
    }

    /// <summary>
    /// Row i passes i * 2 because each row appends two buttons. Row 0 owns TaxisBtns 0 and 1, and
    /// row 1 owns TaxisBtns 2 and 3. That index matches the list position only because the buttons
    /// are appended in this order.
    /// </summary>
    protected override void CreateTaxisBtns(string[] array)
    {
        float curY = 37.5f;
        for (int i = 0; i < array.Length; i++)
        {
            CreateOneTypePaiBtn(i * 2, new Vector3(-1.7284f, curY, -1f), array[i]);
            curY -= 16f;
        }
        Goblin.CreateSimple(GbBg.transform, new Vector3(0, 4.5f, -1.0f), "CommonBg/Separator");

    }

    /// <summary>
    /// The factory built here supplies the keys, defaults and final SetFilterAndComparer used by
    /// this page.
    /// </summary>
    public void Init(IFilterAndTaxis<OneEquipInfo> iFilterAndTaxis, System.Action queDingAct = null)
    {
        FilterAndTaxisFactory = new EquipFilterAndTaxisFactory(iFilterAndTaxis);
        QueDingAct = queDingAct;
    }

    /// <summary>
    /// CreatBg must come before CreateBtns, which parents everything to GbBg. SetBtnState must come
    /// last, since it indexes FilterBtns and TaxisBtns.
    /// </summary>
    public override void Start()
    {
        base.Start();
        CreatBg();
        CreateBtns();
        SetBtnState();
    }

    private void CreatBg()
    {
        ComUICtrl.CreatBlackNoBottom(gameObject, .5f);

        GbBg = Goblin.CreateSimple(transform, new Vector3(0, 11f, 1f), "CommonBg/MsgBoxBg_Big");
        ComUICtrl.CreatText(GbBg.gameObject, new Vector3(0, 60.85f, -1f),
               "titleText", MLString.PAI_LIE_SHUN_XU, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0.0f, true);
    }

    protected virtual void CreateBtns()
    {
        CreateFilterBtns(FilterArray);
        CreateTaxisBtns(TaxisArray);
        ComUICtrl.CreateTexButton(GbBg.gameObject, new Vector3(0, -52f, -1f), DoBtnCallback, 
            MLString.QUE_DING, "CommonBtnUI/button_H");
    }

    protected StateButton CreateFilterStateBtn(int btnIndex, Vector3 pos)
    {
        StateButton btn = ComUICtrl.CreateStateButton(GbBg.gameObject, pos, "CardGroupItem/ListSelect",
            () => { SetFilterBtnState(btnIndex); });
        return btn;
    }

    /// <summary>
    /// Each filter button toggles on its own: state 1 becomes HIGHLIGHT and state 2 becomes NORMAL.
    /// Any other state is left as it is.
    /// </summary>
    private void SetFilterBtnState(int btnIndex)
    {
        switch (FilterBtns[btnIndex].getState())
        {
            case 1:
                FilterBtns[btnIndex].SetButtonState((int)StateButton.BUTTON_STATE.HIGHLIGHT);
                break;
            case 2:
                FilterBtns[btnIndex].SetButtonState((int)StateButton.BUTTON_STATE.NORMAL);
                break;
        }
    }

    protected virtual void DetermineBtns()
    {
        DetermineFilterState(FilterBtns);
        DetermineTaxisState(TaxisBtns);
    }

    /// <summary>
    /// The button states are written into the factory before SetFilterAndComparer, so the filter
    /// and sort use the player's final choices.
    /// </summary>
    private void DoBtnCallback()
    {
        DetermineBtns();
        FilterAndTaxisFactory.SetFilterAndComparer();
        if (QueDingAct != null)
            QueDingAct();
        Destroy(gameObject);
    }

    /// <summary>
    /// Builds one sort row: a label on the left and a high-to-low and low-to-high pair at btnIndex
    /// and btnIndex + 1. English shifts the label four units further left.
    /// </summary>
    protected void CreateOneTypePaiBtn(int btnIndex, Vector3 pos, string type)
    {
        GameObject btnObj = ComUICtrl.CreateObj(GbBg.gameObject, pos, "PaiBtnsObj");
        SpriteText text = ComUICtrl.CreatText(btnObj.gameObject, new Vector3(-50f, 0f, 0f), "Type", type, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 40, 0.0f, true);
        if (GameConfig.Language == LanguageType.EN)
        {
            text.transform.localPosition = new Vector3(-54f, 0f, 0f);
        }
        CreateOnePaiBtn(btnObj, btnIndex, new Vector3(4.9691f, -0f, 0), MLString.CONG_GAO_DAO_DI);
        CreateOnePaiBtn(btnObj, btnIndex + 1, new Vector3(46.9691f, -0f, 0), MLString.CONG_DI_DAO_GAO);

    }

    //创建这个id， 对应的“排序”按钮
    private void CreateOnePaiBtn(GameObject parent, int btnIndex, Vector3 pos, string upOrDown)
    {
        // Each button is appended to TaxisBtns, so its list position matches the btnIndex given to
        // its click handler.
        StateButton btnBg = ComUICtrl.CreateStateButton(parent, pos, "CommonBtnUI/choose",
                  () => { SetTaxisBtnState(btnIndex); });
        ComUICtrl.CreatText(btnBg.gameObject, new Vector3(-6.073499f, 0.368103f, 0f),
       "ShengJiang", upOrDown, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0.0f, true);

        TaxisBtns.Add(btnBg);
    }

    /// <summary>
    /// Works like a radio group. Every sort button is reset to NORMAL and then the chosen one is
    /// highlighted, so at most one sort stays active.
    /// </summary>
    private void SetTaxisBtnState(int btnIndex)
    {
        foreach (StateButton btnBg in TaxisBtns)
        {
            btnBg.SetButtonState((int)StateButton.BUTTON_STATE.NORMAL);
        }
        TaxisBtns[btnIndex].SetButtonState((int)StateButton.BUTTON_STATE.HIGHLIGHT);
    }

    protected virtual void SetBtnState()
    {
        SetFilterBtnsState(ComUICtrl.GetArray(FilterAndTaxisFactory.FilterKey, FilterAndTaxisFactory.DefaultFilter));
        SetTaxisBtnsState(ComUICtrl.GetArray(FilterAndTaxisFactory.TaxisKey, FilterAndTaxisFactory.DefaultTaxis));
    }

    /// <summary>
    /// Only the first HIGHLIGHT entry is applied. If none is found, no sort button is highlighted.
    /// </summary>
    private void SetTaxisBtnsState(IList<int> array)
    {
        for (int i = 0; i < array.Count; i++)
        {
            if (array[i] == (int)StateButton.BUTTON_STATE.HIGHLIGHT)
            {
                SetTaxisBtnState(i);
                return;
            }
        }
    }

    /// <summary>
    /// Values are applied by position, so the array needs no more entries than FilterBtns has.
    /// </summary>
    private void SetFilterBtnsState(IList<int> array)
    {
        for (int i = 0; i < array.Count; i++)
        {
            FilterBtns[i].SetButtonState(array[i]);
        }
    }
}
