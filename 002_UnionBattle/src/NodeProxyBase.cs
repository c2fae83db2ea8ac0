/*
 * Keeps a list row's index, position, list and clipping on the proxy and forwards them to
 * whichever IUIListObject SetImplement attached. LinktoImp pushes the stored state onto that node,
 * then calls the subclass's OnPrepareItem to fill it. Position writes and Hide reach the node only
 * while its Index matches this row's. Edge, object and transform queries give zero or null when no
 * node is attached.
 */
using UnityEngine;

/// <summary>
/// A list row that holds its own data and position and shows them through a pooled node (the
/// implementation) while it is linked to it.
/// </summary>
public abstract class NodeProxyBase : IUIListObjectProxy
{
    protected IUIListObject m_UIListObjImp;
    private UIScrollList list;
    private Vector3 position;
    private Rect clippingRect;
    private bool clipped;

    public int Index { get; set; }

    public void SetImplement(IUIListObject imp)
    {
        m_UIListObjImp = imp;
    }

    public IUIListObject GetImplement()
    {
        return m_UIListObjImp;
    }

    /// <summary>
    /// Moves the pooled node to this row and fills it with this row's data.
    /// </summary>
    public void LinktoImp()
    {
        if (m_UIListObjImp == null)
            return;
        // A node with no parent goes under the list's child named Mover, or under the list itself
        // if there is none. A node that already has a parent keeps it.
        if (list != null && m_UIListObjImp.transform.parent == null)
        {
            Transform mover = list.transform.Find("Mover");
            m_UIListObjImp.transform.parent = mover != null ? mover : list.transform;
        }
        m_UIListObjImp.SetList(list);
        m_UIListObjImp.Index = Index;
        m_UIListObjImp.localPosition = position;
        OnPrepareItem();
    }

    protected abstract void OnPrepareItem();

    private bool linked
    {
        // A pooled node counts as this row's only while its Index equals this row's. Once another
        // row sets a different index on it, writes from this proxy stop reaching it.
        get { return m_UIListObjImp != null && m_UIListObjImp.Index == Index; }
    }

    public GameObject gameObject { get { return m_UIListObjImp == null ? null : m_UIListObjImp.gameObject; } }
    public Transform transform { get { return m_UIListObjImp == null ? null : m_UIListObjImp.transform; } }

    public Vector3 localPosition
    {
        get { return position; }
        set
        {
            position = value;
            if (linked)
                m_UIListObjImp.localPosition = value;
        }
    }

    public Vector2 TopLeftEdge { get { return m_UIListObjImp == null ? Vector2.zero : m_UIListObjImp.TopLeftEdge; } }
    public Vector2 BottomRightEdge { get { return m_UIListObjImp == null ? Vector2.zero : m_UIListObjImp.BottomRightEdge; } }

    public Rect ClippingRect
    {
        get { return clippingRect; }
        set { clippingRect = value; clipped = true; }
    }

    public bool Clipped
    {
        get { return clipped; }
        set { clipped = value; }
    }

    public void Hide(bool tf)
    {
        if (linked)
            m_UIListObjImp.Hide(tf);
    }

    public void FindOuterEdges()
    {
        if (m_UIListObjImp != null)
            m_UIListObjImp.FindOuterEdges();
    }

    public void SetList(UIScrollList list)
    {
        this.list = list;
    }

    public UIScrollList GetScrollList()
    {
        return list;
    }
}
