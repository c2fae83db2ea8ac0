/*
 * Pages a fixed pool of reusable rows through a UIScrollList. The current page's rows slide out
 * sideways with staggered iTween moves, and the new page's rows slide in from the opposite side.
 * Init builds one row per page slot and must run before any paging. Next and Prev change the page
 * number and use Invoke to schedule a fade-in for when the fade-out should be done. The fade-in
 * resizes the scroll list to the page's row count, calls initItem for each row with its absolute
 * item number, and then schedules fadeEnd, which re-enables touch scrolling. The isFading flag
 * blocks new page turns until fadeEnd clears it.
 */
using System;
using UnityEngine;

public class UIListPager : MonoBehaviour
{
    public delegate void InitItemDel(UIListItemContainer item, int itemNo);

    private UIScrollList scrollList;

    private int curPageNo = 0;

    private int totalItem = 0;

    /// <summary>
    /// Page count rounded up, set in Init.
    /// </summary>
    private int totalPage;

    public InitItemDel initItem;

    public Action OnPageChanged;

    private bool hasController = false;

    private float ctrlOffsetY;

    private int itemNumOfPage = 10;

    /// <summary>
    /// Floor on how many rows fix keeps in the scroll list when the last page is short.
    /// </summary>
    private int minItemNumOfPage = 3;

    /// <summary>
    /// One container per page slot. The same containers are refilled by initItem for every page
    /// rather than recreated.
    /// </summary>
    private UIListItemContainer[] items;

    public float fadeDistance = 135f;

    /// <summary>
    /// Set when a page turn starts and cleared in fadeEnd. Next and Prev return early while it is
    /// set.
    /// </summary>
    private bool isFading = false;

    /// <summary>
    /// Duration of each row's tween. Delay is the stagger added per animated row.
    /// </summary>
    private float time = 0.2f;

    private float delay = 0.1f;

    public int MinItemNumOfPage
    {
        set { minItemNumOfPage = value; }
    }

    public int CurPageNo
    {
        get { return curPageNo; }
    }

    public int TotalPage
    {
        get { return totalPage; }
    }

    public bool HasController
    {
        set { hasController = value; }
    }

    public float CtrlOffsetY
    {
        set { ctrlOffsetY = value; }
    }

    public void Init<T> (UIScrollList scrollList, int totalItem, int itemNumOfPage, InitItemDel initItem, int startIndex = 1) where T : UIListItemContainer
    {
        this.scrollList = scrollList;
        this.totalItem = totalItem;
        this.itemNumOfPage = itemNumOfPage;
        this.initItem = initItem;
        // Ceiling division: 25 items at 10 per page gives (25 + 9) / 10 = 3 pages.
        totalPage = (totalItem + itemNumOfPage - 1) / itemNumOfPage;
        // startIndex is a 1-based page number, not an item index, and is clamped into the page
        // range.
        curPageNo = Mathf.Clamp(startIndex, 1, totalPage);
        // Calling Init again destroys the previous pool before building a new one.
        if(items != null)
        {
            foreach(UIListItemContainer item in items)
            {
                UnityEngine.Object.Destroy(item.gameObject);
            }
        }
        items = new UIListItemContainer[itemNumOfPage];
        for (int i = 0; i < itemNumOfPage; i++)
        {
            // The list starts with itemNumOfPage rows whatever totalItem is. fix trims it to the
            // page size later.
            items[i] = ComUICtrl.CreateComponent<T>(null, Vector3.zero);
            scrollList.AddItem(items[i]);
        }
    }

