/*
 * Builds a modal page that confirms buying or using some quantity of one item, and keeps its
 * totals and quantity limits current each frame. SetData supplies the item, the mode and a close
 * callback. Start reads these, plus MinNum and MaxNum, so all must be set before Start runs. Start
 * lays out the item, picks the currency and caps the quantity picker. Update recomputes the total,
 * clamps the quantity to what the balance or inventory allows and swaps the confirm label.
 * DoQueRenBtn checks the choice and sends the buy or use request, and each of the three closing
 * paths passes scrollTo to PageCallBack before destroying the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

public class cQueRenPage : PageBase
{
    private OneItemInfo itemInfo;
    private DaojuPageType daojuPageType;
    private SpriteText itemZongJiaText;
    private SpriteText itemYuanBaoText;

    private TexButton confirmBotton;

    /// <summary>
    /// Receives scrollTo when the page closes by cancel, by a finished purchase or by a finished
    /// use.
    /// </summary>
    private Action<float> PageCallBack;
    private float scrollTo = 0;//滚屏

    private NumberButton chooseCntNumber;
    private int minNum;//最小数量
    /// <summary>
    /// Upper bound on the quantity. For gifts, Start may overwrite it with the remaining purchase
    /// count, and the first picker Init also caps it at 99.
    /// </summary>
    private int maxNum = 99;//最大数量
    /// <summary>
    /// Currency label appended to the total and balance texts. It is only set in Buy mode.
    /// </summary>
    private string danwei;
    /// <summary>
    /// Unit price in the chosen currency, or 1 in UseItems mode. CreateDaZheNote may replace it
    /// with the DaojuDazheInfo price after the original price text is already drawn.
    /// </summary>
    private int danjia;
    /// <summary>
    /// Only used for the initial total text. Update rewrites that text every frame from the current
    /// quantity.
    /// </summary>
    private int zongjia;
    /// <summary>
    /// Balance of the chosen currency in Buy mode, or the count of this item held in UseItems mode.
    /// Dividing it by danjia gives the largest quantity allowed.
    /// </summary>
    private int dangqian;
    /// <summary>
    /// Write-only. Start passes it to the picker, so it only takes effect if set before Start.
    /// </summary>
    public int MinNum
    {
        set { minNum = value; }
    }
    public int MaxNum
    {
        set { maxNum = value; }
    }
    float offset = 1.0f;
    /// <summary>
    /// Reads itemInfo and daojuPageType, so SetData must have been called first. For any mode other
    /// than Buy or UseItems the title text stays null.
    /// </summary>
    public override void Start()
    {
        base.Start(); 

        transform.localPosition += new Vector3(0, 0, -350);

        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 5f), 0.7f);                      //半透明遮罩层

        //背景
        Goblin createInfo = Goblin.CreateSimple(base.transform, new Vector3(0, 11f, 1),
            "CommonBg/MsgBoxBg_Big");
        //标题
        string titleText = null;
        if (daojuPageType == DaojuPageType.Buy)
        {
            titleText = MLString.QING_XUAN_ZE_GOU_MAI;
        }
        else if (daojuPageType == DaojuPageType.UseItems)
        {
            titleText = MLString.QING_XUAN_ZE_SHI_YONG;
        }

        ComUICtrl.CreatText(createInfo.gameObject, new Vector3(0f, 60.85f, -1),
                                                  "titleText", titleText, Color.white, FontSize.MID,
                                                  SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
                                                  100, 0, true);
        //道具图标
        GameObject itemInfoObj = ComUICtrl.CreateObj(createInfo.gameObject, new Vector3(0, 38f, 0), "ItemInfoObj");
      
        // English text pushes the icon lower. For example, the EN value is -6.305252 + 1.0 =
        // -5.305252 against 0 otherwise.
        float offsetY = -1.0f+offset;
        if (GameConfig.Language == LanguageType.EN)
        {
            offsetY = -6.305252f + offset;
        }
        Goblin daojuGoblin = Goblin.CreateSimple(itemInfoObj.transform,
            new Vector3(-40, offsetY, -3),
            "DaoJu/" + itemInfo.Image);
        //道具名字
        SpriteText itemInfo_Name = ComUICtrl.CreatText(itemInfoObj.gameObject, new Vector3(-15.5f, 11.88f, -1),
                                  "ItemName", itemInfo.Name, Color.white, FontSize.SML,
                                  SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
                                  100, 0, true);
        //道具信息
        Goblin itemInfoBg = Goblin.CreateSimple(itemInfoObj.transform, gbd_CommonBg.MsgBoxTextBg,
           new Rect(0, 0, 370, 119),
           "CommonBg/MsgBoxBgTextBg");
        itemInfoBg.transform.localPosition = new Vector3(15, -5.768f, -1);
        FontSize fontSize = FontSize.None;
        float lineSpacing = 0;
        float sz0position = -35.88f;
        int boundarySZ0x = 74;
        // English uses its own font size, tighter spacing and a wider wrap, and shrinks the
        // yinxiongtie icon to 70%.
        if (GameConfig.Language == LanguageType.EN)
        {
            fontSize = FontSize.SHI;
            lineSpacing = -2.0f;
            sz0position = -38.21333333f;
            boundarySZ0x = 76;
            if (itemInfo.Image == "yinxiongtie")
            {
                daojuGoblin.transform.localScale = new Vector3(0.7f, 0.7f, 1);
            }
        }
       SpriteText daoJuInfo = ComUICtrl.CreatText(itemInfoBg.gameObject, new Vector3(sz0position, 12.70f, -1),
                                  "ItemInfo", MLString.COMMON_YELLOW + MLString.DAO_JU_XIAO_GUO + "\n" + MLString.COMMON_WHITE + itemInfo.Descr, Color.white, fontSize,
                                  SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left,
                                  boundarySZ0x, lineSpacing, true);
        // Overrides the spacing passed to CreatText, so the EN lineSpacing of -2 is replaced right
        // after creation.
        daoJuInfo.SetLineSpacing(1.1f);

        if (UserInfoUtils.isGeneralGift(itemInfo))
        {
            ComUICtrl.CreatText(itemInfoBg.gameObject, new Vector3(sz0position, -8.1f), "GiftBuyTimeTip", MLString.BuyGiftLess + ": [#00ff00]" + GameDataMng.UserInfo.buyGiftLess[itemInfo.ID]);
        }


        if (UserInfoUtils.IsActivityOpen(75) && GameDataMng.UserInfo.Activity.Config.ItemCountConfig.ContainsKey(itemInfo.ID))
        {
            // Appended after creation through Text, so the note joins the wrapped description
            // block.
            daoJuInfo.Text += "\n" + MLString.FeedbackItemGetFromMail;
        }
        //设置分割线
        Goblin fenGeXian = Goblin.CreateSimple(createInfo.transform, new Vector3(0f, 15f, -1),
            "CommonBg/Separator");
        Goblin fenGeXian2 = Goblin.CreateSimple(createInfo.transform, new Vector3(0f, -13f, -1),
            "CommonBg/Separator");
        //购买道具界面
        GameObject buyObj = ComUICtrl.CreateObj(createInfo.gameObject, new Vector3(0, 0, -1), "Amount");
        ComUICtrl.CreatText(buyObj.gameObject, new Vector3(0f, 9f, -1),
                      "bugTip", MLString.BuyAmountTip, Color.white, FontSize.SML,
                      SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
                      100, 0, true);
        if (UserInfoUtils.isGeneralGift(itemInfo))
        {
            var putInMailInfo = GameDataMng.UserInfo.Activity.Config.PutInMailInfo;
            // A gift's limit becomes its remaining purchase count unless PutInMailInfo lists the
            // item with a value above 1. For example, a value of 3 keeps maxNum at its earlier
            // value.
            if (!putInMailInfo.ContainsKey(itemInfo.ID) || putInMailInfo[itemInfo.ID] <= 1)
            {
                GameDataMng.UserInfo.buyGiftLess.TryGetValue(itemInfo.ID, out maxNum);
            }
        }
        chooseCntNumber = MyPanelBase.CreatePanel<NumberButton>(
            buyObj.transform,
            new Vector3(0, -1.6545f, -1));
        // Each later Init replaces this one, so the last matching cap wins rather than the
        // smallest. For example, with maxNum 99, a config num of 50 and an item_count of 80, the
        // picker ends with a cap of 80.
        chooseCntNumber.Init(minNum, Mathf.Min(99, maxNum), 1);

        Dictionary<string, int> config;
        int configNum;
        if (GameDataMng.UserInfo.user_config != null
            && GameDataMng.UserInfo.user_config.TryGetValue(itemInfo.ID, out config)
            && config.TryGetValue("num", out configNum))
        {
            chooseCntNumber.Init(minNum, Mathf.Min(configNum, maxNum), 1);
        }

        Dictionary<string, int> limitEveryDay;
        int item_count;
        if (GameDataMng.UserInfo.limitEveryDay != null
            && GameDataMng.UserInfo.limitEveryDay.TryGetValue(itemInfo.ID, out limitEveryDay)
            && limitEveryDay.TryGetValue("item_count", out item_count))
        {
            chooseCntNumber.Init(minNum, Mathf.Min(item_count, maxNum), 1);
        }
        //购买数量最大值按钮
        ComUICtrl.CreateImageButton(chooseCntNumber.gameObject, new Vector3(40, 0f, 0),
            "CommonBtnUI/bottonjia_max",
            () => {
                // Integer division gives the most units the balance can pay for. For example, a
                // balance of 250 at a unit price of 30 gives 8.
                int divideAmount = dangqian / danjia;
                // Gifts are also bounded by maxNum. For example, 8 affordable units with 5
                // purchases left gives 5.
                if (UserInfoUtils.isGeneralGift(itemInfo))
                {
                    divideAmount = divideAmount < maxNum ? divideAmount : maxNum;
                }
                Dictionary<string, int> config2;
                int configNum2;
                if (GameDataMng.UserInfo.user_config != null
                    &&GameDataMng.UserInfo.user_config.TryGetValue(itemInfo.ID, out config2)
                    && config2.TryGetValue("num", out configNum2)
                    && divideAmount > configNum2)
                {
                    divideAmount = configNum2;
                    // The picker maximum is lowered only when a cap actually cuts the quantity, so
                    // the picker cannot step past it afterwards.
                    chooseCntNumber.NumberMax = divideAmount;
                }

                Dictionary<string, int> limitEveryDay2;
                int item_count2;
                if (GameDataMng.UserInfo.limitEveryDay != null
                    && GameDataMng.UserInfo.limitEveryDay.TryGetValue(itemInfo.ID, out limitEveryDay2)
                    && limitEveryDay2.TryGetValue("item_count", out item_count2)
                    && divideAmount > item_count2)
                {
                    divideAmount = item_count2;
                    chooseCntNumber.NumberMax = divideAmount;
                }
                chooseCntNumber.Num = divideAmount;
            },
            "");

        //金钱对象
        GameObject moneyObj = ComUICtrl.CreateObj(createInfo.gameObject, new Vector3(0, -29f, -1), "MoneyObj");
        Goblin txdike = Goblin.CreateSimple(moneyObj.transform,
            gbd_CommonBg.MsgBoxTextBg,
            new Rect(0, 0, 500, 119),
            "CommonBg/MsgBoxBgTextBg");//这是底图
        txdike.transform.localPosition = new Vector3(0, 0, -1);
        string tupianmingcheng = "DaoJu/YuanBao";
        // In UseItems mode the max button counts the items held, one per unit (see the else below).
        if (daojuPageType == DaojuPageType.Buy)
        {
            #region 玩家选择是购买道具
            // A positive GoldPrice selects gold with its own icon. Otherwise Price is charged in
            // yuanbao, and the default icon set above stays.
            if (itemInfo.GoldPrice > 0)
            {
                danwei = MLString.TONG_QIAN;
                danjia = itemInfo.GoldPrice;
                zongjia = danjia;//数量默认为1.所以总金额等于单价
                dangqian = GameDataMng.UserInfo.Gold;
                tupianmingcheng = "DaoJu/YinLiang";
            }
            else
            {
                danwei = MLString.YUAN_BAO;
                danjia = itemInfo.Price;
                zongjia = danjia;
                dangqian = GameDataMng.UserInfo.YuanBao;
            }
            // a is the icon offset and d the value offset to the right of each label. They are
            // widened per language to clear the longer label text.
            float a = 14.924f;
            float d = 21f;
            float dangQianyuanbaoX = 22.637f;
            if (GameConfig.Language == LanguageType.EN)
            {
                dangQianyuanbaoX = 14.77625f;
                a = 24.65665f;
                d = 28.48704f;
            }
            else if (GameConfig.Language == LanguageType.TH)
            {
                dangQianyuanbaoX = 5.6975f;
                a = 30.9777f;
                d = 36.1464f;
            }
            else if (GameConfig.Language == LanguageType.G_TW)
            {
                dangQianyuanbaoX = 14.7753f;
                a = 22.58439f;
                d = 26.28737f;
            }
            SpriteText itemDanjia = ComUICtrl.CreatText(itemInfoObj.gameObject, new Vector3(dangQianyuanbaoX, 11.88f, -1),
                    "DanJia", MLString.DANG_JIA, Color.white, FontSize.None,
                    SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Right,
                    100, 0, true);
            Goblin ang;
            if (GameConfig.Language == LanguageType.EN)
            {
                ang = Goblin.CreateSimple(itemDanjia.transform, new Vector3(a, 0, 0),//单价后面显示的图片
                   tupianmingcheng);
            }
            else
            {
                ang = Goblin.CreateSimple(itemDanjia.transform, new Vector3(a, 0, 0),//单价后面显示的图片
                tupianmingcheng);//这个应该是根据道具价格是银两还是元宝判断显示的
            }
            // The same scale is used for each of the three currency icons on this page.
            ang.transform.localScale = new Vector3(0.3080675f, 0.3080675f);
            SpriteText calculateDanjia = ComUICtrl.CreatText(itemDanjia.gameObject,
                    new Vector3(d, 0f, 0), "DanJiaValue", danjia.ToString(), Color.white, FontSize.None,
                    SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Right, 100, 0, true);
            // Runs after the unit price text is created, so that text keeps the old price while
            // danjia switches to the new one. zongjia was copied earlier, so the first total shows
            // the old price until Update redraws it.
            CreateDaZheNote(calculateDanjia);
            float ZongJiaX;
            // The total and balance labels share ZongJiaX, so they stay right-aligned in one
            // column.
            if (GameConfig.Language == LanguageType.TH)
            {
                ZongJiaX = -22.685f;
            }
            else
            {
                ZongJiaX = -9f;
            }
            SpriteText zongjiaShuju=ComUICtrl.CreatText(txdike.gameObject, new Vector3(ZongJiaX, 4.7f, -1),
                   "ZongJia", MLString.DAO_JU_ZONG_JIA, Color.white, FontSize.None,
                   SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Right,
                   100, 0, true);
            Goblin numberOfJinbi;
            if (GameConfig.Language == LanguageType.EN)
            {
                numberOfJinbi = Goblin.CreateSimple(zongjiaShuju.transform, new Vector3(a, 0, 0),//金钱数量后面显示的图片
                     tupianmingcheng);
            }
            else
            {
                numberOfJinbi = Goblin.CreateSimple(zongjiaShuju.transform, new Vector3(a, 0, 0),//金钱数量后面显示的图片
                 tupianmingcheng);//这个应该是根据道具价格是银两还是元宝判断显示的
            }
            numberOfJinbi.transform.localScale = new Vector3(0.3080675f, 0.3080675f);
            itemZongJiaText = ComUICtrl.CreatText(zongjiaShuju.gameObject, new Vector3(d, 0f, -1),
                    "ZongJiaValue", zongjia.ToString(), Color.white, FontSize.None,
                    SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Right, 100, 0, true);
            SpriteText currentGoldNumber=ComUICtrl.CreatText(txdike.gameObject, new Vector3(ZongJiaX, -4.5f, -1), "DangQianYuanBao", MLString.DANG_QIAN, Color.white, FontSize.None,
                   SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Right,
                   100, 0, true);
            Goblin moneyIcon;
            if (GameConfig.Language == LanguageType.EN)
            {
                moneyIcon = Goblin.CreateSimple(currentGoldNumber.transform, new Vector3(a, 0, 0),//金钱数量后面显示的图片
                    tupianmingcheng);
            }
            else
            {
                moneyIcon = Goblin.CreateSimple(currentGoldNumber.transform, new Vector3(a, 0, 0),//金钱数量后面显示的图片
                 tupianmingcheng);//这个应该是根据道具价格是银两还是元宝判断显示的
            }
            moneyIcon.transform.localScale = new Vector3(0.3080675f, 0.3080675f);
            itemYuanBaoText = ComUICtrl.CreatText(currentGoldNumber.gameObject,
                    new Vector3(d, 0f, -1), "DangQianYuanBaoValue", dangqian.ToString(), Color.white, FontSize.None,
                    SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Right, 100, 0, true);
            #endregion
        }
        else
        {
            danjia = 1;
            GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out dangqian);
        }
        // Cleared here so Update's shortage dialog can appear once. In this class only this line
        // resets it to null.
        dontEnough = null;//初始化补足对象
		confirmBotton = ComUICtrl.CreateTexButton(createInfo.gameObject, new Vector3(-25f, -53.35f, 0), this.DoQueRenBtn,
                                                        MLString.QUE_REN, "CommonBtnUI/button_H",
                                                        SpriteText.Anchor_Pos.Middle_Center,
                                                        SpriteText.Alignment_Type.Center,
                                                        FontSize.None, 30, true, 1f, -1.5f);
        ComUICtrl.CreateTexButton(createInfo.gameObject, new Vector3(+25, -53.35f, 0), this.DoQuXiaoBtn,
                                                        MLString.QU_XIAO, "CommonBtnUI/button_H",
                                                        SpriteText.Anchor_Pos.Middle_Center,
                                                        SpriteText.Alignment_Type.Center,
                                                        FontSize.None, 30, true, 1f, -1.5f);
    }
    /// <summary>
    /// 确认购买
    /// </summary>
    private void DoQueRenBtn()
    {
        // Checks run in order: a zero quantity, then the gift purchase limit, then the
        // mode-specific balance or inventory check. Only the first failing check shows a tip.
        if (chooseCntNumber.Num == 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.QING_XUAN_ZE_DAO, 2.5f);
        }
        else if (UserInfoUtils.isGeneralGift(itemInfo)
            && chooseCntNumber.Num > GameDataMng.UserInfo.buyGiftLess[itemInfo.ID])
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.DAO_JU_BU_ZU, 2.5f);
        }
        else if (daojuPageType == DaojuPageType.Buy)
        {
            // For example, 9 units at 30 cost 270, which is more than a balance of 250, so the tip
            // shows and no request is sent.
            if (danjia * chooseCntNumber.Num > dangqian)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.YUAN_BAO_BU_ZU, 2.5f);
            }
            else
            {
                WebRequestHelper.BuyItem(itemInfo.ID, chooseCntNumber.Num, this.DoGouMaiFunCallback);
            }
        }
        else if (daojuPageType == DaojuPageType.UseItems
        && GameDataMng.UserInfo.userItem.ContainsKey(itemInfo.ID) && chooseCntNumber.Num <= GameDataMng.UserInfo.userItem[itemInfo.ID])
        {
            WebRequestHelper.ItemShiyongBtn(itemInfo.ID, chooseCntNumber.Num, this.DoShiYongFunCallback);
        }
    }
    GameObject dontEnough;//补足弹窗对象 
    /// <summary>
    /// Runs every frame, so the totals, the clamping and the button label always follow the current
    /// quantity and balance.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        // Only Buy mode creates this text, so it is null in UseItems mode.
        if (itemYuanBaoText != null)
        {
            itemYuanBaoText.Text = dangqian + " " + danwei;//根据购买类型来显示类型
        }
        string buttonTxt = MLString.QUE_REN;
        #region 购买道具
        if (daojuPageType == DaojuPageType.Buy)
        {
            // itemZongJiaText is only assigned in Buy mode, which is the only mode that reaches
            // this line.
            itemZongJiaText.Text = ((chooseCntNumber.Num) * danjia).ToString() + " " + danwei;//重新计算总价
            if (danjia * chooseCntNumber.Num > dangqian)
            {
                buttonTxt = MLString.CHONG_ZHI;
                // No GoldPrice means the yuanbao currency (as in Start), so a recharge button is
                // offered. Otherwise the gold warning appears without a recharge action.
                if (itemInfo.GoldPrice <= 0)
                {
                    // The null check shows the dialog once per page, even though this branch runs
                    // on every frame that is still over budget.
                    if (dontEnough == null)
                    {
                        dontEnough = ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI,
                            DoChongZhiBtn, MLString.QU_XIAO);
                    }
                }
                else
                {
                    if (dontEnough == null)
                    {
                        dontEnough = ComUICtrl.CreateDialog(gameObject, MLString.YIN_LIANG_BU_ZU);
                    }
                }
                // Clamps to the affordable count. For example, 250 / 30 = 8, so the next frame is
                // within budget and the label returns to QUE_REN.
                chooseCntNumber.Num = dangqian / danjia;
            }
        }
        #endregion
        #region 使用道具
        else if (daojuPageType == DaojuPageType.UseItems
            && GameDataMng.UserInfo.userItem.ContainsKey(itemInfo.ID)
            && chooseCntNumber.Num > GameDataMng.UserInfo.userItem[itemInfo.ID])
        {
            // Creates a new dialog whenever the quantity exceeds the count held. The clamp on the
            // next line stops the condition from holding on the following frame.
            ComUICtrl.CreateDialog(gameObject, MLString.DAO_JU_BU_ZU, MLString.GOU_MAI, CreatShopPage, MLString.QU_XIAO);
            chooseCntNumber.Num = GameDataMng.UserInfo.userItem[itemInfo.ID];
        }
        #endregion
        // Only assigns when the label differs, so the text is not rewritten every frame.
        if (confirmBotton.Text != buttonTxt)
        {
            confirmBotton.Text = buttonTxt;
        }
    }
    void DoChongZhiBtn()
    {
        // Opens the recharge panel over this page without closing it.
        MainMenuMeths.CreateRechargePanel();
    }
    static void CreatShopPage()
    {
        // Switches the main menu to shop page 0. This page is left open.
        MainMenuMeths.Inst.SetShop(0);//进入的商城页面
    }
    /// <summary>
    /// Only stores its arguments. The UI is built later in Start from these values.
    /// </summary>
    public void SetData(OneItemInfo oneItemInfo, DaojuPageType pageType, Action<float> action, float scrollTo = 0)
    {
        itemInfo = oneItemInfo;
        daojuPageType = pageType;
        PageCallBack = action;
        this.scrollTo = scrollTo;
    }
    private void DoQuXiaoBtn()
    {
        if (PageCallBack != null) PageCallBack(scrollTo);
        DestroySelf();
    }
    private void DoGouMaiFunCallback(JsonData msg)
    {
        // Shows a result page with the icon, chosen quantity and name. This page closes only when
        // that result page runs its closing action.
        PagesRoot.CreatePage<CheckResultPage>(false).SetData("DaoJu/" + itemInfo.Image, chooseCntNumber.Num, itemInfo.Name, "", () =>
        {
            if (PageCallBack != null) PageCallBack(scrollTo);
            DestroySelf();
        });
    }
    private void DoShiYongFunCallback(JsonData msg)
    {
        // Unlike the purchase path, a successful use closes the page at once after a tip.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.SHI_YONG_CHENG_GONG, 2.5f);
        if (PageCallBack != null) PageCallBack(scrollTo);
        DestroySelf();
    }
    private void CreateDaZheNote(SpriteText parent)
  {
        // Without activity 13 open, the price and the display stay unchanged.
        if (!UserInfoUtils.IsActivityOpen(13))
        {
            return;
        }
        if (GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo.ContainsKey(itemInfo.ID))
        {
            danjia = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo[itemInfo.ID];
            
            // A sprite 4 units high, sized to the price text's width and anchored at its middle
            // right, laid one unit back over the original price.
            Goblin note = Goblin.CreateSimple(parent.transform, gbd_comm.oneNote,
                new Rect(0, 0, parent.boundary.x * UIManager.ScreenPos2LocalPos, 4), "Note", GBE_Anchor.MiddleRight);
            note.transform.localPosition = Vector3.back;
            // The new price is drawn in yellow just above the original text, at its boundary
            // height.
            ComUICtrl.CreatText(parent.gameObject, new Vector3(0, parent.boundary.y - 0.5f), "price",
                "[#ffff00]" + danjia.ToString(),
                Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0,
                true);
        }
       
  }
    /// <summary>
    /// Computes the same capped quantity as the max button. The only difference is that the
    /// item_count cap applies whenever it is present, even when it is higher than the affordable
    /// amount.
    /// </summary>
    void xq()
    {
        int divideAmount = dangqian / danjia;
        if (UserInfoUtils.isGeneralGift(itemInfo))
        {
            divideAmount = divideAmount < maxNum ? divideAmount : maxNum;
        }
        Dictionary<string, int> config2;
        int configNum2;
        if (GameDataMng.UserInfo.user_config != null
            && GameDataMng.UserInfo.user_config.TryGetValue(itemInfo.ID, out config2)
            && config2.TryGetValue("num", out configNum2)
            && divideAmount > configNum2)
        {
            divideAmount = configNum2;
            chooseCntNumber.NumberMax = divideAmount;
        }

        Dictionary<string, int> limitEveryDay2;
        int item_count2;
        if (GameDataMng.UserInfo.limitEveryDay != null
            && GameDataMng.UserInfo.limitEveryDay.TryGetValue(itemInfo.ID, out limitEveryDay2)
            && limitEveryDay2.TryGetValue("item_count", out item_count2))
        {
            divideAmount = item_count2;
            chooseCntNumber.NumberMax = divideAmount;
        }
        chooseCntNumber.Num = divideAmount;   
    }
}
