/*
 * Builds a shop page with a refresh countdown, two item counters, a manual refresh button and a
 * scrolling list of goods. The goods live in GameDataMng.UserInfo.MysticalShopGoods. Start either
 * draws them straight away or fetches them. Every fetch or paid refresh lands in callback, which
 * stores the parsed goods and rebuilds the list through addGoods. Update polls the countdown each
 * frame and fetches again once it reaches zero; it also redraws the counters when the user info
 * reports a change. isReflesh decides whether callback shows a success tip.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

public class MysticalShopPage : PageBase
{
    /// <summary>
    /// Static, so its value persists across page instances; Update passes it by reference to
    /// CheckValueChanged, and a true result triggers updateNum.
    /// </summary>
    public static int userinfo_change = 0;
    private SpriteText txtCountdown;
    private SpriteText txtHunYuNum;
    private SpriteText txtShuaXinFuNum;

    private UIEffectList scrollList;

    /// <summary>
    /// When true, callback pops the success tip; every request path sets it before calling, and
    /// Start sets it false for a plain first load.
    /// </summary>
    private bool isReflesh = false;
    /// <summary>
    /// Set with each fetch of an expired countdown, to stop a new request every frame while the
    /// countdown stays at or below zero; the callback clears it.
    /// </summary>
    private bool isRequesting = false;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public MysticalShopPage()
    {

    }

    /// <summary>
    /// Returns 1 only when the player is at or above RefineUnlockLv and the countdown has run out,
    /// otherwise 0; e.g. a level below the unlock level gives 0 even with an expired countdown.
    /// </summary>
    public static int CheckClickNum()
    {
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv)
        {
            return 0;
        }
        if (GameDataMng.UserInfo.MysticalShopCtime <= 0)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public override void Start()
    {
        base.Start();

        Rect textColorRect = new Rect(0, 0, 256, 156);
        Vector3 scaleVec = new Vector3(1.3f, 1.3f, 1);

        // HD builds use a texture rect twice as large (512x312 instead of 256x156) and shrink the
        // sprite instead of enlarging it, with a smaller factor for Korean.
        if (GameConfig.IsHdVer)
        {
            textColorRect = new Rect(0, 0, 512, 312);
            if (GameConfig.Language == LanguageType.KR)
            {
                scaleVec = new Vector3(0.45f, 0.45f, 1);
            }
            else
            {
                scaleVec = new Vector3(0.65f, 0.65f, 1);
            }
        }

        float lvhou_y = 77.46443f;
        float lvhou_x = -73.69306f;
        if (GameConfig.Language == LanguageType.KR)
        {
            lvhou_y = 67f;
            lvhou_x = -72.7f;
        }

        Goblin goblin = Goblin.CreateSimple(this.transform, new Vector3(lvhou_x, lvhou_y, -220f), "Cards/lvhou", textColorRect);
        goblin.transform.localScale = scaleVec;

        ComUICtrl.CreateImageButton(this.gameObject, new Vector3(50.10164f, 71.3391f, -220f), "CommonBtnUI/small_botton", MainMenuMeths.Inst.GotoLianHuaLu, MLString.LianHua);

        Goblin.CreateSimple(transform, new Vector3(14.96431f, 56.98197f, -210f), "Union/Battle/signup_txt_bg");

        txtCountdown = ComUICtrl.CreatText(gameObject, new Vector3(27.03967f, 60.64585f, -220f), "countdown", "", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center);
        txtCountdown.transform.localScale = new Vector3(1.2f, 1.2f, 1f);

        float cd_tip_x = 27.03967f;
        if (GameConfig.Language == LanguageType.KR)
        {
            cd_tip_x = 10.74260f;
        }
        ComUICtrl.CreatText(gameObject, new Vector3(cd_tip_x, 54.30497f, -220f), "cd_tip", MLString.ShenMiShangDian_ShuaXin_TiShi, Color.white, FontSize.SHI);

        ComUICtrl.CreatText(gameObject, new Vector3(-13.8098f, 44.71884f, -220f), "hunyu", MLString.HunYu, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left);

        txtHunYuNum = ComUICtrl.CreatText(gameObject, new Vector3(22.10139f, 44.71884f, -220f), "hunyu_num", "", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right);

        ComUICtrl.CreatText(gameObject, new Vector3(-13.8098f, 38.53986f, -220f), "shuaxinfu", MLString.ShuaXinFu, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left);

        txtShuaXinFuNum = ComUICtrl.CreatText(gameObject, new Vector3(22.10139f, 38.53986f, -220f), "shuaxinfu_num", "", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right);

        updateNum();

        ComUICtrl.CreateTexButton(gameObject, new Vector3(43.33754f, 41.46698f, -220f), reflesh, MLString.SHOU_DONG_SHUA_XIN, "CommonBtnUI/button_H");


        scrollList = CreateScrollEffectList<UIEffectList>(35, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 420f, true, 1.2f);
        scrollList.spacingAtEnds = false;
        scrollList.transform.parent = this.transform;

        // Three start cases: an expired countdown fetches with the tip and marks a request in
        // flight so Update does not send a second one; goods never loaded are fetched silently;
        // otherwise the stored goods are drawn without a request.
        if (GameDataMng.UserInfo.MysticalShopCtime <= 0)
        {
            isReflesh = true;
            isRequesting = true;
            WebRequestHelper.GetMysticalShopGoods(callback);
        }
        else if (GameDataMng.UserInfo.MysticalShopGoods == null)
        {
            isReflesh = false;
            WebRequestHelper.GetMysticalShopGoods(callback);
        }
        else
        {
            addGoods();
        }
    }

    /// <summary>
    /// Walks keys 0 to Count-1 rather than the dictionary's own keys, so order follows the key
    /// number; e.g. keys {0,1,3} give Count 3, draw 0 and 1, log 2 as missing and never reach 3.
    /// </summary>
    private void addGoods()
    {
        scrollList.ClearList(true);

        Dictionary<int, MysticalShopGoodInfo> goodInfos = GameDataMng.UserInfo.MysticalShopGoods;
        int num = goodInfos.Count;
        for (int i = 0; i < num; i++)
        {
            if (!goodInfos.ContainsKey(i))
            {
                MyDebug.Log("goods not exist: no is " + i);
                continue;
            }

            MysticalShopGoodInfo goodInfo = goodInfos[i];

            MysticalShopItem item = ComUICtrl.CreateComponent<MysticalShopItem>(transform, new Vector3(0f, 0f, -2f));
            item.setGoodInfo(goodInfo);
            scrollList.AddItem(item.gameObject);
        }
    }

    private void callback(JsonData data)
    {
        // Cleared first so Update may request again while the countdown is still at or below zero.
        isRequesting = false;

        if (isReflesh)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.ShuaXinChengGong, 2.5f);
        }

        if (data.ContainsKey("goods"))
        {
            try
            {
                // A parse failure is only logged, leaving the earlier goods stored; addGoods below
                // redraws whichever dictionary is stored.
                GameDataMng.UserInfo.MysticalShopGoods = GameDataMng.JsonToObject<Dictionary<int, MysticalShopGoodInfo>>(data["goods"]);
            }
            catch (Exception e)
            {
                MyDebug.LogError(e.ToString());
            }
        }
        else
        {
            MyDebug.LogError("no goods");
        }

        addGoods();
    }

    /// <summary>
    /// An expired countdown only needs a fetch; otherwise the refresh spends the item under key 38
    /// (the count shown in the second counter) if one is held, then asks for confirmation when
    /// YuanBao is at least 20, and otherwise offers the recharge panel.
    /// </summary>
    private void reflesh()
    {
        if (GameDataMng.UserInfo.MysticalShopCtime <= 0)
        {
            isReflesh = true;
            WebRequestHelper.GetMysticalShopGoods(callback);
        }
        else
        {
            int tokenId = 0;
            // An absent key leaves tokenId at 0, which falls through to the YuanBao path.
            GameDataMng.UserInfo.userItem.TryGetValue(38, out tokenId);
            if (tokenId > 0)
            {
                isReflesh = true;
                WebRequestHelper.RefleshMysticalShopGoods(callback);
            }
            else
            {
                if (GameDataMng.UserInfo.YuanBao >= 20)
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.ShenMiShangDian_ShuaXinQueRen, MLString.QUE_DING, () =>
                        {
                            isReflesh = true;
                            WebRequestHelper.RefleshMysticalShopGoods(callback);
                        });
                }
                else
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.CHONG_ZHI, () =>
                        {
                            MainMenuMeths.CreateRechargePanel(false, PageFromType.FromMeiRiRenWu);
                        }, MLString.QU_XIAO);
                }
            }
        }
    }

    protected override void Update()
    {
        base.Update();

        if (GameDataMng.UserInfo.MysticalShopCtime <= 0 && !isRequesting)
        {
            isReflesh = true;
            isRequesting = true;
            WebRequestHelper.GetMysticalShopGoods(callback);
        }
        else
        {
            string time = MyTime.GetTimeStr((int)GameDataMng.UserInfo.MysticalShopCtime);
            txtCountdown.Text = string.Format(MLString.ShenMiShangDian_ShuaXin, time);
        }

        if (GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
        {
            updateNum();
        }
    }

    private void updateNum()
    {
        Dictionary<int, int> userItem = GameDataMng.UserInfo.userItem;
        int hunyu = 0;
        int shuaxinfu = 0;
        // Absent keys leave the counters at 0.
        userItem.TryGetValue(37, out hunyu);
        userItem.TryGetValue(38, out shuaxinfu);
        txtHunYuNum.Text = hunyu.ToString();
        txtShuaXinFuNum.Text = shuaxinfu.ToString();
    }
}