    public float FadeDistance
    {
        set { fadeDistance = value; }
    }
    public float Time
    {
        set { time = value; }
    }
    public float Delay
    {
        set { delay = value; }
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public bool HasPrev()
    {
        return curPageNo > 1;
    }

    public void Prev()
    {
        if (!HasPrev())
            return;

        if (isFading)
            return;
        isFading = true;

        // Turned back on in fadeEnd once the new page has settled.
        scrollList.touchScroll = false;
        // fadeOut reads curPageNo, so it has to run before the page number changes. A positive x
        // sends the rows off to the right, and the new page then enters from the left.
        int num = fadeOut(fadeDistance);
        curPageNo--;
        // Waits for the last staggered tween. With time 0.2, delay 0.1 and 4 animated rows, the
        // fade-in starts after 0.2 + 0.1 × 5 = 0.7 s.
        Invoke("fadeInFromLeft", time + delay * (num + 1));
    }

    public bool HasNext()
    {
        return curPageNo < totalPage;
    }

    public void Next()
    {
        if (!HasNext())
            return;

        if (isFading)
            return;
        isFading = true;

        scrollList.touchScroll = false;
        int num = fadeOut(-fadeDistance);
        curPageNo++;
        Invoke("fadeInFromRight", time + delay * (num + 1));
    }

    private int fadeOut(float posX)
    {
        // Maps the page to absolute item indices. Page 2 at 10 per page covers items 10..19, which
        // are slots 0..9.
        int startIndex = (curPageNo - 1) * itemNumOfPage;
        int endIndex = curPageNo * itemNumOfPage;
        int count = 0;
        for (int i = startIndex; i < totalItem && i < endIndex; i++)
        {
            int itemIndex = i - startIndex;
            // Hidden rows are skipped and don't add to count, so the visible rows animate back to
            // back.
            if (!items[itemIndex].gameObject.activeSelf)
                continue;
            iTween.MoveTo(items[itemIndex].gameObject,
                iTween.Hash("x", posX, "time", time, "delay", delay * count));
            count++;
        }
        return count;
    }

    /// <summary>
    /// Shows the current page sliding in from the right without a fade-out first, for example on
    /// first display.
    /// </summary>
    public void FadeIn()
    {
        fadeInFromRight();
    }

    private void fadeInFromRight()
    {
        fix();
        // Every slot, filled or not, is parked off-screen before fadeIn brings the page's rows to
        // x 0.
        for (int i = 0; i < itemNumOfPage; i++)
        {
            setPosX(items[i], fadeDistance);
        }
        fadeIn();
    }

    private void fadeInFromLeft()
    {
        fix();
        for (int i = 0; i < itemNumOfPage; i++)
        {
            setPosX(items[i], -fadeDistance);
        }
        fadeIn();
    }

    private void setPosX(UIListItemContainer item, float posX)
    {
        Vector3 itemPos = item.transform.localPosition;
        itemPos.x = posX;
        item.transform.localPosition = itemPos;
    }

    private void fadeIn()
    {
        // Fires before rows are refilled, with curPageNo already holding the new page.
        if (OnPageChanged != null)
        {
            OnPageChanged();
        }
        int startIndex = (curPageNo - 1) * itemNumOfPage;
        int endIndex = curPageNo * itemNumOfPage;
        int count = 0;
        scrollList.ScrollListTo(0);
        // On page 0 (no items) startIndex is negative, so the i >= 0 test stops the loop at once.
        for (int i = startIndex; i >= 0 && i < totalItem && i < endIndex; i++)
        {
            int itemIndex = i - startIndex;
            // initItem may deactivate the row, so the active check comes after it.
            initItem(items[itemIndex], i);
            if (!items[itemIndex].gameObject.activeSelf)
            {
                // A row hidden by initItem is snapped to x 0 without a tween, so it sits in place
                // if shown later.
                setPosX(items[itemIndex], 0);
                continue;
            }
            iTween.MoveTo(items[itemIndex].gameObject,
                iTween.Hash("x", 0, "time", time, "delay", delay * count));
            count++;
        }
        // Same timing rule as the fade-out: time plus one delay per animated row, plus one more.
        Invoke("fadeEnd", time + delay * (count + 1));
    }

    private void fadeEnd()
    {
        isFading = false;
        scrollList.touchScroll = true;
    }

    /// <summary>
    /// Sets how many rows the scroll list holds for the current page. With hasController the list
    /// also holds one trailing item, which is left out of the count. Example: 23 items at 10 per
    /// page on page 3 gives 3 rows, raised to minItemNumOfPage if that is larger.
    /// </summary>
    private void fix()
    {
        int startIndex = (curPageNo - 1) * itemNumOfPage;
        int endIndex = curPageNo * itemNumOfPage;
        int itemCount = scrollList.Count;
        if (hasController)
            itemCount--;
        int delItemCount = itemNumOfPage;
        // Only the last page can hold fewer than itemNumOfPage items.
        if (totalItem < endIndex)
            delItemCount = totalItem - startIndex;

        if (delItemCount < minItemNumOfPage)
        {
            delItemCount = minItemNumOfPage;
            if (hasController)
            {
                // The controller item sits right after the full set of rows. On a short page its y
                // is lowered by a fixed amount.
                IUIListObject item = scrollList.GetItem(itemNumOfPage);
                Vector3 itemPos = item.transform.localPosition;
                itemPos.y -= 11.25182f;
                item.transform.localPosition = itemPos;
            }
        }
        for (int i = delItemCount; i < itemCount; i++)
        {
            // Always removes at index delItemCount, so each removal shifts the next extra row into
            // that slot. The items array still holds the removed rows for the loop below.
            scrollList.RemoveItem(delItemCount, false, true);
        }
        // Puts pooled rows back when the new page needs more rows than the list holds, such as
        // going from a 3-row last page to a full page.
        for (int i = itemCount; i < delItemCount; i++)
        {
            scrollList.InsertItem(items[i], i);
        }
        if (hasController && delItemCount == minItemNumOfPage)
        {
            IUIListObject item = scrollList.GetItem(delItemCount);
            Vector3 itemPos = item.transform.localPosition;
            itemPos.y -= ctrlOffsetY;
            item.transform.localPosition = itemPos;
        }
    }

    public void ClearList()
    {
        if (scrollList != null)
        {
            scrollList.ClearList(true);
        }
    }

    /// <summary>
    /// Destroys the pooled rows along with the pager.
    /// </summary>
    void OnDestroy()
    {
        if (items == null)
            return;
        foreach (UIListItemContainer item in items)
        {
            UnityEngine.Object.Destroy(item.gameObject);
        }
    }
}
