/*
 * Lays out an activity description page inside an OverServerPage parent: a text backdrop, header
 * lines for the activity time, the player's points and a fixed description, and a scroll list that
 * sits between the topPart and bottomPart heights. Copies of the backdrop and of the inner field
 * are clipped to the strips above and below that band and layered at z -220, with the header text
 * in front at -230. The list gets up to three rows, in order: the notice description, a grid of
 * special cards or equipment with multiplier badges, and a grid of showcased cards or equipment.
 * Both grids come from the activity's OverServerConfig, and a grid is left out when its collection
 * is empty. Tapping an icon opens that item's detail page.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

class OverServerDescrPanel : PageBase
{
    /// <summary>
    /// Outer backdrop; the header text, the inner field and the clipped copies are all parented to
    /// it, so they move with it.
    /// </summary>
    Goblin textBg;
    UIScrollList list;

    public override void Start()
    {
        base.Start();

        createBg();
    }

    void createBg()
    {
        // Upper and lower y bounds of the scrolling band; the hole, both pairs of clipped copies
        // and the scroll list all reuse these values, so they stay aligned when these change.
        var topPart = 46f;
        var bottomPart = -62f;

        textBg = Goblin.CreateSimple(transform, gbd_comm.EmptyFrame, new Rect(0, 0, 640, 706), "RenWu/txt_bg");
        textBg.transform.localPosition = new Vector3(0, 6.2f, 3);

        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, -100), new Rect(0, 0, 640, 960), new Vector2(-100, topPart), new Vector2(100, bottomPart));

        // This copy and the next are clipped by three-corner rects to y 100 down to topPart (46)
        // and bottomPart (-62) down to -100, so the backdrop is drawn again only outside the list
        // band.
        var txBgMask1 = Goblin.CreateSimple(textBg.transform, gbd_comm.EmptyFrame, new Rect(0, 0, 640, 706), "RenWu/txt_bg");
        txBgMask1.transform.localPosition = new Vector3(0, 0, -220);
        txBgMask1.IgnoreClipping = false;
        txBgMask1.ClippingRect = new Rect3D(new Vector3(-66.7f, 100), new Vector3(66.7f, 100), new Vector3(-66.7f, topPart));

        var txBgMask2 = Goblin.CreateSimple(textBg.transform, gbd_comm.EmptyFrame, new Rect(0, 0, 640, 706), "RenWu/txt_bg");
        txBgMask2.transform.localPosition = new Vector3(0, 0, -220);
        txBgMask2.IgnoreClipping = false;
        txBgMask2.ClippingRect = new Rect3D(new Vector3(-66.7f, bottomPart), new Vector3(66.7f, bottomPart), new Vector3(-66.7f, -100));

        var ctBg = Goblin.CreateSimple(textBg.transform, gbd_Union.InputFrame, new Rect(0, 0, 592, 660), "Field_BG");
        ctBg.transform.localPosition = new Vector3(0, 0, -1);

        // The inner field gets its own pair of clipped copies, with the same bounds as the
        // backdrop's pair.
        var ctBgMask1 = Goblin.CreateSimple(ctBg.transform, gbd_Union.InputFrame, new Rect(0, 0, 592, 660), "Field_BG");
        ctBgMask1.transform.localPosition = new Vector3(0, 0, -220);
        ctBgMask1.IgnoreClipping = false;
        ctBgMask1.ClippingRect = new Rect3D(new Vector3(-66.7f, 100), new Vector3(66.7f, 100), new Vector3(-66.7f, topPart));

        var ctBgMask2 = Goblin.CreateSimple(ctBg.transform, gbd_Union.InputFrame, new Rect(0, 0, 592, 660), "Field_BG");
        ctBgMask2.transform.localPosition = new Vector3(0, 0, -220);
        ctBgMask2.IgnoreClipping = false;
        ctBgMask2.ClippingRect = new Rect3D(new Vector3(-66.7f, bottomPart), new Vector3(66.7f, bottomPart), new Vector3(-66.7f, -100));

        // The notice data comes from the enclosing OverServerPage, and the time line and the
        // description row both read it, so that page must hold it before this panel starts.
        var info = PageBase.GetParent<OverServerPage>(gameObject).NoticeInfo;
        MyDebug.Assert(info != null, "Activity 501 is null");

        // Header lines are stacked at y 64, 55.5 and 45.5, left-anchored at x -56.
        ComUICtrl.CreatText(textBg.gameObject, new Vector3(-56, 64, -230), "ActivityTime", string.Format(MLString.OverServer_TimeFormat, info.Time), Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        MyDebug.LogError("Calc: " + ChangeTimeForm.SetTimeInfo(info.STime, "yyyy/MM/dd") + "~" + ChangeTimeForm.SetTimeInfo(GameDataMng.UserInfo.Activity.Config.OverServerConfig.EndTime, "yyyy/MM/dd"));
        ComUICtrl.CreatText(textBg.gameObject, new Vector3(-56, 55.5f, -230), "MyPoint", string.Format(MLString.OverServer_MyPointFormat, GameDataMng.UserInfo.OverServerPoint), Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(textBg.gameObject, new Vector3(-56, 45.5f, -230), "MyPoint", MLString.OverServer_Descr, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // The order of the calls below sets the row order: description, then special cards, then
        // showcased cards.
        list = CreateScrollList(topPart, bottomPart, "List", 116);
        list.spacingAtEnds = false;

        addItem(addDescr(info));
        addItem(addSpecialCards());
        addItem(addShowCards());
    }

    /// <summary>
    /// The row builders return null when they have nothing to show, and those results are dropped
    /// instead of adding an empty row.
    /// </summary>
    void addItem(UIListItemContainer item)
    {
        if (item == null)
            return;
        list.AddItem(item);
    }

    UIListItemContainer addDescr(Activity.NoticeInfo info)
    {
        var item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(item.gameObject, new Vector3(-56, 0, -1), "Descr", info.Descr, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 112, 0, true);

        return item;
    }

    /// <summary>
    /// SpecialCards is read as groups keyed by kind, 1 for cards and 2 for equipment, each mapping
    /// an item id to a multiplier; the badge sprite name is "x" followed by that value.
    /// </summary>
    UIListItemContainer addSpecialCards()
    {
        if (GameDataMng.UserInfo.Activity.Config.OverServerConfig.SpecialCards == null || GameDataMng.UserInfo.Activity.Config.OverServerConfig.SpecialCards.Count == 0)
            return null;

        var item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(item.gameObject, new Vector3(-56, 17f, -1), "SpecialTip", MLString.OverServer_Multiple, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        var num = 0;
        foreach (var k in GameDataMng.UserInfo.Activity.Config.OverServerConfig.SpecialCards)
        {
            foreach (var j in k.Value)
            {
                // Four icons per row, 30 apart, with rows 25 apart: the sixth icon (num 5) lands
                // at column 1, row 1, which is (-15, -26).
                var pos = new Vector3(-45 + num % 4 * 30, -1 - num / 4 * 25, -10);
                GameObject icon = null;
                if (k.Key == 1)
                {
                    icon = createOneCard(item.gameObject, pos, j.Key);
                }
                else if (k.Key == 2)
                {
                    icon = createOneEquip(item.gameObject, pos, j.Key);
                }
                // A kind other than 1 or 2 creates no icon, and because num only advances here, it
                // leaves no gap in the grid.
                if (icon != null)
                {
                    icon.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                    Goblin.CreateSimple(icon.transform, new Vector3(7.0789f, -13.67154f, -2f), "HuoDong/OverServer/jifen", null, GBE_Anchor.LowerLeft);
                    Goblin.CreateSimple(icon.transform, new Vector3(6.056142f, -14.47957f, -2f), "HuoDong/OverServer/x" + j.Value, null, GBE_Anchor.MiddleLeft);
                    num++;
                }
            }
        }

        return item;
    }

    UIListItemContainer addShowCards()
    {
        if (GameDataMng.UserInfo.Activity.Config.OverServerConfig.ShowCards == null || GameDataMng.UserInfo.Activity.Config.OverServerConfig.ShowCards.Count == 0)
            return null;

        var item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(item.gameObject, new Vector3(-56, 17, -10), "KuaFuTip", MLString.OverServer_DescrTip, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        var num = 0;
        // Same grid layout as the special cards but without badges; here num advances for every
        // entry, so a kind other than 1 or 2 leaves an empty slot.
        foreach (var k in GameDataMng.UserInfo.Activity.Config.OverServerConfig.ShowCards)
        {
            foreach (var j in k.Value)
            {
                var pos = new Vector3(-45 + num % 4 * 30, -1 - num / 4 * 25, -10);
                if (k.Key == 1)
                {
                    createOneCard(item.gameObject, pos, j.Key).transform.localScale = new Vector3(0.8f, 0.8f, 1); ;
                }
                else if (k.Key == 2)
                {
                    createOneEquip(item.gameObject, pos, j.Key).transform.localScale = new Vector3(0.8f, 0.8f, 1);
                }
                num++;
            }
        }

        return item;
    }

    /// <summary>
    /// Builds a card icon from its id at scale 1, which callers then shrink to 0.8; its tap handler
    /// opens CardInfoPage for the looked-up card.
    /// </summary>
    GameObject createOneCard(GameObject parent, Vector3 pos, int cardId)
    {
        var cardInfo = GameInfoHelp.GetOneCardInfo(cardId);
        var card = ComUICtrl.CreateComponent<CardCommon>(parent.transform, pos);
        card.Init(cardInfo, true, false, false);
        card.transform.localScale = new Vector3(1f, 1f, 1f);
        card.HeadAct = () =>
        {
            var p = PagesRoot.CreatePage<CardInfoPage>(false);
            p.Init(cardInfo, null);
            p.Enabled = false;
        };

        return card.gameObject;
    }

    /// <summary>
    /// Equipment version of createOneCard, opening EquipInfoUI on tap; the null callback is cast to
    /// Action&lt;OneEquipInfo&gt; to select that Init signature.
    /// </summary>
    GameObject createOneEquip(GameObject parent, Vector3 pos, int equipId)
    {
        var equipInfo = GameInfoHelp.GetOneEquipInfo(equipId);
        var equip = ComUICtrl.CreateComponent<EquipCommon>(parent.transform, pos);
        equip.Init(equipInfo, true, false);
        equip.transform.localScale = new Vector3(1f, 1f, 1f);
        equip.HeadAct = () =>
        {
            var p = PagesRoot.CreatePage<EquipInfoUI>(false);
            p.Init(equipInfo, (Action<OneEquipInfo>)null);
            p.Enabled = false;
        };

        return equip.gameObject;
    }
}
