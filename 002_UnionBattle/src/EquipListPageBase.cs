using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// 装备列表 及过滤 分页类
/// </summary>
public abstract class EquipListPageBase<T> : FilterAndTaxisProxy<OneEquipInfo> where T : EquipNodeProxyBase
{
    /// <summary>
    /// 滚动条
    /// </summary>
    protected UIEffectList ScrollList;
    protected const float CommonDelta = 1.2f;
    protected OneEquipInfo mSelectedCard;

    private EquipFilterAndTaxisFactory factory;
    protected virtual EquipFilterAndTaxisFactory Factory
    {
        get
        {
            if (factory == null)
            {
                factory = new EquipFilterAndTaxisFactory(this);
            }
            return factory;
        }
    }

    public OneEquipInfo SelectCard
    {
        get { return mSelectedCard; }
        set { mSelectedCard = value; }
    }

    public virtual string Title { get; set; }
    protected virtual string RightText
    {
        get
        {
            return MLString.FAN_HUI;
        }
    }

    protected virtual Action RightButtonCallback
    {
        get
        {
            return FanHuiCallback;
        }
    }
    protected virtual string LeftText
    {
        get
        {
            return MLString.PAI_XU;
        }
    }

    protected virtual Action LeftButtonCallback
    {
        get
        {
            return PaiXuCallback;
        }
    }

    public override void Start()
    {
        base.Start();

        Factory.SetFilterAndComparer();

        CreateTitle2(gameObject, -200, this.Title, this.LeftText, this.LeftButtonCallback, this.RightText, this.RightButtonCallback);

        ScrollList = CreateScrollList();
    }

    /// <summary>
    /// 左按钮 回调
    /// </summary>
    protected virtual void PaiXuCallback()
    {
        var page = this.CreatePage<SortEquipFilterAndTaxisPage>(false);
        page.Init(this, () =>
        {
            CreateList();
            ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
            QueDingAct();
        });
    }



    /// <summary>
    /// 创建滚动列表
    /// </summary>
    protected abstract UIEffectList CreateScrollList();

    /// <summary>
    /// 根据获得的数据Info创建Node
    /// </summary>
    /// <param name="equipInfo">数据</param>
    /// <returns>创建完的NODE</returns>
    protected abstract T CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp);

    protected virtual void QueDingAct()
    {

    }

    /// <summary>
    /// 创建列表
    /// </summary>
    protected virtual void CreateList()
    {
        ScrollList.ClearList(true);
        List<OneEquipInfo> equips = GetValidList(GameDataMng.UserInfo.userEquip);
        if (equips.Count == 0)
        {
            ComUICtrl.CreatListNoItemTip(MLString.MEI_YOU_FU_HE_ZHUANG_BEI, ScrollList, 0, false, " ", null);
            return;
        }

        equips.Sort(this.Comparer);

        int count = 0;
#if UNITY_IPHONE ||UNITY_ANDROID
        IUIListObject[] mBuffer = new IUIListObject[6];
#else
        IUIListObject[] mBuffer = new IUIListObject[15];
#endif

        int selectIndex = 0;
        foreach (var info in equips)
        {
            var node = CreateOneNodes(info, ref mBuffer[count % mBuffer.Length]);
            if (count < mBuffer.Length)
            {
                node.GetImplement().Index = ScrollList.Count;
            }
            ScrollList.AddProxyItem(node);

            if (this.SelectCard != null && info.ID == this.SelectCard.ID)
            {
                selectIndex = count;
            }
            count++;
        }

        IUIListObject itm = ScrollList.GetItem(selectIndex);
        var percent = -itm.localPosition.y / ScrollList.UnviewableArea;
        percent = Mathf.Clamp01(percent); 
        ScrollList.ScrollListTo(percent);
        ScrollList.ScrollToItem(selectIndex, 1);

        count = selectIndex;
        for (; count < selectIndex + mBuffer.Length && count < ScrollList.Count; count++)
        {
            var node = ScrollList.GetItem(count) as T;
            if (node != null)
            {
                node.LinktoImp();
            }
        }
    }

    /// <summary>
    /// 返回按钮回调
    /// </summary>
    protected virtual void FanHuiCallback()
    {
        DestroySelf();
    }

}
