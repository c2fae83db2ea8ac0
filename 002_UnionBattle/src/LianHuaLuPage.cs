/*
 * Runs the LianHua screen, which has a single slot that holds either one WuJiang card or one piece
 * of equipment, never both. The slot can be filled by the chooser pages (through LianHuaCommon,
 * which calls back into UpdateUI) or by the two quick-pick buttons. The quick-pick buttons use the
 * same rules as the choosers and take the first unlocked item in sort order. The LianHua button
 * sends the selected item's ID to the server. On a "Succeed" reply, it shows any reward and
 * empties the slot. The static Instance is how the chooser pages find this page.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class LianHuaLuPage : PageBase {

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. LianHuaCommon opens no chooser while this is null.
    /// </summary>
    public static LianHuaLuPage Instance;

    private ImageButton addButton;

    private CardCommon wuJiangImage;
    private EquipCommon equipImage;

    private SpriteText nameText;
    /// <summary>
    /// lianHuaCardInfo and lianHuaEquipInfo are never both non-null. Each UpdateUI overload sets
    /// one and clears the other, and the parameterless UpdateUI clears both.
    /// </summary>
    private OneCardInfo lianHuaCardInfo;
    private OneEquipInfo lianHuaEquipInfo;

    /// <summary>
    /// The add icon is shown only while the slot is empty.
    /// </summary>
    private Goblin iconAdd;


    private void Awake()
    {
        Instance = this;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Instance = null;
    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override void Start()
    {
        ComUICtrl.CreateTitle2(gameObject, -10, MLString.LianHuaLu, MLString.QIU_ZHU, help, MLString.GotoShenMiShangDian, gotoShenMiShangDian);

        Goblin.CreateSimple(transform, new Vector3(0, 42.59615f, -1f), "JiangLi/ronglian/bg");
        Goblin.CreateSimple(transform, new Vector3(0, -32.57742f, -2f), "RenWu/txt_bg");

        // If the particle resource fails to load, the effect is skipped. Otherwise it is parented
        // to this page so it goes away with it.
        UnityEngine.Object obj = Resources.Load("Particles/fu_ui_luhuo");
        if (obj != null)
        {
            GameObject particle = Instantiate(obj, new Vector3(-27.994f, 15.46954f, -20f), Quaternion.identity) as GameObject;
            particle.transform.parent = transform;
        }

        // The slot itself is a button. The card image, equipment image, add icon and name text are
        // all created as its children.
        addButton = ComUICtrl.CreateImageButton(gameObject, new Vector3(-28.00021f, 61.4756f, -5f), "ZhuangBei/kuang", add);
        addButton.transform.localScale = new Vector3(0.85f, 0.85f, 1);

        iconAdd = Goblin.CreateSimple(addButton.transform, new Vector3(0, 0, -10f), "MainPageInfo/icon_Add");
        iconAdd.gameObject.AddComponent<BlinkSprite>();

        nameText = ComUICtrl.CreatText(addButton.gameObject, new Vector3(0, -22.33075f, -10), "CardName", "", Color.white);
        ComUICtrl.CreatText(gameObject, new Vector3(0, -2.329567f, -5), "tip", MLString.LianHuaTip, Color.white);
        TexButton lianHuaButton = ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -30f, -5), lianHua, MLString.LianHua, "CommonBtnUI/button_PVP_2", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1.0f, -1.5f);


        Goblin.CreateSimple(lianHuaButton.transform, new Vector3(-17.6359f, 0.6195679f, -1f), "JiangLi/ronglian/ico_ronglian");


        TexButton addWuJiangButton = ComUICtrl.CreateTexButton(gameObject, new Vector3(-32f, -54f, -5), addWuJiang, MLString.LianHuaWuJiang, "CommonBtnUI/button_H",SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1.0f, -1.5f);
        Goblin.CreateSimple(addWuJiangButton.transform, new Vector3(-17.6359f, 1.959534f, -1f), "JiangLi/ronglian/ico_wujiang");


        TexButton addEquipButton = ComUICtrl.CreateTexButton(gameObject, new Vector3(32f, -54f, -5), addEquip, MLString.LianHuaZhuangBei, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1.0f, -1.5f);
        Goblin.CreateSimple(addEquipButton.transform, new Vector3(-17.6359f, 0.4700012f, -1f), "JiangLi/ronglian/zhuangbei");
	

        {
            // Each guide check is passed in as the callback of the one before it, so DestBoxDesc,
            // FunctionPanelDesc and GuideMysticalShop are checked in that order.
            GuidePage.CheckGuide(null, GuidePage.GuideType.DestBoxDesc, null, delegate()
            {
                GuidePage.CheckGuide(null, GuidePage.GuideType.FunctionPanelDesc, null, delegate()
                {
                    GuidePage.CheckGuide(null, GuidePage.GuideType.GuideMysticalShop);
                });
            });
        }
    }

    private void help()
    {
        ComUICtrl.CreateDialogTip(gameObject, MLString.LianHuaLuHelp);
    }

    /// <summary>
    /// With equipment selected, this reopens the chooser tab that matches the equipment's Type. An
    /// equipment Type other than WuQi, BaoWu or FangJu opens nothing. With no equipment selected,
    /// it opens the WuJiang tab. The current selection is passed along as the filter values.
    /// </summary>
    private void add()
    {
        if (lianHuaEquipInfo != null)
        {
            if(lianHuaEquipInfo.Type == (int)EquipType.WuQi)
            {
                LianHuaCommon.GotoWuQiPage(lianHuaCardInfo, lianHuaEquipInfo);
            }
            else if(lianHuaEquipInfo.Type == (int)EquipType.BaoWu)
            {
                LianHuaCommon.GotoBaoWuPage(lianHuaCardInfo, lianHuaEquipInfo);
            }
            else if(lianHuaEquipInfo.Type == (int)EquipType.FangJu)
            {
                LianHuaCommon.GotoFangJuPage(lianHuaCardInfo, lianHuaEquipInfo);
            }
        }
        else
        {
            LianHuaCommon.GotoWuJiangPage(lianHuaCardInfo, lianHuaEquipInfo);
        }

        
    }

    private void addWuJiang()
    {
        // The rule is built with a null owner because only its filter and comparer are used here.
        LianHuaWuJiangRule one = new LianHuaWuJiangRule(null);
        Predicate<OneCardInfo> predicate = one.GetFilter();
        Comparison<OneCardInfo> comparer = one.GetComparer();

        List<OneCardInfo> items = new List<OneCardInfo>();
        
        foreach (OneCardInfo oneCardInfo in GameDataMng.UserInfo.cards.Values)
        {
            if (predicate(oneCardInfo))
            {
                items.Add(oneCardInfo);
            }
        }
        items.Sort(comparer);

        if (items.Count == 0)
        {
            ComUICtrl.CreatePopTip(MLString.NoLianHuaWuJiang);
            return;
        }

        // The list is already sorted, so the first item whose LockState is false is selected. If
        // every filtered card is locked, the same "none" tip is shown as for an empty list.
        for (int i = 0; i < items.Count; i++)
        {
            if (!items[i].LockState)
            {
                UpdateUI(items[i]);
                return;
            }
        }
        ComUICtrl.CreatePopTip(MLString.NoLianHuaWuJiang);
    }

    private void addEquip()
    {
        // EquipType.All skips the type check, so equipment of every type is considered.
        LianHuaEquipRule one = new LianHuaEquipRule(null, EquipType.All);
        Predicate<OneEquipInfo> predicate = one.GetFilter();
        Comparison<OneEquipInfo> comparer = one.GetComparer();

        List<OneEquipInfo> items = new List<OneEquipInfo>();

        foreach (OneEquipInfo oneEquipInfo in GameDataMng.UserInfo.userEquip.Values)
        {
            if (predicate(oneEquipInfo))
            {
                items.Add(oneEquipInfo);
            }
        }
        items.Sort(comparer);

        if (items.Count == 0)
        {
            ComUICtrl.CreatePopTip(MLString.NoLianHuaEquip);
            return;
        }

        // The list is already sorted, so the first item whose LockState is false is selected. If
        // every filtered item is locked, the same "none" tip is shown as for an empty list.
        for (int i = 0; i < items.Count; i++)
        {
            if (!items[i].LockState)
            {
                UpdateUI(items[i]);
                return;
            }
        }
        ComUICtrl.CreatePopTip(MLString.NoLianHuaEquip);
    }

    private void lianHua()
    {
        // The card branch is checked first, but the two fields are never both set. An item with
        // Locked == 1 shows a lock tip instead of sending a request.
        if (lianHuaCardInfo != null)
        {
            if (lianHuaCardInfo.Locked == 1)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.LockTip, MLString.LianHua), 2.5f);
            }
            else
            {
                WebRequestHelper.LianHuaWuJiang(lianHuaCardInfo.ID, callback);
            }
        }
        else if (lianHuaEquipInfo != null)
        {
            if (lianHuaEquipInfo.Locked == 1)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.LockTip, MLString.LianHua), 2.5f);
            }
            else
            {
                WebRequestHelper.LianHuaEquip(lianHuaEquipInfo.ID, callback);
            }
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.NotSelectLianHuaItem, 2.5f);
        }
    }

    /// <summary>
    /// If the reply has no "result" key, result stays empty and nothing happens. Any result other
    /// than "Succeed" also keeps the current selection.
    /// </summary>
    void callback(JsonData data)
    {
        string result = string.Empty;
        if (data.ContainsKey("result"))
        {
            result = (string)data["result"];
        }

        if (result == "Succeed")
        {
            if (data.ContainsKey("reward"))
            {
                // The reward panel is created under PagesRoot rather than this page.
                bagReward reward = GameDataMng.JsonToObject<bagReward>(data["reward"]);
                BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -37f));
                baoXiang.SetData(reward, null);
            }

            // Empties the slot after a successful LianHua.
            UpdateUI();
        }
    }

    private void gotoShenMiShangDian()
    {
        MainMenuMeths.Inst.GotoNovice(RewardType.MysticalShopType);
    }



    /// <summary>
    /// Hides whichever image exists and shows the add icon. nameText and iconAdd are used without
    /// null checks, so this must not run before Start has built them.
    /// </summary>
    public void UpdateUI()
    {
        lianHuaCardInfo = null;
        if (wuJiangImage != null)
        {
            wuJiangImage.gameObject.SetActive(false);
        }

        lianHuaEquipInfo = null;
        if (equipImage != null)
        {
            equipImage.gameObject.SetActive(false);
        }
        nameText.Text = string.Empty;

        iconAdd.gameObject.SetActive(true);
    }

    /// <summary>
    /// The card image is created on first use at 1.2 scale and reused after that, with Init called
    /// again for the new card. The equipment image is hidden, and the equipment selection is
    /// cleared so the slot holds only this card.
    /// </summary>
    public void UpdateUI(OneCardInfo cardInfo)
    {
        if (wuJiangImage == null)
        {
            wuJiangImage = ComUICtrl.CreateComponent<CardCommon>(addButton.transform, new Vector3(0, 0, -1));
            wuJiangImage.Init(cardInfo, true, false, false);
            wuJiangImage.transform.localScale = new Vector3(1.2f, 1.2f, 1);
        }
        else
        {
            wuJiangImage.gameObject.SetActive(true);
            wuJiangImage.Init(cardInfo, true, false, false);
        }
        nameText.Text = cardInfo.Name;

        if (equipImage != null)
        {
            equipImage.gameObject.SetActive(false);
        }

        iconAdd.gameObject.SetActive(false);
        lianHuaCardInfo = cardInfo;
        lianHuaEquipInfo = null;
    }

    /// <summary>
    /// Mirrors the card overload. The equipment image is created at 1.2 scale on first use and then
    /// reused. The card image is hidden, and lianHuaCardInfo is cleared.
    /// </summary>
    public void UpdateUI(OneEquipInfo equipInfo)
    {
        if (equipImage == null)
        {
            equipImage = ComUICtrl.CreateComponent<EquipCommon>(addButton.transform, new Vector3(0, 0, -1));
            equipImage.Init(equipInfo, true, false);
            equipImage.transform.localScale = new Vector3(1.2f, 1.2f, 1);
        }
        else
        {
            equipImage.gameObject.SetActive(true);
            equipImage.Init(equipInfo, true, false);
        }
        nameText.Text = equipInfo.Name;

        if (wuJiangImage != null)
        {
            wuJiangImage.gameObject.SetActive(false);
        }

        iconAdd.gameObject.SetActive(false);
        lianHuaEquipInfo = equipInfo;
        lianHuaCardInfo = null;
    } 
}
