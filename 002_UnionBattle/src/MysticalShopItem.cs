/*
 * One entry of the mystery shop list, filled by setGoodInfo and drawn in Start2. A tap runs Buy,
 * which checks the player's hunyu against the cost on the device and then opens a confirm dialog.
 * Confirming sends the purchase, and the reply goes to BuyCallback. had_buy is the shared flag:
 * Start2 greys a good that is already bought, Buy ignores taps once the flag is set, and
 * BuyCallback sets it.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// One good of the mystery shop: picture, name, amount and its price in hunyu (item 37). A tap
/// buys it after a confirm; a bought good is greyed and cannot be bought again.
/// </summary>
public class MysticalShopItem : UIListItemContainer
{
    const int HunYuItemId = 37;
    MysticalShopGoodInfo goodInfo;
    GoblinButton buyBtn;

    /// <summary>
    /// Builds the item at once if it has not started yet.
    /// </summary>
    public void setGoodInfo(MysticalShopGoodInfo info)
    {
        goodInfo = info;
        // Once the item has started, new info is only stored; nothing here redraws what is already
        // on screen.
        if (!m_started)
        {
            Start();
        }
    }

    public override void Start2()
    {
        base.Start2();
        // Without goods data nothing is drawn and buyBtn stays unset.
        if (goodInfo == null)
        {
            return;
        }
        // The frame is the tap target, and the button made on it runs Buy.
        Goblin kuang = Goblin.Create(transform, "kuang", new Vector3(0f, -5.65752f, 0f), gbd_comm.TempleShopKuang);
        kuang.transform.localScale = new Vector3(1.2f, 1.2f, 1);
        buyBtn = GoblinButton.Create(kuang, Buy, 0);

        Vector3 imgPos = new Vector3(0, 0, -1f);
        Transform img = null;
        // Chooses the picture by item type: kDaoJu uses its image from the item table, kWuJiang
        // and kHuFu a CardCommon, and kZhuangBei and kSuiPian an EquipCommon. Any other type draws
        // no picture.
        switch (goodInfo.item_type)
        {
            case MysticalShopGoodInfo.kDaoJu:
                Goblin daoJuImg = Goblin.Create(transform, "DaoJu", imgPos, gbd_comm.DaoJu);
                // GameInfo.Item must hold item_id here.
                daoJuImg.SetCellTexture("DaoJu/" + GameDataMng.GameInfo.Item[goodInfo.item_id].Image, 1, 0);
                img = daoJuImg.transform;
                break;
            case MysticalShopGoodInfo.kWuJiang:
            case MysticalShopGoodInfo.kHuFu:
                CardCommon cardImg = ComUICtrl.CreateComponent<CardCommon>(transform, imgPos);
                cardImg.Init(goodInfo.item_id, true, false, false);
                img = cardImg.transform;
                break;
            case MysticalShopGoodInfo.kZhuangBei:
            case MysticalShopGoodInfo.kSuiPian:
                EquipCommon equipImg = ComUICtrl.CreateComponent<EquipCommon>(transform, imgPos);
                equipImg.Init(goodInfo.item_id, true, false);
                img = equipImg.transform;
                break;
        }
        // The 0.8 shrink applies only when one of the cases made a picture.
        if (img != null)
        {
            img.localScale = new Vector3(0.8f, 0.8f, 1);
        }

        ComUICtrl.CreatText(gameObject, new Vector3(0, -13.52874f, -2f), "ItemName", goodInfo.name ?? string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        NumberSprite count = ComUICtrl.CreateNumSprite(gameObject, new Vector3(6.550735f, -8.295601f, -2f), "ImageNum/LevelNum", 40, NumberSprite.Align.Left);
        count.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        // The amount is prefixed with x; for example, an item_count of 3 shows as x3.
        count.SetNumber("x" + goodInfo.item_count);

        Goblin icon = Goblin.CreateSimple(transform, new Vector3(-8.447781f, -19.24968f, -3f), "DaoJu/hunyu");
        icon.transform.localScale = new Vector3(0.3f, 0.3f, 1);
        ComUICtrl.CreatText(gameObject, new Vector3(-3.458481f, -19.15842f, -3f), "price", goodInfo.cost.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        // Goods already marked bought when the list arrives start out greyed and disabled.
        if (goodInfo.had_buy != 0)
        {
            SetBought();
        }
    }

    void Buy()
    {
        if (goodInfo.had_buy != 0)
        {
            return;
        }
        int hunyu = 0;
        // TryGetValue leaves hunyu at 0 when the player has none. With a cost of 50 and 30 held,
        // the not-enough dialog offers the way to LianHuaLu instead.
        GameDataMng.UserInfo.userItem.TryGetValue(HunYuItemId, out hunyu);
        if (hunyu >= goodInfo.cost)
        {
            string tip = string.Format(MLString.QUE_REN_GOU_MAI, goodInfo.cost + MLString.HunYu);
            // Only the confirm button sends the purchase.
            ComUICtrl.CreateDialog(gameObject, tip, MLString.QUE_REN, () => WebRequestHelper.BuyMysticalShopGood(goodInfo.id, BuyCallback));
        }
        else
        {
            ComUICtrl.CreateDialog(gameObject, MLString.HunYuBuZu, MLString.JIE_YUAN_QU_LIAN_HUA, () => MainMenuMeths.Inst.GotoLianHuaLu());
        }
    }

    void BuyCallback(JsonData msg)
    {
        // Any other result leaves the good buyable and shows nothing.
        if ((string)msg["result"] != "Succeed")
        {
            return;
        }
        goodInfo.had_buy = 1;
        SetBought();
        // The reward chest goes under the enclosing MysticalShopPage at z -300 rather than under
        // this item. Because it is not a child of the item, the greying in SetBought does not
        // reach it.
        BaoXiang reward = MyPanelBase.CreatePanel<BaoXiang>(PageBase.GetParent<MysticalShopPage>(gameObject).transform, new Vector3(0, 0, -300));
        reward.SetData(GameDataMng.JsonToObject<bagReward>(msg["Reward"]));
    }

    void SetBought()
    {
        // Marks the good bought by turning off its button and greying every Goblin below this
        // item.
        buyBtn.controlIsEnabled = false;
        foreach (Goblin gb in GetComponentsInChildren<Goblin>())
        {
            gb.SetGray();
        }
    }
}
