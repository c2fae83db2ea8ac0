using UnityEngine;

/// <summary>
/// Base of every panel: a component on its own object, placed under a parent at a local position.
/// </summary>
public class MyPanelBase : MonoBehaviour
{
    // Set by Start, so a panel that is started by hand before Unity starts it builds once.
    protected bool m_started;

    public virtual void Start()
    {
        m_started = true;
    }

    protected virtual void Update() { }

    public void DestroySelf()
    {
        Destroy(gameObject);
    }

    public static T CreatePanel<T>(Transform parent, Vector3 pos = default(Vector3)) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.transform.parent = parent;
        go.transform.localPosition = pos;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// A pop-up tip goes above every page, under PopWindowRoot unless a parent is given.
    /// </summary>
    public static T CreatePopTip<T>(Vector3 pos, Transform parent = null) where T : Component
    {
        return CreatePanel<T>(parent != null ? parent : PopWindowRoot.instance.transform, pos);
    }
}
