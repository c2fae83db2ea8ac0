/*
 * Start adds the title bar and a scroll list, then calls Refresh, the one place that builds rows,
 * with _itemList as the only state kept. A row's button either sends the chest-open request or
 * opens the count dialog. Both paths pass Refresh back as a callback, so the list is rebuilt from
 * GameDataMng.UserInfo.userItem afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bag screen, opened alone from the main menu; its back button returns to the main page.
/// It lists the items held: an item is used through the count dialog (cQueRenPage), and a chest
/// (isBag) is opened and its content shown in BaoXiang.
/// </summary>
public class BaoGuoPage : PageBase
{
    UIScrollList _itemList;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.BAO_GUO, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        _itemList = CreateScrollList(80, -80, "ItemList", 133, false);
        Refresh();
    }

    void Refresh()
    {
        // The list is emptied first, so a repeated Refresh replaces the rows instead of adding to
        // them.
        _itemList.ClearList(true);
        foreach (KeyValuePair<int, int> item in GameDataMng.UserInfo.userItem)
        {
            OneItemInfo itemInfo;
            // An entry is skipped when its count is 0 or below, or when its id has no row in the
            // item table.
            if (item.Value > 0 && GameDataMng.GameInfo.Item.TryGetValue(item.Key, out itemInfo))
            {
                _itemList.AddItem(CreateItemRow(itemInfo, item.Value));
            }
        }
        // If every entry was skipped, or userItem is empty, the no-item tip is shown instead.
        if (_itemList.Count == 0)
        {
            ComUICtrl.CreatListNoItemTip(MLString.DANG_QIAN_MEI_DAO_JU, _itemList);
        }
    }

    UIListItemContainer CreateItemRow(OneItemInfo itemInfo, int num)
    {
        UIListItemContainer row = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin bg = Goblin.CreateSimple(row.transform, Vector3.zero, "ListSource/liebiao_item");
        Goblin.CreateSimple(bg.transform, new Vector3(-50.29294f, 0, -1f), "DaoJu/" + itemInfo.Image).transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-25.41469f, 14.45087f, -1f), "daoJuName", itemInfo.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-33.13210f, 8.492676f, -1f), "daoJuInfo", itemInfo.Descr, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 90, 0, true);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-33.13210f, -10.75173f, -1f), "daoJuNum", MLString.YONG_YOU_SHU + num, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        Vector3 btnPos = new Vector3(40.50546f, -11.71451f, -2f);
        // Only an isBag of exactly 1 makes a chest row; any other value gives the use button.
        if (itemInfo.isBag == 1)
        {
            ComUICtrl.CreateTexButton(bg.gameObject, btnPos, () => OpenBaoXiang(itemInfo), MLString.KAI_QI);
        }
        else
        {
            ComUICtrl.CreateTexButton(bg.gameObject, btnPos, () =>
            {
                // The dialog's callback argument is ignored; the callback just rebuilds the whole
                // list.
                CreatePage<cQueRenPage>(false).SetData(itemInfo, DaojuPageType.UseItems, scrollTo => Refresh());
            }, MLString.LIANXU_SHIYONG);
        }
        return row;
    }

    void OpenBaoXiang(OneItemInfo itemInfo)
    {
        // Asks to open exactly one chest; the count argument is fixed at 1.
        WebRequestHelper.OpenBaoXiang(GameDataMng.UserInfo.ID, itemInfo.ID, 1, msg =>
        {
            // Any reply other than Succeed returns with no panel and no refresh, leaving the row
            // as it was.
            if ((string)msg["result"] != "Succeed")
            {
                return;
            }
            BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -365f));
            // The reply's UpdateMsg is read as a bagReward for the panel, and Refresh is passed in
            // as the panel's callback.
            baoXiang.SetData(GameDataMng.JsonToObject<bagReward>(msg["UpdateMsg"], true), Refresh);
        });
    }
}
