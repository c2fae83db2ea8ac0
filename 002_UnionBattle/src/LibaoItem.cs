/*
 * Builds one row of a list of purchasable items of type BUY_ONE or DAY_ONE. Start2 writes a price
 * label, then picks which button to show from the player's VIP level and how many of the item they
 * hold in userItem. Start2 reads itemInfo, so SetCardIDInfo has to have set it first. Clicking buy
 * checks the matching currency and calls WebRequestHelper.BuyLibao. On a "Succeed" reply,
 * buyCallback sends BuyLibaoConfirm, and useCallback opens a BaoXiang reward panel whose close
 * action asks MainMenuMeths to rebuild the list at the current scroll position.
 */
using UnityEngine;
using LitJson;

public class LibaoItem : DaoJuNodeBase
{
    #region 重写函数
    public override void Start2()
    {
        base.Start2();
        // Price takes precedence over GoldPrice, so an item with both shows only Price; with
        // neither above zero the label is still created but stays empty.
        string priceStr = string.Empty;
        if (itemInfo.Price > 0)
        {
            priceStr = string.Format(MLString.JiaGe, "[#ffff00]" + itemInfo.Price, "[#FFFFFF]" + MLString.YUAN_BAO);
        }
        else if (itemInfo.GoldPrice > 0)
        {
            priceStr = string.Format(MLString.JiaGe, "[#ffff00]" + itemInfo.GoldPrice, "[#FFFFFF]" + MLString.TONG_QIAN);
        }
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x1, y2, -1), "Price", priceStr, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);

        int num = 0;
        // num stays 0 when the player holds none of this item, because TryGetValue leaves its out
        // value at default on a miss.
        GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out num);
        VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo(false);
        int vipLv = vipInfo.Level;
        // For BUY_ONE the VIP check comes before the ownership check, so a player below VipBuyLv
        // sees the VIP button even when they already hold the item; only a held count of exactly 1
        // shows the owned button.
        if (itemInfo.Type == ItemType.BUY_ONE)
        {
            if (itemInfo.VipBuyLv > vipLv)
            {
                createVipNotEnoughButton(itemInfo.VipBuyLv);
                return;
            }
            else if (num == 1)//已拥有
            {
                createAlreadyHasButton();
                return;
            }

            //没达到上限，就创建购买按钮
            createBuyButton();
        }
        else if (itemInfo.Type == ItemType.DAY_ONE)
        {
            if (itemInfo.VipBuyLv > vipLv)
            {
                createVipNotEnoughButton(itemInfo.VipBuyLv);
                return;
            }


            // Past the VIP check a DAY_ONE row always gets a buy button, which is disabled below
            // once the allowance is used up.
            TexButton buyButton = createBuyButton();

            // Params is the allowed count, and the remaining count is Params - num: Params 3 with
            // num 1 shows 2 in green, while num 3 or more shows a red 0.
            if (num >= itemInfo.Params)
            {
                buyButton.controlIsEnabled = false;
                string str = string.Format(MLString.JinriKeGoumaiCishu, "[#ff0000]0[#ffffff]");
                ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-61.56722f, -15.35297f, 0), "HasNum", str, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
            }
            else
            {
                int ret = itemInfo.Params - num;
                string str = string.Format(MLString.JinriKeGoumaiCishu, "[#81fa40]" + ret + "[#ffffff]");
                ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-61.56722f, -15.35297f, 0), "HasNum", str, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
            }
        }
    }
    private TexButton createBuyButton()
    {
        // The balance is read when the button is clicked, not when the row is built, so a change
        // in currency since then is respected.
        TexButton buyButton = ComUICtrl.CreateTexButton(GB_Bg.gameObject, btnPos, () =>
            {
                if (itemInfo.Price > 0)
                {
                    if (GameDataMng.UserInfo.YuanBao >= itemInfo.Price)
                    {
                        // buyCallback receives the server's JSON reply for this purchase.
                        WebRequestHelper.BuyLibao(itemInfo.ID, buyCallback);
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
                        WebRequestHelper.BuyLibao(itemInfo.ID, buyCallback);
                    }
                    else
                    {
                        Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0));
                        tip.SetData(MLString.YIN_LIANG_BU_ZU, 2.5f);
                    }
                }

            }, MLString.GOU_MAI);
        return buyButton;
    }

    private void buyCallback(JsonData data)
    {
        string result = string.Empty;
        // A missing or non-string result leaves result empty, so the reply counts as not succeeded
        // and nothing further happens.
        try
        {
            result = (string)data["result"];
        }
        catch
        {
        }
        if (result.Equals("Succeed"))
        {
            // The confirmation request passes this item, the user's ID and 1 as its last argument;
            // the reward comes back in useCallback.
            WebRequestHelper.BuyLibaoConfirm(itemInfo.ID, GameDataMng.UserInfo.ID, useCallback, 1);
        }
    }

    void useCallback(JsonData data)
    {
        try
        {
            // The reward panel is parented to the enclosing LibaoPanel rather than to this row;
            // any exception in this block is swallowed.
            BaoXiang bx = MyPanelBase.CreatePanel<BaoXiang>(PageBase.GetParent<LibaoPanel>(gameObject).transform, new Vector3(0, 0, -365f));
            bagReward bagReward = GameDataMng.JsonToObject<bagReward>(data["UpdateMsg"], true);
            bx.SetData(bagReward, delegate
            {
                // When the reward panel closes, the list is rebuilt through MainMenuMeths with
                // this row's current scroll position.
                MainMenuMeths.Inst.SetLibao(GetScrollList().ScrollPosition);
            });
        }
        catch { }
    }

    private void createAlreadyHasButton()
    {
        TexButton yiyongyou = ComUICtrl.CreateTexButton(GB_Bg.gameObject, btnPos, null, MLString.Yiyongyou);
        // Disabled, so the button only shows that the item is owned and does nothing when clicked.
        yiyongyou.controlIsEnabled = false;
    }
    private void createVipNotEnoughButton(int vipLevel)
    {
        TexButton yiyongyou = ComUICtrl.CreateTexButton(GB_Bg.gameObject, btnPos, () =>
        {
            // Clicking opens the VIP page; the label is formatted with the VIP level the item
            // requires.
            MainMenuMeths.Inst.SetBtnVipPage(false);
        }, string.Format(MLString.Goumai_XuyaoVIP, vipLevel));
    }
    #endregion

    public void SetCardIDInfo(OneItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;
    }

}
