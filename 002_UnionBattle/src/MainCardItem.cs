/*
 * Renders one card tile: the card picture, its three equipment slots and a row of grade stars.
 * Start2 scans the user's equipment for items on this card and places each one by its type,
 * drawing a placeholder where a slot is empty. The picture and every slot are buttons that switch
 * to the card's group.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MainCardItem : UIListItemContainer
{
    public OneCardInfo cardInfo;
    public OneCardInfo nextCardInfo;
    public OneCardInfo preCardInfo;
    List<OneEquipInfo> equipList = new List<OneEquipInfo>();

    public override void Start2()
    {
        base.Start2();
        // Without card data nothing is built, not even the three slot placeholders.
        if (cardInfo == null)
        {
            return;
        }
        for (int i = 0; i < 3; i++)
        {
            equipList.Add(null);
        }
        Vector3 picScale = new Vector3(1.2307f, 1.2307f, 1f);
        if (GameConfig.IsHdVer)
        {
            picScale = new Vector3(0.72394115f, 0.72394115f, 1f);
        }
        var cardImage = ComUICtrl.CreateImageButton(gameObject, new Vector3(6.942026f, 12.192602f, -5f), "Cards/" + cardInfo.Image,
          ToCardGroup);
        cardImage.transform.localScale = picScale;

        foreach (KeyValuePair<int, OneEquipInfo> kvp in GameDataMng.UserInfo.userEquip)
        {
            OneEquipInfo equipInfo = kvp.Value;
            if (equipInfo.CardID == cardInfo.ID)
            {
                // Equipment Type must be 1 to 3 because it selects the slot, so Type 2 lands in
                // equipList[1]; a later item of the same type on this card overwrites an earlier
                // one.
                equipList[equipInfo.Type - 1] = equipInfo;
            }
        }
        float pos = -9.555122f;
        float offset = 19f;
        // Slots are laid out left to right as type 1, type 3, type 2, 19 units apart starting at x
        // -9.56.
        CreateEquip(equipList[0], 1, new Vector3(pos + offset * 0f, -28.83845f, -10f));
        CreateEquip(equipList[2], 3, new Vector3(pos + offset * 1f, -28.83845f, -10f));
        CreateEquip(equipList[1], 2, new Vector3(pos + offset * 2f, -28.83845f, -10f));

        CreateStar(cardInfo.Grade);
    }

    void CreateEquip(OneEquipInfo equipInfo, int type, Vector3 pos)
    {
        if (equipInfo == null)
        {
            Goblin item = Goblin.CreateSimple(transform, pos, "EquipBG/empty_" + type);
            item.transform.localScale = new Vector3(0.328125f, 0.328125f, 1f);
            GoblinButton.Create(item, ToCardGroup);
        }
        else
        {
            Goblin goblin = Goblin.Create(transform, "EquipSlot", pos, gbd_comm.CommonEquip);
            goblin.transform.localScale = new Vector3(0.6176f, 0.6176f, 1f);
            // Cell 3 is made transparent, while cells 0, 1 and 2 carry the type-and-grade
            // background, the item image and the grade frame.
            goblin.SetCellColor(Color.clear, 3);
            goblin.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", equipInfo.Type, EquipBase.SelectBGLevel(equipInfo.Grade)), 0, 0, 0.5f);
            goblin.SetCellTexture("Equips/" + equipInfo.Image, 1, 0, 0.5f);
            goblin.SetCellTexture("CommonBg/lv_kuang_128_" + equipInfo.Grade, 2, 0, 0.5f);
            GoblinButton.Create(goblin, ToCardGroup);
        }
    }

    void ToCardGroup()
    {
        // UseStatus is converted to a zero-based card group index, so a status of 1 opens group 0.
        MainMenuMeths.Inst.SetBtnCardGroup(cardInfo.UseStatus - 1);
    }

    void CreateStar(int grade)
    {
        float pos = -10.56647f;
        float offset = 8.6999f;
        for (int i = 0; i < grade; i++)
        {
            Goblin star = Goblin.CreateSimple(transform, new Vector3(pos + offset * i, -15.61106f, -10f), "comm/Star2");
            star.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    void CreateName()
    {
        Goblin nameBg = Goblin.CreateSimple(transform, new Vector3(15.20243f, -51.56902f, -1f), "comm/name_bg");
        ComUICtrl.CreateTextDJ(nameBg.gameObject, new Vector3(0, 0, -1f), "Name", cardInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
    }
}
