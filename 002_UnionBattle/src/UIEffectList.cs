/*
 * Scroll list that plays staggered slide effects on the items currently in view.
 * resetVisibleItemIndices runs a vertical clipping search to collect visible item indices,
 * activating and showing those items on the way. showEffect starts the chosen Move method on each
 * visible UIEffectListItem with an increasing delay and turns off touch scrolling. Each item's
 * IsStop setter calls checkEffectStop, which turns touch scrolling back on once every visible item
 * has stopped.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIEffectList : UIScrollList 
{
    #region 效果List
    public enum MOVE_TYPE
    {
        None = 0,
        ToLeft = 1,
        ToRight = 2,
        FromLeft = 3,
        FromRight = 4,
    };

    private MOVE_TYPE m_moveType = MOVE_TYPE.None;

    public MOVE_TYPE MoveType
    {
        get { return m_moveType; }
        set { m_moveType = value; }
    }
    /// <summary>
    /// Filled by resetVisibleItemIndices and read by showEffect and checkEffectStop.
    /// </summary>
    public List<int> m_visibleEffectItemIndices = new List<int>();

    public virtual void resetVisibleItemIndices()
    {
        m_visibleEffectItemIndices.Clear();

        // Leaves the index list empty when there is no mover, no item, no clipping or an inactive
        // object, and below also for a horizontal orientation.
        if (mover == null || items.Count < 1 || !clipContents || !gameObject.activeSelf)
        {
            return;
        }

        IUIListObject first = null, last = null;
        if (orientation == ORIENTATION.HORIZONTAL)
        {
            return;
        }

        // in pixels
        float moverPos = mover.transform.localPosition.y;
        float localMoverPos;
        // The cutoffs are the view's top and bottom edges in mover space: a viewable height of 200
        // with the mover at y 50 gives 50 and -150.
        float maxCutoff = viewableAreaActual.y * 0.5f - moverPos;
        float minCutoff = viewableAreaActual.y * -0.5f - moverPos;

        // jump to the closest item and search from there
        int i = (int)((items.Count - 1) * Mathf.Clamp01(scrollPos));

        if (direction == DIRECTION.TOP_TO_BOTTOM)
        {
            localMoverPos = items[i].localPosition.y;
            // Top-to-bottom: an item whose bottom edge is at or under the top cutoff can be the
            // first visible one, so the search walks back to the last item wholly above it; if the
            // walk passes index 0, first is item 0.
            if (items[i].BottomRightEdge.y + localMoverPos <= maxCutoff)
            {
                // search backwards
                --i;
                for (; i > -1; --i)
                {
                    localMoverPos = items[i].localPosition.y;
                    if (items[i].BottomRightEdge.y + localMoverPos > maxCutoff)
                        break;

                }
                first = items[i + 1];
            }
            else
            {
                // search forwards
                for (; i < items.Count; ++i)
                {
                    localMoverPos = items[i].localPosition.y;
                    if (items[i].BottomRightEdge.y + localMoverPos <= maxCutoff)
                    {
                        first = items[i];
                        break;
                    }
                }
            }
            if (first != null)
            {
                tempVisItems.Add(first);
                if (!first.gameObject.activeSelf) first.gameObject.SetActive(true);
                first.Hide(false);
                first.ClippingRect = clientClippingRect;
                localMoverPos = first.localPosition.y;
                // When the first item's bottom is still above the bottom cutoff, more items show:
                // those fully inside are unclipped, and the first one reaching the bottom cutoff
                // is clipped and ends the walk.
                if (first.BottomRightEdge.y + localMoverPos > minCutoff)	// last one was only partially clipped, so we process this one too
                {
                    i = first.Index + 1;
                    for (; i < items.Count; ++i)
                    {
                        localMoverPos = items[i].localPosition.y;
                        if (items[i].BottomRightEdge.y + localMoverPos <= minCutoff)
                        {
                            if (!items[i].gameObject.activeSelf) items[i].gameObject.SetActive(true);
                            items[i].Hide(false);
                            items[i].ClippingRect = clientClippingRect;
                            tempVisItems.Add(items[i]);
                            break; // only need to process one more after, since we can only see one item partially at any one time
                        }
                        else
                        {
                            if (!items[i].gameObject.activeSelf) items[i].gameObject.SetActive(true);
                            items[i].Hide(false);
                            items[i].Clipped = false;
                            tempVisItems.Add(items[i]);
                        }
                    }
                }
            }
        }
        else
        {
            // Bottom-to-top mirrors the same search using top edges, with the roles of the two
            // cutoffs swapped.
            localMoverPos = items[i].localPosition.y;

            if (items[i].TopLeftEdge.y + localMoverPos >= minCutoff)
            {
                // search backwards
                --i;
                for (; i > -1; --i)
                {
                    localMoverPos = items[i].localPosition.y;
                    if (items[i].TopLeftEdge.y + localMoverPos < minCutoff)
                        break;
                }
                first = items[i + 1];
            }
            else
            {
                // search forwards
                for (; i < items.Count; ++i)
                {
                    localMoverPos = items[i].localPosition.y;
                    if (items[i].TopLeftEdge.y + localMoverPos >= minCutoff)
                    {
                        first = items[i];
                        break;
                    }
                }
            }
            if (first != null)
            {
                tempVisItems.Add(first);
                if (!first.gameObject.activeSelf) first.gameObject.SetActive(true);
                first.Hide(false);
                first.ClippingRect = clientClippingRect;
                localMoverPos = first.localPosition.y;
                if (first.TopLeftEdge.y + localMoverPos < maxCutoff)	// last one was only partially clipped, so we process this one too
                {
                    i = first.Index + 1;
                    for (; i < items.Count; ++i)
                    {
                        localMoverPos = items[i].localPosition.y;
                        if (items[i].TopLeftEdge.y + localMoverPos >= maxCutoff)
                        {
                            if (!items[i].gameObject.activeSelf) items[i].gameObject.SetActive(true);
                            items[i].Hide(false);
                            items[i].ClippingRect = clientClippingRect;
                            tempVisItems.Add(items[i]);
                            break; // only need to process one more after, since we can only see one item partially at any one time
                        }
                        else
                        {
                            if (!items[i].gameObject.activeSelf) items[i].gameObject.SetActive(true);
                            items[i].Hide(false);
                            items[i].Clipped = false;
                            tempVisItems.Add(items[i]);
                        }
                    }
                }
            }
        }
        if (first == null)
        {
            // tempVisItems is the inherited buffer; it is emptied on both exits so later passes
            // start clean.
            tempVisItems.Clear();
            return; // none needed to show, all are clipped
        }
        last = tempVisItems[tempVisItems.Count - 1];
        for (int ii = 0; ii < tempVisItems.Count; ++ii)
        {
            m_visibleEffectItemIndices.Add(tempVisItems[ii].Index);
        }
        tempVisItems.Clear();
    }

    /// <summary>
    /// 显示进入效果
    /// </summary>
    /// <param name="type">动画类型</param>
    /// <param name="delta">动画执行间隔</param>
    /// <param name="delay">最先执行的动画的延时</param>
    public void showEffect(MOVE_TYPE type, float delta = 0.1f, float delay = 0.5f)
    {
		// Plays no effect while GuidePage.isGuiding is set.
		if(GuidePage.isGuiding)
			return;
        MainMenuMeths.Inst.CreateTempDisableInputBtn(delay + m_visibleEffectItemIndices.Count * delta);
        int i = 0;
        m_moveType = type;

        resetVisibleItemIndices();
        // Delays grow by delta per started item, so with the defaults the first three start at
        // 0.5, 0.6 and 0.7 seconds; entries that are not UIEffectListItem are skipped without
        // using a slot.
        for (int ii = 0; ii < m_visibleEffectItemIndices.Count; ++ii)
        {
            UIEffectListItem itemTemp = GetItem(m_visibleEffectItemIndices[ii]) as UIEffectListItem;
            if(itemTemp != null)
            {
                switch(type)
                {
                    case MOVE_TYPE.ToLeft:
                        itemTemp.MoveToLeft(i * delta + delay);
                        break;
                    case MOVE_TYPE.ToRight:
                        itemTemp.MoveToRight(i * delta + delay);
                        break;
                    case MOVE_TYPE.FromLeft:
                        itemTemp.MoveFromLeft(i * delta + delay);
                        break;
                    case MOVE_TYPE.FromRight:
                        itemTemp.MoveFromRight(i * delta + delay);
                        break;
                }
                i++;		
            }
        }
        // Touch scrolling stays off while items animate, and this line turns it back on only if no
        // item was started.
        touchScroll = i == 0;
    }

    public bool checkEffectStop()
    {
        // Returns false while any visible effect item is still moving; otherwise re-enables touch
        // scrolling and returns true.
        for(int ii = 0; ii < m_visibleEffectItemIndices.Count; ++ii)
        {
            UIEffectListItem itemTemp = GetItem(m_visibleEffectItemIndices[ii]) as UIEffectListItem;
            if (itemTemp != null && !itemTemp.IsStop)
            {
                return false;
            }
        }
        return touchScroll=true;
    }
    #endregion


    protected override void Awake()
    {
        base.Awake();
    }
}
