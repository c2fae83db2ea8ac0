using UnityEngine;

/// <summary>
/// Base of every page: draws its background between BG_Top_Y and BG_Botton_Y (pixels from the
/// screen centre, 640x960 screen) and gives the helpers pages build with.
/// </summary>
public class PageBase : MyPanelBase
{
    public const int MAIN_WIDTH = 640;
    public const int MAIN_HEIGHT = 960;
    public const int MAIN_TOP = MAIN_HEIGHT / 2;
    public const int MAIN_BOTTON = -MAIN_HEIGHT / 2;

    public virtual int BG_Top_Y { get { return 384; } }
    public virtual int BG_Botton_Y { get { return -336; } }
    public virtual string BG_Name { get { return "QiangHua/bg"; } }
    /// <summary>
    /// With a black cover behind the page, the pages under it are dimmed and take no taps.
    /// </summary>
    public virtual bool BG_Black { get { return true; } }

    /// <summary>
    /// The page this one was opened from; isNeedBack tells whether it was hidden until this one goes.
    /// </summary>
    internal PageBase lastPage;
    internal bool isNeedBack;

    public override void Start()
    {
        base.Start();
        int height = BG_Top_Y - BG_Botton_Y;
        Goblin.CreateSimple(transform, new Vector3(0, (BG_Top_Y + BG_Botton_Y) / 2f / UIManager.ScreenPos2LocalPos, 1),
            BG_Name, new Rect(0, MAIN_TOP - BG_Top_Y, MAIN_WIDTH, height));
        if (BG_Black)
        {
            ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 2), 0.5f);
        }
    }

    /// <summary>
    /// Runs when the page is shown again after the page opened over it has gone.
    /// </summary>
    public virtual void OnPageEnable() { }

    public virtual void OnDestroy()
    {
        PagesRoot root = PagesRoot.current;
        if (root != null && root.CurPage == this)
        {
            root.CurPage = lastPage;
        }
        if (lastPage != null && isNeedBack)
        {
            lastPage.gameObject.SetActive(true);
            lastPage.OnPageEnable();
        }
    }

    /// <summary>
    /// Opens a page over this one; with isNeedBack this page is hidden until the new one goes.
    /// </summary>
    public T CreatePage<T>(bool isNeedBack = true) where T : PageBase
    {
        return PagesRoot.instance.Open<T>(this, isNeedBack);
    }

    public new T CreatePanel<T>(Transform parent, Vector3 pos) where T : Component
    {
        return MyPanelBase.CreatePanel<T>(parent, pos);
    }

    /// <summary>
    /// The nearest T on the object or above it.
    /// </summary>
    public static T GetParent<T>(GameObject obj) where T : Component
    {
        for (Transform t = obj.transform; t != null; t = t.parent)
        {
            T found = t.GetComponent<T>();
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static PageBase getParentPage(GameObject obj)
    {
        return GetParent<PageBase>(obj);
    }

    public SpriteText CreateTitle2(GameObject parent, float z, string title, string leftText = "",
        System.Action leftAct = null, string rightText = "", System.Action rightAct = null, FontSize fontSize = FontSize.TITLE)
    {
        return ComUICtrl.CreateTitle2(parent, z, title, leftText, leftAct, rightText, rightAct, fontSize);
    }

    public UIScrollList CreateScrollList(Vector3 pos, string name, Vector2 viewableArea, bool b_ListBG = true,
        UIScrollList.ORIENTATION orientation = UIScrollList.ORIENTATION.VERTICAL, float itemSpacing = 0f)
    {
        return ComUICtrl.CreateScrollList(gameObject, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }

    public UIScrollList CreateScrollList(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, bool b_ListBG = true,
        UIScrollList.ORIENTATION orientation = UIScrollList.ORIENTATION.VERTICAL, float itemSpacing = 0f)
    {
        return ComUICtrl.CreateScrollList(parent, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }

    /// <summary>
    /// A vertical list across the page from top to bottom (local units).
    /// </summary>
    public UIScrollList CreateScrollList(float top, float bottom, string name, float width, bool b_ListBG = true, float itemSpacing = 0f)
    {
        return CreateScrollList(gameObject, top, bottom, name, width, b_ListBG, itemSpacing);
    }

    public UIScrollList CreateScrollList(GameObject parent, float top, float bottom, string name, float width, bool b_ListBG = true, float itemSpacing = 0f)
    {
        return CreateScrollEffectList<UIScrollList>(parent, top, bottom, name, width, b_ListBG, itemSpacing);
    }

    public TScrollList CreateScrollEffectList<TScrollList>(float top, float bottom, string name, float width, bool b_ListBG = true, float itemSpacing = 0f)
        where TScrollList : UIScrollList
    {
        return CreateScrollEffectList<TScrollList>(gameObject, top, bottom, name, width, b_ListBG, itemSpacing);
    }

    public TScrollList CreateScrollEffectList<TScrollList>(GameObject parent, float top, float bottom, string name, float width,
        bool b_ListBG = true, float itemSpacing = 0f) where TScrollList : UIScrollList
    {
        return ComUICtrl.CreateScrollEffectList<TScrollList>(parent, new Vector3(0, (top + bottom) / 2, -5), name,
            new Vector2(width, top - bottom), b_ListBG, UIScrollList.ORIENTATION.VERTICAL, itemSpacing);
    }
}
