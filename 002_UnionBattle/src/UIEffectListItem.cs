/*
 * Scroll-list item that slides its GB_Bg object horizontally for UIEffectList effects. Each Move
 * method cancels any running iTween. It then snaps an inactive item to its end point, or tweens an
 * active one for 0.2 seconds after the delay. The tween's completion calls changeState. A true
 * IsStop asks the owning UIEffectList to check whether all visible items have finished.
 */
using UnityEngine;

public class UIEffectListItem : UIListItemContainer, IUIEffectList
{
    private Goblin m_gb_Bg;

    private bool m_bStop = false;

    public Goblin GB_Bg
    {
        get { return m_gb_Bg; }
        set { m_gb_Bg = value; }
    }

    public bool IsStop
    {
        get { return m_bStop; }
        set
        {
            // Only a true value notifies the list, so the last item to finish is the one that
            // re-enables touch scrolling.
            m_bStop = value;
            if (m_bStop)
            {
                UIEffectList list = GetEffectList();
                if (list != null)
                {
                    list.checkEffectStop();
                }
            }
        }
    }

    /// <summary>
    /// Called by name as iTween's oncomplete on this object; renaming it leaves IsStop unset after
    /// a tween.
    /// </summary>
    private void changeState()
    {
        IsStop = true;
    }

    public void MoveToLeft(float delay)
    {
        Destroy(moveObj.gameObject.GetComponent<iTween>());
        Vector3 pos = moveObj.transform.localPosition;
        // An inactive item is placed at its end point and marked stopped through the field, so the
        // list is not notified.
        if (m_bStop = !gameObject.activeSelf)
        {
            pos.x = leftRange;
            moveObj.transform.localPosition = pos;
        }
        else
        {
            pos.x = 0;
            moveObj.transform.localPosition = pos;
            iTween.MoveBy(moveObj.gameObject, iTween.Hash("x", leftRange, "easetype", iTween.EaseType.easeInSine, "time", 0.2f, "delay", delay, "oncomplete", "changeState", "oncompletetarget", gameObject));
        }
    }

    public void MoveToRight(float delay)
    {
        Destroy(moveObj.gameObject.GetComponent<iTween>());
        Vector3 pos = moveObj.transform.localPosition;
        if (m_bStop = !gameObject.activeSelf)
        {
            pos.x = rightRange;
            moveObj.transform.localPosition = pos;
        }
        else
        {
            pos.x = 0;
            moveObj.transform.localPosition = pos;
            iTween.MoveBy(moveObj.gameObject, iTween.Hash("x", rightRange, "easetype", iTween.EaseType.easeInSine, "time", 0.2f, "delay", delay, "oncomplete", "changeState", "oncompletetarget", gameObject));
        }
    }

    public void MoveFromRight(float delay)
    {
        Destroy(moveObj.gameObject.GetComponent<iTween>());
        Vector3 pos = moveObj.transform.localPosition;
        if (m_bStop = !gameObject.activeSelf)
        {
            pos.x = 0;
            moveObj.transform.localPosition = pos;
        }
        else
        {
            pos.x = rightRange;
            moveObj.transform.localPosition = pos;
            // Starts at rightRange and moves by its negative, ending at x 0.
            iTween.MoveBy(moveObj.gameObject, iTween.Hash("x", -pos.x, "easetype", iTween.EaseType.easeOutSine, "time", 0.2f, "delay", delay, "oncomplete", "changeState", "oncompletetarget", gameObject));
        }
    }

    public void MoveFromLeft(float delay)
    {
        Destroy(moveObj.gameObject.GetComponent<iTween>());
        Vector3 pos = moveObj.transform.localPosition;
        if (m_bStop = !gameObject.activeSelf)
        {
            pos.x = 0;
            moveObj.transform.localPosition = pos;
        }
        else
        {
            pos.x = leftRange;
            moveObj.transform.localPosition = pos;
            iTween.MoveBy(moveObj.gameObject, iTween.Hash("x", -pos.x, "easetype", iTween.EaseType.easeOutSine, "time", 0.2f, "delay", delay, "oncomplete", "changeState", "oncompletetarget", gameObject));
        }
    }

    /// <summary>
    /// 650 screen units scaled to local units, so a divisor of 2 gives -325 and 325.
    /// </summary>
    protected virtual float leftRange { get { return -650 / UIManager.ScreenPos2LocalPos; } }
    protected virtual float rightRange { get { return 650 / UIManager.ScreenPos2LocalPos; } }
    /// <summary>
    /// GB_Bg must be set before any Move call.
    /// </summary>
    protected GameObject moveObj { get { return GB_Bg.gameObject; } }
    /// <summary>
    /// Null when the owning list is not a UIEffectList, and IsStop then notifies nothing.
    /// </summary>
    public UIEffectList GetEffectList()
    {
        UIScrollList list = GetScrollList();
        if (list is UIEffectList) { return list as UIEffectList; }
        return null;
    }
}
