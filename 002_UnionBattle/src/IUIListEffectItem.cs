/*
 * Base for scroll-list items that slide their MoveObj horizontally in or out. Each Move method
 * first cancels any running iTween on MoveObj. It then snaps an inactive item straight to its end
 * position, or tweens an active one over 0.2 seconds after the given delay. The tween's completion
 * calls ChangeState. A true IsStop asks the owning UIScrollEffectList whether every item has
 * stopped and, if so, runs the reset hook for the list's MoveType.
 */
using UnityEngine;
public abstract class IUIListEffectItem : UIListItemContainer, IUIListEffect
{
    /// <summary>
    /// Slide distance in local units: 650 screen units scaled by UIManager.ScreenPos2LocalPos, so a
    /// divisor of 2 gives -325 here and 325 on the right.
    /// </summary>
    protected virtual float LeftRange { get { return -650 / UIManager.ScreenPos2LocalPos; } }
    protected virtual float RightRange { get { return 650 / UIManager.ScreenPos2LocalPos; } }
    private bool _isStop = false;
    public bool IsStop
    {
        get { return _isStop; }
        set 
        {
            // Assigns and tests in one step, so setting false only stores the flag; the list check
            // and the reset run only on true.
            if (_isStop = value)
            {
                UIScrollEffectList list = GetScrollEffectList();
                if (list != null && list.CheckStop())
                {
                    if (list.MoveType == UIScrollEffectList.MOVE_TYPE.ToLeft)
                    {
                        ToLeftReset(list);
                    }
                    else if (list.MoveType == UIScrollEffectList.MOVE_TYPE.ToRight)
                    {
                        ToRightReset(list);
                    }
                    else if (list.MoveType == UIScrollEffectList.MOVE_TYPE.FromLeft)
                    {
                        FromLeftReset(list);
                    }
                    else if (list.MoveType == UIScrollEffectList.MOVE_TYPE.FromRight)
                    {
                        FromRightReset(list);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Each direction falls back to Reset, so a subclass can override one shared hook or a single
    /// direction.
    /// </summary>
    protected virtual void ToLeftReset(UIScrollEffectList list) { Reset(list); }
    protected virtual void ToRightReset(UIScrollEffectList list) { Reset(list); }
    protected virtual void FromRightReset(UIScrollEffectList list) { Reset(list); }
    protected virtual void FromLeftReset(UIScrollEffectList list) { Reset(list); }
    protected virtual void Reset(UIScrollEffectList list) { }
    /// <summary>
    /// Called by name as the iTween oncomplete callback; renaming it means a finished tween never
    /// sets IsStop.
    /// </summary>
    private void ChangeState()
    {
        IsStop = true;
    }
    public void MoveToLeft(float delay)
    {
        Destroy(MoveObj.gameObject.GetComponent<iTween>());
        Vector3 pos = MoveObj.transform.localPosition;
        // An inactive item gets no tween: it is placed at its end point and marked stopped at
        // once, and because the field is set directly no reset runs.
        if (_isStop = !gameObject.activeSelf)
        {
            pos.x = LeftRange;
            MoveObj.transform.localPosition = pos;
        }
        else
        {
            pos.x = 0;
            MoveObj.transform.localPosition = pos;
            // MoveBy is relative, so starting from x 0 the item ends at LeftRange.
            iTween.MoveBy(MoveObj.gameObject, iTween.Hash("x", LeftRange, "easetype", iTween.EaseType.easeInSine, "time", 0.2f, "delay", delay, "oncomplete", "ChangeState", "oncompletetarget", gameObject));
        }
    }
    public void MoveToRight(float delay)
    {
        Destroy(MoveObj.gameObject.GetComponent<iTween>());
        Vector3 pos = MoveObj.transform.localPosition;
        if (_isStop = !gameObject.activeSelf)
        {
            pos.x = RightRange;
            MoveObj.transform.localPosition = pos;
        }
        else
        {
            pos.x = 0;
            MoveObj.transform.localPosition = pos;
            iTween.MoveBy(MoveObj.gameObject, iTween.Hash("x", RightRange, "easetype", iTween.EaseType.easeInSine, "time", 0.2f, "delay", delay, "oncomplete", "ChangeState", "oncompletetarget", gameObject));
        }
    }
    public void MoveFromRight(float delay)
    {
        iTween itween = MoveObj.gameObject.GetComponent<iTween>();
        if (itween) Destroy(itween);
        Vector3 pos = MoveObj.transform.localPosition;
        if (_isStop = !gameObject.activeSelf)
        {
            pos.x = 0f;
            MoveObj.transform.localPosition = pos;
        }
        else
        {
            pos.x = RightRange;
            MoveObj.transform.localPosition = pos;
            // Starts at RightRange and moves by its negative, ending at x 0; with RightRange 325
            // the offset is -325.
            iTween.MoveBy(MoveObj.gameObject, iTween.Hash("x", -pos.x, "easetype", iTween.EaseType.easeOutSine, "time", 0.2f, "delay", delay, "oncomplete", "ChangeState", "oncompletetarget", gameObject));
        }
    }
    public void MoveFromLeft(float delay)
    {
        Destroy(MoveObj.gameObject.GetComponent<iTween>());
        Vector3 pos = MoveObj.transform.localPosition;
        if (_isStop = !gameObject.activeSelf)
        {
            pos.x = 0;
            MoveObj.transform.localPosition = pos;
        }
        else
        {
            pos.x = LeftRange;
            MoveObj.transform.localPosition = pos;
            iTween.MoveBy(MoveObj.gameObject, iTween.Hash("x", -pos.x, "easetype", iTween.EaseType.easeOutSine, "time", 0.2f, "delay", delay, "oncomplete", "ChangeState", "oncompletetarget", gameObject));
        }
    }
    protected abstract GameObject MoveObj { get; }
    /// <summary>
    /// Returns null when the owning list is another UIScrollList type, and IsStop then triggers no
    /// reset.
    /// </summary>
    public UIScrollEffectList GetScrollEffectList()
    {
        UIScrollList list = GetScrollList();
        if (list is UIScrollEffectList) { return list as UIScrollEffectList; }
        return null;
    }


    protected abstract void CreateUIs(GameObject parent);
    public abstract bool FillUIs(object obj);
}
