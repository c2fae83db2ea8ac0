/*
 * Opens one of the four LianHua chooser pages (WuJiang, WuQi, FangJu, BaoWu) over the
 * LianHuaLuPage. Each method works the same way, with only the page type and the item type that
 * page returns changing. When the player picks an item, it is passed back to the open
 * LianHuaLuPage through UpdateUI, and the chooser page is destroyed. The current filter card and
 * equipment are copied onto the new page so its tab buttons can forward them.
 */
using UnityEngine;

public class LianHuaCommon : ScriptableObject {

	public static void GotoWuJiangPage(OneCardInfo filterCard, OneEquipInfo filterEquip)
    {
        // Nothing opens unless a LianHuaLuPage instance exists, because the selection callback
        // must have a page to update.
        LianHuaLuPage page = LianHuaLuPage.Instance;
        if (page == null)
        {
            return;
        }

        // The flag is false only when the current page is the LianHuaLuPage itself. Opening from
        // the main page passes false, and switching from one chooser tab to another passes true.
        bool destroyLast = !(PagesRoot.instance.CurPage is LianHuaLuPage);
        LianHuaWuJiangPage lianHuaWuJiangPage = PagesRoot.CreatePage<LianHuaWuJiangPage>(destroyLast);
        // The delegate captures the LianHuaLuPage found above, then fills its slot with the chosen
        // card and destroys this chooser's GameObject.
        lianHuaWuJiangPage.Init(delegate(OneCardInfo mainCard)
        {
            page.UpdateUI(mainCard);
            Destroy(lianHuaWuJiangPage.gameObject);
        });
        // These are set after Init. The tab buttons read them only when clicked, so the values are
        // already in place by then.
        lianHuaWuJiangPage.FilterCard = filterCard;
        lianHuaWuJiangPage.FilterEquip = filterEquip;
    }

    public static void GotoWuQiPage(OneCardInfo filterCard, OneEquipInfo filterEquip)
    {
        LianHuaLuPage page = LianHuaLuPage.Instance;
        if (page == null)
        {
            return;
        }

        bool destroyLast = !(PagesRoot.instance.CurPage is LianHuaLuPage);
        LianHuaWuQiPage lianHuaWuQiPage = PagesRoot.CreatePage<LianHuaWuQiPage>(destroyLast);
        lianHuaWuQiPage.Init(delegate(OneEquipInfo mainCard)
        {
            page.UpdateUI(mainCard);
            Destroy(lianHuaWuQiPage.gameObject);
        });
        lianHuaWuQiPage.FilterCard = filterCard;
        lianHuaWuQiPage.FilterEquip = filterEquip;
    }

    public static void GotoFangJuPage(OneCardInfo filterCard, OneEquipInfo filterEquip)
    {
        LianHuaLuPage page = LianHuaLuPage.Instance;
        if (page == null)
        {
            return;
        }

        bool destroyLast = !(PagesRoot.instance.CurPage is LianHuaLuPage);
        LianHuaFangJuPage lianHuaFangJuPage = PagesRoot.CreatePage<LianHuaFangJuPage>(destroyLast);
        lianHuaFangJuPage.Init(delegate(OneEquipInfo mainCard)
        {
            page.UpdateUI(mainCard);
            Destroy(lianHuaFangJuPage.gameObject);
        });
        lianHuaFangJuPage.FilterCard = filterCard;
        lianHuaFangJuPage.FilterEquip = filterEquip;
    }

    public static void GotoBaoWuPage(OneCardInfo filterCard, OneEquipInfo filterEquip)
    {
        LianHuaLuPage page = LianHuaLuPage.Instance;
        if (page == null)
        {
            return;
        }

        bool destroyLast = !(PagesRoot.instance.CurPage is LianHuaLuPage);
        LianHuaBaoWuPage lianHuaBaoWuPage = PagesRoot.CreatePage<LianHuaBaoWuPage>(destroyLast);
        lianHuaBaoWuPage.Init(delegate(OneEquipInfo mainCard)
        {
            page.UpdateUI(mainCard);
            Destroy(lianHuaBaoWuPage.gameObject);
        });
        lianHuaBaoWuPage.FilterCard = filterCard;
        lianHuaBaoWuPage.FilterEquip = filterEquip;
    }
}
