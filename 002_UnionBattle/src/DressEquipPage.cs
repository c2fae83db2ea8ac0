/*
 * Page for swapping the equipment in one slot. It lists items of the slot's type, passes the
 * currently worn item to each node, and adds a remove button that asks the server to take that
 * item off. Init must run before Start to supply the worn item, the slot type and both callbacks.
 */
using System;
using UnityEngine;
using LitJson;

class DressEquipPage : ChooseEquipPage
{
    //装备列表更新项会用到的数据    
    private OneEquipInfo _maskEquip;          //遮罩，脱下的装备

    private Action _removeCallback;

    private int _type;

    public override string Title
    {
        get { return MLString.XuanZe_GengHuan_ZhuangBei; }
        set { base.Title = value; }
    }

    #region init datas

    protected override float ListStartY
    {
        get { return 72.93653f; }
    }

    #endregion init

    #region Init

    /// <summary>
    /// 更换某件套装的刷新
    /// </summary>
    /// <param name="type"></param>
    /// <param name="maskEquip"></param>
    public void Init(OneEquipInfo maskEquip, int type, Action<OneEquipInfo> btnCallback, Action removeCallback)
    {
        Init(btnCallback);

        _maskEquip = maskEquip;
        _removeCallback = removeCallback;
        _type = type;
    }

    #endregion

    #region Start

    public override void Start()
    {
        base.Start();
        // The remove button is greyed when nothing is worn; RemoveCallback still checks this and
        // shows a tip.
        TexButton removeBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-46, 81.17696f, -200), RemoveCallback,
                                                        MLString.YI_CHU, "CommonBtnUI/button_H");
        if (_maskEquip == null)
        {
            removeBtn.SetGray();
        }

        #region 引导

        // During the tutorial, the select button of the first list node is handed to the guide.
        if (GuidePage.isGuiding)
        {
            var equipProxy = ScrollList.GetItem(0) as EquipChooseNodeProxy;
            if (equipProxy != null)
            {
                var node = equipProxy.GetImplement() as EquipChooseNode;
                if (node != null)
                {
                    GuidePage.CheckGuide(this, GuidePage.GuideType.WuQi_Select, node.selectButton.Btn);
                }
            }
        }

        #endregion
    }

    #endregion

    #region remove equip

    private void RemoveCallback()
    {
        if (_maskEquip == null)
        {
            CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.MeiYou_ZhuangBei, 2.5f);
            return;
        }

        // _removeCallback runs only from the response handler, after the server answers.
        new WebRequest(
            "userEquip", "equipRemove",
            (JsonData msg) =>
            {
                if (_removeCallback != null)
                    _removeCallback();
            }, new string[] { "equipID", _maskEquip.ID.ToString() });
    }

    #endregion

    protected override bool OtherFilterCondition(OneEquipInfo equipInfo)
    {
        // Returns true for the worn item itself and for any item whose Type differs from the
        // slot's.
        return (_maskEquip != null && _maskEquip.ID == equipInfo.ID) || _type != equipInfo.Type;
    }

    protected override void PaiXuCallback()
    {
        var EquipFilterAndTaxisPage = this.CreatePage<EquipFilterAndTaxisPage>(false);
        // After filter or sort changes, the list is rebuilt and its slide-in replayed before
        // QueDingAct runs.
        EquipFilterAndTaxisPage.Init(this, () =>
        {
            CreateList();
            ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
            QueDingAct();
        });
    }

    protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp)
    {
        // Unlike the base page, also passes the worn item to each node.
        return EquipChooseNodeProxy.CreateItem(equipInfo, _maskEquip, BtnCallback, ref imp);
    }
}
