/*
 * One shop row, which ShopPanel reuses from page to page. Start2 creates the labels and the buy
 * button once. SetCardIDInfo writes into those objects, so Start2 has to have run first, and it
 * can be called again on the same row, so every step in it overwrites or resets what the previous
 * item left. The row shows the price, a discount price from DaojuDazheInfo, a buy/give badge from
 * ItemCountConfig, the held count, the remaining purchases of a general gift, and a limit from
 * user_config or limitEveryDay that can gray out and disable the button. A click checks the
 * currency and opens a cQueRenPage, whose callback makes ShopPanel reload its rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShangDianItem : DaoJuNodeBase
{
    ShopPanel parent;
    /// <summary>
    /// Looks up the enclosing ShopPanel on first use and caches it in parent.
    /// </summary>
    ShopPanel Parent
    {
        get
        {
            if (parent == null)
            {
                parent = PageBase.GetParent<ShopPanel>(gameObject);
            }
            return parent;
        }
    }
    /// <summary>
    /// Discount price from SetDaZheNote, or -1 when no discount applies; the buy check accepts any
    /// value that is zero or more as a price the player may pay instead.
    /// </summary>
    private int daZhePrice = 0;
    private string priceType;

    Goblin mSaleIcon;
    Goblin mActivityTip;
    Goblin mNote;
    SpriteText mActivityText;
    SpriteText mDiscountText;
    SpriteText mSurplusCountText;
    SpriteText mGiftBuyTimeTip;
    SpriteText price;
    SpriteText limit_num;
    SpriteText _limit;
    TexButton mBuyBtn;

    public override void Start2()
    {
        base.Start2();
        //创建价格
        SpriteText text = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-30.12916f, -10.75173f, -1), "price", MLString.JIA_GE, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        // Placed just past the width of the caption label, so the amount follows the caption.
        price = ComUICtrl.CreatText(text.gameObject, new Vector3(text.boundary.x + 3, 0), "price", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        _limit = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-58f, -15f, 0), "limit_num", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        // Horizontal gap between the limit caption and its number, widened for KR and EN text.
        float lent = 12f;

        if (GameConfig.Language == LanguageType.KR) lent = 22f;
        if (GameConfig.Language == LanguageType.EN) lent = 18f;

        limit_num = ComUICtrl.CreatText(_limit.gameObject, new Vector3(_limit.boundary.x + lent, 0, 0), "limit_num", string.Empty, Color.red, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);


        //创建该物品剩余数量
        mSurplusCountText = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(55.9454f, 14.45087f, 0), "HasNum", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);

        //创建礼包剩余购买提示文字
        mGiftBuyTimeTip = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-33.1321f, 0, -1), "GiftBuyTimeTip", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        //创建购买按钮
        mBuyBtn = ComUICtrl.CreateTexButton(GB_Bg.gameObject, btnPos, () =>
        {
            // A general gift with no purchases left ignores the click, and SetCardIDInfo has
            // already grayed out its button.
            if (UserInfoUtils.isGeneralGift(itemInfo))
            {
                //判断礼包是否还可以购买
                int lessBuyTime = 0;
                GameDataMng.UserInfo.buyGiftLess.TryGetValue(itemInfo.ID, out lessBuyTime);
                if (lessBuyTime <= 0)
                {
                    return;
                }
            }

            if (itemInfo.Price > 0)
            {
                // The click passes if the player can afford either the discount price or the full
                // Price. With no discount, daZhePrice is -1 and only Price counts. Example: Price
                // 100, discount 80, balance 90 opens the confirmation.
                if ((daZhePrice >= 0 && GameDataMng.UserInfo.YuanBao >= daZhePrice) || GameDataMng.UserInfo.YuanBao >= itemInfo.Price)
                {
                    gotoQueRenPage();
                }
                else
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, delegate
                    {
                        MainMenuMeths.CreateRechargePanel();
                    }, null, null);
                }
            }
            else if (itemInfo.GoldPrice > 0)
            {
                if (GameDataMng.UserInfo.Gold >= itemInfo.GoldPrice)
                {
                    gotoQueRenPage();
                }
                else
                {
                    Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0));
                    tip.SetData(MLString.YIN_LIANG_BU_ZU, 2.5f);
                }
            }

        }, MLString.GOU_MAI);
    }

    void gotoQueRenPage()
    {
        // The confirmation panel is parented to the ShopPanel, and its callback calls ResetItems
        // so every row on the page reloads after the purchase.
        cQueRenPage queRenPanel = MyPanelBase.CreatePanel<cQueRenPage>(Parent.transform, default(Vector3));
        queRenPanel.SetData(itemInfo, DaojuPageType.Buy, (x) =>
        {
            Parent.ResetItems();
        }, GetScrollList().ScrollPosition);
    }


    #region 外部接口
    public void SetCardIDInfo(OneItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;
        // The order matters: SetPrice sets priceType, and SetDaZheNote then uses priceType in the
        // discount text.
        setItemInfo();
        price.Text = SetPrice();
        daZhePrice = SetDaZheNote(price);
        setBuyEnoughFeedback();


        int userHasItemCount = 0;
        // The color depends on whether userItem has the key, not on the count: a stored count of 0
        // still shows yellow, and a missing key shows a red 0.
        if (GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out userHasItemCount))
        {
            mSurplusCountText.Text = string.Format(MLString.SHENG_YU, MLString.COMMON_YELLOW + userHasItemCount + MLString.COMMON_WHITE);
        }
        else
        {
            mSurplusCountText.Text = string.Format(MLString.SHENG_YU, MLString.COMMON_RED + userHasItemCount + MLString.COMMON_WHITE);
        }


        mBuyBtn.controlIsEnabled = true;
        //根据礼包判断剩余购买数量，设置可购买状态
        if (UserInfoUtils.isGeneralGift(itemInfo))
        {
            int lessBuyTime = 0;
            // A gift missing from buyGiftLess counts as 0 purchases left, so its button is grayed
            // out.
            GameDataMng.UserInfo.buyGiftLess.TryGetValue(itemInfo.ID, out lessBuyTime);

            mGiftBuyTimeTip.Text = MLString.BuyGiftLess + ": [#00ff00]" + lessBuyTime.ToString();

            if (lessBuyTime <= 0)
            {
                mBuyBtn.SetGray();
            }
            else
            {
                mBuyBtn.SetCommon();
            }
        }
        else
        {
            mGiftBuyTimeTip.Text = string.Empty;
            mBuyBtn.SetCommon();
        }

        //update LimitNum

        if (GameDataMng.UserInfo.user_config != null)
        {
            // user_config is checked before limitEveryDay, so when both contain the item, the
            // later block's text and button state are the ones that remain.
            Dictionary<string, int> config;
            if (GameDataMng.UserInfo.user_config.TryGetValue(itemInfo.ID, out config))
            {
                int item_count;
                // If the config has flag but no num, item_count is 0 from the failed TryGetValue,
                // and the button below is disabled.
                if (config.TryGetValue("num", out item_count))
                {
                    limit_num.Text = item_count.ToString();
                    _limit.Text = MLString.Limit_Num;
                }
                int flag;
                if (config.TryGetValue("flag", out flag))
                {
                    if (flag == 0 || item_count == 0)
                    {
                        mBuyBtn.SetGray();
                        // Disabling blocks clicks as well as graying the button; a reused row
                        // is enabled again above.
                        mBuyBtn.controlIsEnabled = false;
                    }
                    else
                    {
                        mBuyBtn.SetCommon();
                    }
                }
            }
            else
            {
                // Clearing the text removes a limit left by this row's previous item.
                limit_num.Text = null;
                _limit.Text = null;
            }
        }
        if (GameDataMng.UserInfo.limitEveryDay != null)
        {
            Dictionary<string, int> config;
            // As above, a missing item_count key leaves 0, which grays out and disables the
            // button.
            if (GameDataMng.UserInfo.limitEveryDay.TryGetValue(itemInfo.ID, out config))
            {
                int item_count;
                if (config.TryGetValue("item_count", out item_count))
                {
                    limit_num.Text = item_count.ToString();
                    _limit.Text = MLString.Limit_Num;
                }
                if (item_count == 0)
                {
                    mBuyBtn.SetGray();
                    mBuyBtn.controlIsEnabled = false;
                }
                else
                {
                    mBuyBtn.SetCommon();
                }
            }
            else if (GameDataMng.UserInfo.user_config == null || !GameDataMng.UserInfo.user_config.ContainsKey(itemInfo.ID))
            {
                // The limit text is cleared only when user_config did not already supply a limit
                // for this item, so that limit stays on screen.
                limit_num.Text = null;
                _limit.Text = null;
            }
        }
    }
    #endregion

    /// <summary>
    /// Returns the colored price string and stores the currency word in priceType. With neither
    /// price above zero, it logs an error, returns an empty string and leaves priceType as the
    /// previous item set it.
    /// </summary>
    string SetPrice()
    {
        if (this.itemInfo.Price > 0)
        {
            priceType = MLString.YUAN_BAO;
            return "[#ffff00]" + this.itemInfo.Price + "[#FFFFFF]" + priceType;
        }
        else if (this.itemInfo.GoldPrice > 0)
        {
            priceType = MLString.TONG_QIAN;
            return "[#ffff00]" + this.itemInfo.GoldPrice + "[#FFFFFF]" + priceType;
        }
        else
        {
            MyDebug.LogError("Wrong price!");
        }
        return string.Empty;
    }

    /// <summary>
    /// While activity 13 is open and the item has a DaojuDazheInfo entry, adds a note graphic as
    /// wide as the price label and a discount line below it. These are created on first use and
    /// only retexted after that. Returns the discount price, or -1 when there is no discount.
    /// </summary>
    int SetDaZheNote(SpriteText parent)
    {

        if (UserInfoUtils.IsActivityOpen(13) // 打折活动
            && GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo.ContainsKey(itemInfo.ID))
        {
            int price = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo[itemInfo.ID];
            string priceStr = "[#ffff00]{0}[#FFFFFF]{1}";
            if (null == mNote)
            {
                // The note's width comes from the price label's boundary converted by
                // ScreenPos2LocalPos, so it matches the length of the current price text.
                mNote = Goblin.CreateSimple(parent.transform, gbd_comm.oneNote, new Rect(0, 0, parent.boundary.x * UIManager.ScreenPos2LocalPos, 2 * 2f), "Note", GBE_Anchor.MiddleLeft);
                mNote.transform.localPosition = Vector3.back;
                mNote.transform.localScale = new Vector3(1f, 0.35f, 1f);
                mDiscountText = ComUICtrl.CreatText(parent.gameObject, new Vector3(0, -parent.boundary.y, 0), "price", string.Format(priceStr, price, priceType), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            }
            else
            {
                mDiscountText.Text = string.Format(priceStr, price, priceType);
            }
            return price;
        }
        else
        {
            if (null != mNote)
            {
                // The fields are not cleared after Destroy, but Unity's overloaded null check
                // treats destroyed objects as null, so a later discount builds new objects.
                GameObject.Destroy(mNote.gameObject);
                GameObject.Destroy(mDiscountText.gameObject);
            }
            return -1;
        }
    }

    /// <summary>
    /// While activity 75 is open and the item has an ItemCountConfig entry, shows a sale icon and a
    /// tip made of Buy, the buy count, Give and the give count. It follows the same create, update
    /// and destroy pattern as SetDaZheNote.
    /// </summary>
    void setBuyEnoughFeedback()
    {
        if (UserInfoUtils.IsActivityOpen(75)
            && GameDataMng.UserInfo.Activity.Config.ItemCountConfig.ContainsKey(itemInfo.ID))
        {
            string num1 = GameDataMng.UserInfo.Activity.Config.ItemCountConfig[itemInfo.ID].buy.ToString();
            string num2 = GameDataMng.UserInfo.Activity.Config.ItemCountConfig[itemInfo.ID].give.ToString();
            if (null == mSaleIcon)
            {
                mSaleIcon = Goblin.CreateSimple(GB_Bg.transform, new Vector3(-42.8877f, -7.5684f, -2), "HuoDong/Sale", null, GBE_Anchor.MiddleCenter);
                mActivityTip = Goblin.CreateSimple(GB_Bg.transform, new Vector3(-50.2930f, 13.0688f, -2), "HuoDong/ActivityTipBg", null, GBE_Anchor.MiddleCenter);
                mActivityText = ComUICtrl.CreatText(mActivityTip.gameObject, new Vector3(0, 1.5f, -1), "BuyFeedback", MLString.Buy + num1 + MLString.Give + num2 , Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            }
            else
            {
                mActivityText.Text = MLString.Buy + num1 + MLString.Give + num2;
            }
        }
        else
        {
            if (null != mSaleIcon)
            {
                GameObject.Destroy(mSaleIcon.gameObject);
                GameObject.Destroy(mActivityTip.gameObject);
                GameObject.Destroy(mActivityText.gameObject);
            }
        }
    }
}
