using UnityEngine;

/// <summary>
/// Holds the pages; CurPage is the one on top.
/// </summary>
public class PagesRoot : MonoBehaviour
{
    internal static PagesRoot current;

    public static PagesRoot instance
    {
        get
        {
            if (current == null)
            {
                current = new GameObject("PagesRoot").AddComponent<PagesRoot>();
            }
            return current;
        }
    }

    public PageBase CurPage;

    /// <summary>
    /// Opens a page over the current one; with isNeedBack the current one is hidden until the new one goes.
    /// </summary>
    public static T CreatePage<T>(bool isNeedBack = true) where T : PageBase
    {
        return instance.Open<T>(instance.CurPage, isNeedBack);
    }

    /// <summary>
    /// Closes every page and opens T alone.
    /// </summary>
    public static T CreatePageAtRoot<T>() where T : PageBase
    {
        PagesRoot root = instance;
        root.CurPage = null;
        for (int i = root.transform.childCount - 1; i >= 0; i--)
        {
            GameObject child = root.transform.GetChild(i).gameObject;
            PageBase page = child.GetComponent<PageBase>();
            if (page != null)
            {
                page.lastPage = null;
            }
            Destroy(child);
        }
        return root.Open<T>(null, false);
    }

    /// <summary>
    /// Closes every page but the current one.
    /// </summary>
    public void DelOtherStack()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            GameObject child = transform.GetChild(i).gameObject;
            if (CurPage == null || child != CurPage.gameObject)
            {
                Destroy(child);
            }
        }
        if (CurPage != null)
        {
            CurPage.lastPage = null;
        }
    }

    internal T Open<T>(PageBase from, bool isNeedBack) where T : PageBase
    {
        // A page over a page that stays shown sits in front of it.
        float z = from != null && !isNeedBack ? from.transform.localPosition.z - 600 : 0;
        T page = MyPanelBase.CreatePanel<T>(transform, new Vector3(0, 0, z));
        page.lastPage = from;
        page.isNeedBack = isNeedBack;
        if (from != null && isNeedBack)
        {
            from.gameObject.SetActive(false);
        }
        CurPage = page;
        return page;
    }
}
