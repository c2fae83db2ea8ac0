/*
 * Builds and runs one row of the union shop: item name, description, icon, price, daily remaining
 * count and a buy button. setData must be called before Start2, since Start2 reads the entry once
 * to choose the price currency, create the texts and pick the icon by ShopType. buy validates
 * union level, total union score, personal currency and the daily limit in that order. It then
 * sends the purchase and shows the reward in a BaoXiang panel. mLeftCount is shared:
 * updateItemLeftCount fills it, and buy blocks Score-category purchases when it is below 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class UnionShopItem : UIListItemContainer
{
    private PageBase parent;
    private SpriteText mLeftCountText;
    /// <summary>
    /// Remaining daily purchases for this entry. It is 0 when the entry has no key in the limit
    /// table, which blocks buying.
    /// </summary>
    private int mLeftCount;
    /// <summary>
    /// Decides both the price text and which balance buy checks; stays Score unless Start2 switches
    /// it to Medal.
    /// </summary>
    private UnionShopPage.ShopCategory mPriceType = UnionShopPage.ShopCategory.Score;//购买物品所需货币类型

    protected float x1 = -33.13210f;
    protected float x2 = 55.94540f;
    protected float y1 = 14.45087f;
    protected float y2 = -10.75173f;
    protected Vector3 btnPos = new Vector3(40.50546f, -11.71451f, -2f);

    /// <summary>
    /// Empty default so Start2 can read fields if setData was not called.
    /// </summary>
    private UnionItemInfo data = new UnionItemInfo();
    public override void Start2()
    {
        base.Start2();
        Goblin daoJuPart = Goblin.CreateSimple(this.transform, Vector3.zero, "ListSource/liebiao_item");
        // Extra line gap for the description text, used only for English.
        float lineGap = 0f;
        if (GameConfig.Language == LanguageType.EN) {
            lineGap = -2.4f;
        } 
        float daoJuNameX = -25.41469f;
        if (GameConfig.Language == LanguageType.TH) {
            daoJuNameX = -40.05620f;
        }
        SpriteText daojuNameLabel = ComUICtrl.CreatText(daoJuPart.gameObject, new Vector3(daoJuNameX, y1, -1f), "daoJuName", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        float lineGapY = 8.492676f;
        if (GameConfig.Language == LanguageType.EN) {
            lineGapY = 9.210490f;
        } 
        SpriteText daojuInfoLabel = ComUICtrl.CreatText(daoJuPart.gameObject, new Vector3(x1, lineGapY, -1f), "daoJuInfo", data.Descrip, Color.white, 
            FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 90, lineGap, true);
        if (GameConfig.Language == LanguageType.TH) {
            daojuInfoLabel.SetLineSpacing(0.72f);
        }
        if (GameConfig.Language == LanguageType.EN) {
            daojuInfoLabel.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            daojuInfoLabel.SetLineSpacing(1.4f);
        }
        // Entries with an end time show the expiry date instead. In that case the price type stays
        // at Score and no remaining count is shown, though the count is still read.
        if (data.EndTime > 0) {
            updateItemLeftCount();
            DateTime endTime = MyTime.ConvertUnixTimeToDataTime(data.EndTime);
            ComUICtrl.CreatText(daoJuPart.gameObject, new Vector3(-63.02777f, -13.82062f, -1f), "EndTime", 
                string.Format(MLString.UnionShop_ItemOff, endTime.Year + MLString.TIME_YEAR + endTime.Month + MLString.TIME_MONTH + endTime.Day + MLString.TIME_DAY), 
                Color.red, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Left);
        } else if (data.Category == (int)UnionShopPage.ShopCategory.Medal) {
            mPriceType = UnionShopPage.ShopCategory.Medal;
        } else if (data.Category == (int)UnionShopPage.ShopCategory.Score) {
            // Score-category entries are paid in medals whenever a personal medal price is set,
            // otherwise in contribution score. For example, PersonalMedal 0 with PersonalScore 50
            // shows and charges 50 score.
            if (data.PersonalMedal > 0) {
                mPriceType = UnionShopPage.ShopCategory.Medal;
            }
            // The remaining-count label exists only in this branch; updateItemLeftCount
            // null-checks it, so other rows skip the label.
            mLeftCountText = ComUICtrl.CreatText(this.gameObject, new Vector3(-50.29294f, -13.82062f, -1f), "LeftCount", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center);
            updateItemLeftCount();
        }
        string priceType = string.Empty;
        if (mPriceType == UnionShopPage.ShopCategory.Score) {
            // The price number is wrapped in color tags: yellow for the amount, then back to
            // white.
            priceType = string.Format(MLString.UnionPrice_GongXian, "[#ffff00]" + data.PersonalScore + "[#ffffff]");
        } else if (mPriceType == UnionShopPage.ShopCategory.Medal) {
            priceType = string.Format(MLString.UnionPrice_JinPai, "[#ffff00]" + data.PersonalMedal + "[#ffffff]");
        }
        ComUICtrl.CreatText(daoJuPart.gameObject, new Vector3(x1, -10.75173f, -1f), "Price", priceType, Color.white, FontSize.None, 
            SpriteText.Anchor_Pos.Middle_Left);

        UnionShopPage.ShopType type = (UnionShopPage.ShopType)data.Type;
        Vector3 daojuImgPos = new Vector3(-50.29294f, 0, -1f);
        Vector3 daojuImgSize = new Vector3(0.8f, 0.8f, 1f);
        // Card, Equip and Item look up by indexer. TigerSymbol and Fragment use TryGetValue, and
        // when the ID is missing they leave the name empty and add no icon.
        switch (type) {
            case UnionShopPage.ShopType.Card:
                CardOrgAttr cardInfo = GameDataMng.GameInfo.CardAllInfo[data.ItemID];
                daojuNameLabel.Text = cardInfo.Name;
                CardCommon cardObj = ComUICtrl.CreateComponent<CardCommon>(daoJuPart.transform, daojuImgPos);
                cardObj.Init(GameInfoHelp.getOneCardInfo(cardInfo));
                cardObj.transform.localScale = daojuImgSize;
                break;
            case UnionShopPage.ShopType.Equip:
                EquipOrgAttr equipInfo = GameDataMng.GameInfo.Equip[data.ItemID];
                daojuNameLabel.Text = equipInfo.Name;
                EquipCommon equipObj = ComUICtrl.CreateComponent<EquipCommon>(daoJuPart.transform, daojuImgPos);
                equipObj.Init(GameInfoHelp.GetOneEquipInfo(equipInfo));
                equipObj.transform.localScale = daojuImgSize;
                break;
            case UnionShopPage.ShopType.Item:
                OneItemInfo itemInfo = GameDataMng.GameInfo.Item[data.ItemID];
                daojuNameLabel.Text = itemInfo.Name;
                Goblin itemPart = Goblin.Create(daoJuPart.transform, "DaoJu", daojuImgPos, gbd_comm.DaoJu);
                itemPart.SetCellTexture("DaoJu/" + itemInfo.Image, 1, 0);
                itemPart.transform.localScale = daojuImgSize;
                break;
            case UnionShopPage.ShopType.TigerSymbol:
                CardOrgAttr card;
                GameDataMng.GameInfo.CardAllInfo.TryGetValue(data.ItemID, out card);
                if (card == null) {
                    break;
                }
                // Shows the card's name followed by MLString.HU_FU, with the card's own icon.
                daojuNameLabel.Text = card.Name + MLString.HU_FU;
                CardCommon cardN = ComUICtrl.CreateComponent<CardCommon>(daoJuPart.transform, daojuImgPos);
                cardN.Init(GameInfoHelp.getOneCardInfo(card));
                cardN.transform.localScale = daojuImgSize;
                break;
            case UnionShopPage.ShopType.Fragment:
                EquipOrgAttr equipN;
                GameDataMng.GameInfo.Equip.TryGetValue(data.ItemID, out equipN);
                if (equipN == null) {
                    break;
                }
                daojuNameLabel.Text = equipN.Name + MLString.SUI_PIAN;
                EquipCommon equipObjN = ComUICtrl.CreateComponent<EquipCommon>(daoJuPart.transform, daojuImgPos);
                equipObjN.Init(GameInfoHelp.GetOneEquipInfo(equipN));
                equipObjN.transform.localScale = daojuImgSize;
                break;
        }
        TexButton buyBtn = ComUICtrl.CreateTexButton(this.gameObject, btnPos, buy, MLString.QING_XUAN_ZE_GOU_MAI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        // Below the required union level the button is disabled and gets a red level note plus a
        // lock icon. buy repeats the level check as well.
        buyBtn.controlIsEnabled = GameDataMng.UserInfo.Union.Level >= data.NeedUnionLevel;
        if (GameDataMng.UserInfo.Union.Level < data.NeedUnionLevel) {
            float needX = 60f;
            if (GameConfig.Language == LanguageType.TH) {
                needX = 63.74277f;
            }
            ComUICtrl.CreatText(daoJuPart.gameObject, new Vector3(needX, 15.5f, -1f), "Need",
                string.Format(MLString.UnionShop_LevelLimit, data.NeedUnionLevel), Color.red, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right);
            Goblin.CreateSimple(buyBtn.transform, new Vector3(0, 0, -10f), "MainPageInfo/icon_Lock");
        }
    }
    //buy
    private void buy()
    {
        if (GameDataMng.UserInfo.Union.Level < data.NeedUnionLevel) {
            ComUICtrl.CreatePopTip(MLString.UnionLevel_BuZu);
            return;
        }
        if (GameDataMng.UserInfo.Union.UnionMember.UnionScore < data.NeedUnionScore) {
            ComUICtrl.CreatePopTip(MLString.UnionShop_AllScore_Tip);
            return;
        }
        if (mPriceType == UnionShopPage.ShopCategory.Score) {
            // A price of 0 is refused too, so an entry without a score price cannot be bought with
            // score.
            if (data.PersonalScore == 0 || GameDataMng.UserInfo.Union.UnionMember.BuyPoint < data.PersonalScore) {
                //贡献度不足
                ComUICtrl.CreatePopTip(MLString.UnionShop_Score_Tip);
                return;
            }
        }
        if (mPriceType == UnionShopPage.ShopCategory.Medal) {
            if (data.PersonalMedal == 0 || GameDataMng.UserInfo.Union.UnionMember.Medal < data.PersonalMedal) {
                //金牌不足
                ComUICtrl.CreatePopTip(MLString.UnionShop_Medal_Tip);
                return;
            }
        }
        // The daily limit applies only to Score-category entries. mLeftCount holds the value read
        // in Start2 or after the last successful purchase.
        if (data.Category == (int)UnionShopPage.ShopCategory.Score && mLeftCount < 1) {
            //每日限购已达上限
            ComUICtrl.CreatePopTip(MLString.DAO_JU_BU_ZU);
            return;
        }
        // Card count before the purchase, handed to the reward panel as CardNumLast.
        int num = GameDataMng.UserInfo.cards.Count;
        int buyNum = 1;
        // This one entry ID sends a purchase quantity of 3; every other entry sends 1.
        if (data.ID == 23) {
            buyNum = 3;
        }
        WebRequestHelper.UnionShopBuy((msg) => {
            // On any result other than Succeed, nothing is shown and the remaining count is not
            // reread.
            string result = (string)msg["result"];
            if (result.Equals("Succeed")) {
                //供奉成功
                bool isDirectUse = (data.AutoUse == 1);
                if (isDirectUse) {
                    //立即使用，无报错提示
                    WebRequestHelper.BuyLibaoConfirm(data.ItemID, GameDataMng.UserInfo.ID, (msg_2) => {
                        Dictionary<int, bagReward> dataInfo = GameDataMng.JsonToObject<Dictionary<int, bagReward>>(msg_2["UpdateMsg"], true);
                        foreach (var itemKvp in dataInfo) {
                            // The panel is created two levels up the hierarchy, outside the scroll
                            // list.
                            BaoXiang baoxiang = MyPanelBase.CreatePanel<BaoXiang>(transform.parent.parent, new Vector3(0f, 0f, -365f));
                            baoxiang.SetData(itemKvp.Value);
                            baoxiang.CardNumLast = num;
                            break;
                        }
                    }, 1);
                } else {
                    //拿到背包
                    bagReward bagInfo = GameDataMng.JsonToObject<bagReward>(msg["bag"], true);
                    BaoXiang baoxiang = MyPanelBase.CreatePanel<BaoXiang>(transform.parent.parent, new Vector3(0f, 0f, -365f));
                    baoxiang.SetData(bagInfo);
                }
                //重置限购物品个数
                updateItemLeftCount();
            }
        }, data.ID, buyNum);
    }

    /// <summary>
    /// Stores the entry and the owning page; this must run before Start2 builds the row.
    /// </summary>
    public void setData(UnionItemInfo d, PageBase p)
    {
        this.data = d;
        this.parent = p;
    }

    /// <summary>
    /// Rereads the remaining count from UserInfo.UnionShopLimit_can_buy for Score-category entries
    /// only; other categories keep mLeftCount unchanged. A missing key sets it to 0, and 0 is drawn
    /// in red.
    /// </summary>
    private void updateItemLeftCount()
    {
        if (data.Category == (int)UnionShopPage.ShopCategory.Score) {
            GameDataMng.UserInfo.UnionShopLimit_can_buy.TryGetValue(data.ID, out mLeftCount);
            if (mLeftCountText != null) {
                string text = mLeftCount.ToString();
                if (mLeftCount == 0) {
                    text = "[#ff0000]" + text;
                }
                mLeftCountText.Text = string.Format(MLString.UnionBattle_Debuff_Rest, text);
            }
        }
    }
}

/// <summary>
/// Pairs a display name with a list of shop entries; both properties start null.
/// </summary>
public class UnionItemNameAndData
{
    public UnionItemNameAndData()
    {
    }

    public string Name { get; set; }
    public List<UnionItemInfo> Data { get; set; }
}
