/*
 * Builds a scrolling list of LibaoItem rows, one for each item whose Status is not 0 and whose
 * type is BUY_ONE or DAY_ONE, sorted by ID. Start reads start, end, width and scrollTo, so SetData
 * has to be called before Start runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class LibaoPanel : MyPanelBase
{
    #region ui声明
    UIEffectList scrollList;
    #endregion

    #region 成员声明
    float start;
    float end;
    float width;
    float scrollTo;

    #endregion

    #region 外部接口
    public void SetData(float start, float end, float width, float scrollTo = 0)
    {
        this.start = start;
        this.end = end;
        this.width = width;
        this.scrollTo = scrollTo;
    }
    #endregion
    #region 重写函数
    public override void Start()
    {
        base.Start();

        scrollList = PageBase.getParentPage(gameObject).CreateScrollEffectList<UIEffectList>(gameObject, start, end, "PageList", width, true, 1.2f);
        // Reparenting puts the scroll list under this panel, so it is destroyed along with the
        // panel.
        scrollList.transform.parent = gameObject.transform;

        CreateLibaoItemList();

    }

    #endregion
    void CreatPageBG()
    {
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0f, 30f, 3f), gbd_CommonBg.chose_BG);
    }

    /// <summary>
    /// 创建礼包列表
    /// </summary>
    void CreateLibaoItemList()
    {
        // Existing rows are cleared first, so calling this again does not duplicate them.
        scrollList.ClearList(true);
        List<OneItemInfo> tempOneItemInfoList = new List<OneItemInfo>();
        foreach (KeyValuePair<int, OneItemInfo> item in GameDataMng.GameInfo.Item)
        {
            OneItemInfo oneItem = item.Value;
            // Items with Status 0 are left out, as are all types other than BUY_ONE and DAY_ONE;
            // ShopPanel excludes exactly these two types.
            if (oneItem.Status == 0)
            {
                continue;
            }
            if (oneItem.Type != ItemType.BUY_ONE && oneItem.Type != ItemType.DAY_ONE)
            {
                continue;
            }
            tempOneItemInfoList.Add(oneItem);
        }
        // Dictionary enumeration order is not defined, so sorting by ID gives a fixed display
        // order.
        tempOneItemInfoList.Sort(new ItemIdFirst());

        foreach (OneItemInfo oneItem in tempOneItemInfoList)
        {
            LibaoItem item = ComUICtrl.CreateComponent<LibaoItem>(transform, Vector3.zero);
            item.SetCardIDInfo(oneItem);
            scrollList.AddItem(item.gameObject);
        }
        // Scrolling happens only after every row is added, so the offset is applied to the full
        // list.
        scrollList.ScrollListTo(scrollTo);
        scrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
    }

    private class ItemIdFirst : Comparer<OneItemInfo>
    {
        public override int Compare(OneItemInfo x, OneItemInfo y)
        {
            return x.ID.CompareTo(y.ID);
        }
    }
}
