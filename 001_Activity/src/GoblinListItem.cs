/*
 * A Goblin that carries list-item members. It records its index, selected flag, owning
 * UIScrollList, clipping rectangle, clipped flag, render camera and enabled flag, while the text,
 * management and container queries return fixed empty answers. Hide works by deactivating the
 * GameObject.
 */
using System;
using UnityEngine;

public class GoblinListItem : Goblin
{
    public bool Managed
    {
        // Always reports unmanaged; Text ignores writes and reads null, and TextObj is always
        // null.
        get { return false; }
    }

    public string Text
    {
        set {}
        get { return null; }
    }

    public SpriteText TextObj
    {
        get { return null; }
    }

    protected int m_index;
    public int Index
    {
        set { m_index = value; }
        get { return m_index; }
    }

    protected bool m_selected;
    public bool selected
    {
        set
        {
            m_selected = value;
        }

        get
        {
            return m_selected;
        }
    }

    protected UIScrollList list;
    public void SetList(UIScrollList c)
    {
        list = c;
    }
    public UIScrollList GetScrollList()
    {
        return list;
    }

    public void FindOuterEdges() { }

    protected Rect3D clippingRect;

    public Rect3D ClippingRect
    {
        get { return clippingRect; }
        set 
        {
            clippingRect = value;
        }
    }

    public bool Clipped { set; get; }

    public void Unclip()
    {
        
    }

    public void UpdateCollider() { }

    public void Delete()
    { 
        
    }

    public Camera RenderCamera { set; get; }

    /// <summary>
    /// Hide(true) deactivates the GameObject and Hide(false) reactivates it.
    /// </summary>
    public void Hide(bool tf)
    {
        gameObject.SetActive(!tf);
    }

    public bool IsContainer()
    {
        return false;
    }

    public bool controlIsEnabled { set; get; }
}
