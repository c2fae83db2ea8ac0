/*
 * Shows the shop as a paged scrolling list whose first row holds four tab buttons. Start builds
 * the scroll list, the page controls and the tabs, then loads tab 0. CreateShopItemList filters
 * and sorts the item table into four lists and picks one by tab, and ResetItems fills up to
 * mPerPageMaxCount reusable ShangDianItem rows for mPageIndex. The page buttons change mPageIndex
 * and call ResetItems, and ShangDianItem calls ResetItems after a purchase dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

class ShopPanel : MyPanelBase
{
    private Action theUpdateCallBack;

    #region ui声明
    UIEffectList scrollList;
    UIListItemContainer topItem;

    #endregion

    #region 成员声明
    float start = 10;
    float end = -10;
    float width = 140;
    float scrollTo; //滚动位置
    /// <summary>
    /// Page numbers start at 1; the first item index on a page is (mPageIndex - 1) *
    /// mPerPageMaxCount.
    /// </summary>
    int mPageIndex = 1;
    int mPerPageMaxCount = 8;



    SpriteText mPageIndexText;
    ImageButton mPageUpBtn;
    ImageButton mPageDownBtn;
    int mMaxPageIndex = 0;


    List<OneItemInfo> mItemDataList = new List<OneItemInfo>();
    List<OneItemInfo> mItemDataList1 = new List<OneItemInfo>();
    List<OneItemInfo> mItemOtherList = new List<OneItemInfo>();
    List<OneItemInfo> mItemPopularList = new List<OneItemInfo>();
    List<OneItemInfo> mItemFudaiList = new List<OneItemInfo>();
    List<TexStateButton> Shop_btns = new List<TexStateButton>();


    #endregion

    #region 获取父类引用
    BazaarPage parent;
    BazaarPage Parent
    {
        get
        {
            if (parent == null)
            {
                parent = PageBase.GetParent<BazaarPage>(gameObject);
            }
            return parent;
        }
    }
    #endregion

    #region 外部接口
    public void SetData(float start, float end, float width, float scrollTo = 0)
    {
        this.start = start;
        // The end argument is not stored. end is always set to -57.34, which Start uses for the
        // list bottom, the divider line and the cut-out area.
        this.end = -57.34f;
        this.width = width;
        this.scrollTo = scrollTo;
    }
    #endregion
    #region 重写函数
    public override void Start()
    {
        base.Start();

        scrollList = PageBase.getParentPage(gameObject).CreateScrollEffectList<UIEffectList>(gameObject, start, end, "PageList", width, true, 1.2f);
        scrollList.transform.parent = gameObject.transform;
        ComUICtrl.DigSizeHole(gameObject, PageBase.GetParent<PageBase>(gameObject).BG_Name,
                     new Vector3(0, 0, -100),
                     new Rect(0, 0, 640, 960),
                     new Vector2(-100, -300),
                     new Vector2(100, end), true);
        float index_y = -63f;
        GameObject top = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -200), "PageObj", false);

        Goblin.CreateSimple(top.transform, new Vector3(0, this.end, -1), "CommonBtnUI/bg_xian", null, GBE_Anchor.MiddleCenter);

        mPageIndexText = ComUICtrl.CreatText(top, new Vector3(0, index_y, -1), "Index", "1/1", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        mPageDownBtn = ComUICtrl.CreateImageButton(top, new Vector3(30f, index_y, -1), "BtnTexture/next", pageDownCallback, string.Empty);
        mPageUpBtn = ComUICtrl.CreateImageButton(top, new Vector3(-30f, index_y, -1), "CommonBg/shangye", pageUpCallback, string.Empty);

        // Holds the four tab buttons and becomes item 0 of the scroll list; every rebuild loop
        // starts at index 1 so this row stays.
        topItem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        for (int i = 0; i < 4; i++)
        {
            // idx copies i so each click closure captures its own tab index instead of the shared
            // loop variable.
            int idx = i;
            TexStateButton btn = ComUICtrl.CreateTexStateButton(topItem.gameObject, new Vector3(-52f + 35f * i, 0, -1), Parent.shop_tabtype[i], () =>
               {
                   // Switching tabs always returns to page 1.
                   mPageIndex = 1;
                   CreateShopItemList(idx);
                   setBtnState(idx);
               });
            Shop_btns.Add(btn);
            if (i == 0)
            {
                setBtnState(idx);
            }
        }
        scrollList.AddItem(topItem);

        CreateShopItemList(0);
    }

    /// <summary>
    /// Sorts discounted items, those in DaojuDazheInfo, ahead of all others, each group by
    /// ascending ID, by adding 10000 to the IDs of items without a discount. Example: discounted 20
    /// stays 20 and plain 5 becomes 10005, so 20 comes first. The groups stay separate only for IDs
    /// below 10000. Under IsFHDev, ID 9 becomes -1 and sorts before everything.
    /// </summary>
    private int itemComparer(int x, int y)
    {
        int a = x;
        int b = y;
        bool xDaZhe = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo.ContainsKey(x);
        bool yDaZhe = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo.ContainsKey(y);
        if (!xDaZhe)
        {
            a += 10000;
        }
        if (!yDaZhe){
            b += 10000;
        }
        if (GameConfig.IsFHDev())
        {
            if (x == 9)
            {
                a = -1;
            }
            if (y == 9)
            {
                b = -1;
            }
        }
        return a - b;
    }

    /// <summary>
    /// 设置按钮的状态
    /// </summary>
    /// <param name="idx"></param>
    void setBtnState(int idx)
    {
        foreach (TexStateButton btn in Shop_btns)
        {
            btn.SetButtonState(1);
        }
        // Every tab is set to state 1 first, so only the chosen tab ends up in state 2.
        Shop_btns[idx].SetButtonState(2);
    }
    /// <summary>
    /// 创建商店
    /// </summary>
    void CreateShopItemList(int btnIdx)
    {
        int i = 1;
        // i never changes: each removal shifts the next row into index 1, so the loop removes
        // every row except the tab row.
        while (i < scrollList.Count)
        {
            scrollList.RemoveItem(i, true, true);
        }

        mItemDataList1.Clear();
        mItemOtherList.Clear();
        mItemPopularList.Clear();
        mItemFudaiList.Clear();

        List<int> keys = GameDataMng.GameInfo.Item.Keys.ToList();
        keys.Sort(itemComparer);

        foreach (int key in keys)
        {
            OneItemInfo oneItem = GameDataMng.GameInfo.Item[key];
            if (oneItem.Status == 0)
            {
                continue;
            }
            if (oneItem.Type == ItemType.BUY_ONE || oneItem.Type == ItemType.DAY_ONE)
            {
                continue;
            }
            // An item can go into several lists, and every item kept by the filters goes into
            // mItemDataList1 for tab 0.
            if (oneItem.Type == ItemType.SHANGCHENG)
            {
                mItemOtherList.Add(oneItem);
            }
            if (oneItem.isHot == 1)
            {
                mItemPopularList.Add(oneItem);
            }
            if (oneItem.isBag == 1)
            {
                mItemFudaiList.Add(oneItem);
            }
            mItemDataList1.Add(oneItem);
        }

        if (btnIdx == 0)
        {
            // mItemDataList refers to the chosen list rather than a copy, so the next rebuild's
            // Clear also empties it.
            mItemDataList = mItemDataList1;
        }
        if (btnIdx == 1)
        {
            mItemDataList = mItemPopularList;
        }
        if (btnIdx == 2)
        {
            mItemDataList = mItemOtherList;
        }
        if (btnIdx == 3)
        {
            mItemDataList = mItemFudaiList;
        }
        // Rounds the page count up: 8 items give 1 page and 9 give 2; an empty list gives 1 +
        // (-1)/8 = 1, because integer division truncates toward zero.
        mMaxPageIndex = 1 + (mItemDataList.Count - 1) / mPerPageMaxCount;
        ResetItems();
    }

    public void ResetItems()
    {
        int i = 1;
        // i counts rows from 1 to skip the tab row, and j starts at the page's first item, for
        // example item 8 on page 2.
        for (int j = (mPageIndex - 1) * mPerPageMaxCount; j < mItemDataList.Count; j++)
        {
            // A new row is created only when the page has more items than there are existing rows;
            // existing rows are refilled in place.
            if (i >= scrollList.Count)
            {
                ShangDianItem item = ComUICtrl.CreateComponent<ShangDianItem>(transform, Vector3.zero);
                scrollList.AddItem(item.gameObject);
            }

            ShangDianItem item2 = scrollList.GetItem(i) as ShangDianItem;
            item2.SetCardIDInfo(mItemDataList[j]);
            i++;
            // Stops once mPerPageMaxCount rows are filled, when i reaches 9.
            if (i >= mPerPageMaxCount + 1)
            {
                break;
            }
        }

        // Removes the extra rows left over from a previous page that was fuller.
        while (i < scrollList.Count)
        {
            scrollList.RemoveItem(i, true, true);
        }

        scrollList.ScrollListTo(scrollTo);
        scrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);

        mPageIndexText.Text = string.Format("{0}/{1}", mPageIndex, mMaxPageIndex);
        CheckBtnEnable();

    }
    #endregion

    void pageUpCallback()
    {
        // Disabled at once so repeated clicks can't change the page twice; CheckBtnEnable at the
        // end of ResetItems sets the real state.
        mPageUpBtn.controlIsEnabled = false;
        mPageIndex--;
        ResetItems();
    }

    void pageDownCallback()
    {
        mPageDownBtn.controlIsEnabled = false;
        mPageIndex++;
        ResetItems();
    }

    public void CheckBtnEnable()
    {
        // Up is enabled only after page 1 and down only before the last page, so with a single
        // page both stay disabled.
        mPageUpBtn.controlIsEnabled = mPageIndex > 1;
        mPageDownBtn.controlIsEnabled = mPageIndex < mMaxPageIndex;
    }
}
