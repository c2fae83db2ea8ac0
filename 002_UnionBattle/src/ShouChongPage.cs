/*
 * Builds the first-recharge page: a title, a description and a recharge button, then a panel
 * listing the rewards of the FirstCZ bag from the activity config. BuildDetails walks the bag in a
 * fixed order (cards, gold, YuanBao, items, equipment). It hands each entry to a Create helper
 * with a slot position read from XStart and YStart. Those two properties share the _cnt counter,
 * so every read of XStart advances the layout. Each helper stacks an icon, a text background and a
 * scaled label, with offsets adjusted for Thai and scales for English.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

class ShouChongPage : PageBase
{
    public SpriteText TabTip;

    #region 领取奖励图片坐标参数

    /// <summary>
    /// Layout cursor for reward slots: _xStart moves by _xDis per slot and _cnt counts the slots
    /// handed out; XStart changes both, so it must be read exactly once per slot.
    /// </summary>
    private float _xStart = -85f;
    private float _yStart = 15f;
    private float _xDis = 41.5f;
    private float _yDis = -26f;
    private int _cnt = 0;

    #endregion

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Returns 1 when activity 19 is open and ShouchongLibao equals 1, otherwise -1; it never
    /// returns 0.
    /// </summary>
    public static int CheckClickNum()
    {
        if (UserInfoUtils.IsActivityOpen(19) && GameDataMng.UserInfo.ShouchongLibao == 1)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

    public override void Start()
    {
        base.Start();

        ShouChongDesc();

        // The reward slots built below are parented to this panel.
        GameObject giftBg = ComUICtrl.CreateWallBg(gameObject, new Vector3(0f, -34.58344f, 0f), false, 330f);

        // A null bag makes BuildDetails return at once, leaving the panel empty.
        bagReward bag = GameDataMng.UserInfo.Activity.Config.FirstCZ;
        BuildDetails(giftBg, bag);
    }

    private void ShouChongDesc()
    {
        GameObject desc = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 0f, -200f), "Title", false);

        Goblin goblin = Goblin.CreateSimple(desc.transform, new Vector3(16.7f, 50f, -1f), "JiangLi/font");
        Goblin.CreateSimple(goblin.transform, new Vector3(0f, -4f, 1f), "JiangLi/font_bg");

        GameObject destGame = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 20.05054f, -200f), "DescrObj", false);

        Goblin descGoblin = Goblin.CreateSimple(destGame.transform, new Vector3(-40.7f, 11.4186f, -1f), "Cards/tianxiangxiaoqiao");

        if (GameConfig.IsHdVer)
        {
            descGoblin.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        }
        else
        {
            descGoblin.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }

        // Both paths set 25000, so the formatted ShouChong_Desc string is used; a count of 0 would
        // select ShouChong_Desc_Null instead.
        int yuanbaoCount = 25000;
        if (GameConfig.ThirdParty == ThirdPartyType.FH)
        {
            yuanbaoCount = 25000;
        }

        string descStr = yuanbaoCount == 0 ? MLString.ShouChong_Desc_Null : string.Format(MLString.ShouChong_Desc, yuanbaoCount);
        
        ComUICtrl.CreatText(desc.gameObject, new Vector3(-24f, 24.5f, -1f), "Descr", descStr, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 85f, -1f);

        TexButton cz = ComUICtrl.CreateTexButton(desc.gameObject, new Vector3(43.13242f, 7f, -1f), MainMenuMeths.Inst.SetChongZhi, MLString.CHONG_ZHI, "CommonBtnUI/button_H");
        cz.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        cz.spriteText.LocalScale = new Vector3(1.5f, 1.5f, 1f);

        cz.gameObject.AddComponent<ChangeImageButton>().SetFucUpdate(()=>
            {
                return 1;
            }, 0.4f, 5, true);
    }

    /// <summary>
    /// Each read increments _cnt and returns the next x. Slots 1-3 step right from -85 by 41.5, to
    /// -43.5, -2 and 39.5. From slot 4 the x is -85 + (_cnt - 3) * 41.5, so slot 4 is -43.5 and
    /// slot 5 is -2, repeating the first row's columns.
    /// </summary>
    private float XStart
    {
        get
        {
            _cnt++;
            if (_cnt < 4)
            {
                return _xStart += _xDis;
            }
            return _xStart = -85f + ((_cnt - 3) * _xDis);
        }
    }

    /// <summary>
    /// Reads _cnt without changing it, so it has to be evaluated after XStart for the same slot; y
    /// is 15 for slots 1-3 and 15 - 26 = -11 for every later slot, giving two rows.
    /// </summary>
    private float YStart
    {
        get
        {
            if (_cnt > 3)
            {
                return _yStart + _yDis;
            }
            return _yStart;
        }
    }

    /// <summary>
    /// Each sub-collection is checked for null on its own, and gold and YuanBao take a slot only
    /// when positive.
    /// </summary>
    private void BuildDetails(GameObject parent, bagReward bag)
    {
        if (bag == null)
        {
            return;
        }

        if (bag.Card != null)
        {
            foreach (KeyValuePair<int, int> item in bag.Card)
            {
                CardOrgAttr card;
                // A card id missing from CardAllInfo uses no slot, because XStart is only read
                // inside this branch.
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out card))
                {
                    // C# evaluates arguments left to right, so XStart advances _cnt before YStart
                    // picks the row for this slot.
                    CreateWuJiang(parent, card, item.Value, new Vector3(XStart, YStart, -1f));
                }
            }
        }

        if (bag.Gold > 0)
        {
            CreateGold(parent, bag.Gold, new Vector3(XStart, YStart, -1f));
        }

        if (bag.YuanBao > 0)
        {
            CreateYuanBao(parent, bag.YuanBao, new Vector3(XStart, YStart, -1f));
        }

        if (bag.Item != null)
        {
            foreach (KeyValuePair<int, int> item in bag.Item)
            {
                OneItemInfo it;
                if (GameDataMng.GameInfo.Item.TryGetValue(item.Key, out it))
                {
                    CreateItem(parent, it, item.Value, new Vector3(XStart, YStart, -1f));
                }
            }
        }

        if (bag.Equip != null)
        {
            foreach (KeyValuePair<int, int> item in bag.Equip)
            {
                EquipOrgAttr ep;
                if (GameDataMng.GameInfo.Equip.TryGetValue(item.Key, out ep))
                {
                    CreateEquip(parent, ep, item.Value, new Vector3(XStart, YStart, -1f));
                }
            }
        }
    }

    /// <summary>
    /// The gold and YuanBao helpers differ only in icon and label format; on English the label
    /// scale (1, 1.25, 1) times 0.8 becomes (0.8, 1, 0.8).
    /// </summary>
    void CreateGold(GameObject parent, int gold, Vector3 pos)
    {
        Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1");

        Goblin goblin1 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 0f, -1f), "DaoJu/YinLiang");
        goblin1.transform.localScale = new Vector3(0.65653567f, 0.65653567f, 1f);

        float tongqian_x = 12f;
        if (GameConfig.Language == LanguageType.TH)
        {
            tongqian_x = 6.35910f;
        }
        AsyncTextureSprite txtBg = ComUICtrl.CreateAsyncTextureSprite(goblin.gameObject, new Vector3(tongqian_x, -8f, -1f), "JiangLi/txtbg");
        txtBg.transform.localScale = new Vector3(1f, 0.8f, 1f);

        SpriteText txt = ComUICtrl.CreatText(txtBg.gameObject, Vector3.back, "descr", string.Format(MLString.HUO_DE_TONG_QIAN_1, gold), Color.white);
        txt.transform.localScale = new Vector3(1f, 1.25f, 1f);

        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }

    void CreateYuanBao(GameObject parent, int num, Vector3 pos)
    {
        Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1");

        Goblin goblin1 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 0f, -1f), "DaoJu/YuanBao");
        goblin1.transform.localScale = new Vector3(0.65653567f, 0.65653567f, 1f);

        float yuanbao_x = 12f;
        if (GameConfig.Language == LanguageType.TH)
        {
            yuanbao_x = 6.35910f;
        }
        AsyncTextureSprite txtBg = ComUICtrl.CreateAsyncTextureSprite(goblin.gameObject, new Vector3(yuanbao_x, -8f, -1f), "JiangLi/txtbg");
        txtBg.transform.localScale = new Vector3(1f, 0.8f, 1f);

        SpriteText txt = ComUICtrl.CreatText(txtBg.gameObject, Vector3.back, "descr", string.Format(MLString.YuanBao_Num, num), Color.white);
        txt.transform.localScale = new Vector3(1f, 1.25f, 1f);

        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }

    void CreateWuJiang(GameObject parent, CardOrgAttr cardInfo, int num, Vector3 pos)
    {
        // Cards and equipment get an empty holder object, so the widget and its label share one
        // parent placed at the slot position.
        GameObject wuJObj = ComUICtrl.CreateObj(parent, pos, "WuJiangObj", false);

        CardCommon wuJCom = ComUICtrl.CreateComponent<CardCommon>(wuJObj.transform, Vector3.zero);
        wuJCom.Init(GameInfoHelp.getOneCardInfo(cardInfo), true, false, false);
        wuJCom.transform.localScale = new Vector3(0.7353f, 0.7353f, 1f);

        float writeBg_x = 12f;
        if (GameConfig.Language == LanguageType.TH)
        {
            writeBg_x = 6.35910f;
        }
        AsyncTextureSprite txtBg = ComUICtrl.CreateAsyncTextureSprite(wuJObj.gameObject, new Vector3(writeBg_x, -8f, -1f), "JiangLi/txtbg");
        txtBg.transform.localScale = new Vector3(1f, 0.8f, 1f);

        SpriteText txt = ComUICtrl.CreatText(txtBg.gameObject, Vector3.back, "descr", cardInfo.Name + "X" + num, Color.white);
        txt.transform.localScale = new Vector3(1f, 1.25f, 1f);

        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }

    void CreateEquip(GameObject parent, EquipOrgAttr equipInfo, int num, Vector3 pos)
    {
        GameObject equipObj = ComUICtrl.CreateObj(parent, pos, "EquipObj", false);

        EquipBase eb = MyPanelBase.CreatePanel<EquipBase>(equipObj.transform, Vector3.zero);
        eb.Init(GameInfoHelp.GetOneEquipInfo(equipInfo));
        eb.transform.localScale = new Vector3(0.7353f, 0.7353f, 1f);

        float writeBg_x = 12f;
        if (GameConfig.Language == LanguageType.TH)
        {
            writeBg_x = 6.35910f;
        }
        AsyncTextureSprite txtBg = ComUICtrl.CreateAsyncTextureSprite(equipObj.gameObject, new Vector3(writeBg_x, -8f, -1f), "JiangLi/txtbg");
        txtBg.transform.localScale = new Vector3(1f, 0.8f, 1f);

        SpriteText txt = ComUICtrl.CreatText(txtBg.gameObject, Vector3.back, "descr", equipInfo.Name + "X" + num, Color.white);
        txt.transform.localScale = new Vector3(1f, 1.25f, 1f);

        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }

    /// <summary>
    /// Items use a smaller icon scale and label offset than gold and YuanBao (8 instead of 12, or
    /// 4.70768 for Thai), and Thai also narrows the label background to 0.9 width.
    /// </summary>
    void CreateItem(GameObject parent, OneItemInfo itemInfo, int num, Vector3 pos)
    {
        Goblin goblin = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1");

        Goblin goblin1 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 0f, -1f), "DaoJu/" + itemInfo.Image);
        goblin1.transform.localScale = new Vector3(0.57698983f, 0.57698983f, 1f);

        float writeBg_x = 8f;
        if (GameConfig.Language == LanguageType.TH)
        {
            writeBg_x = 4.70768f;
        }
        AsyncTextureSprite txtBg = ComUICtrl.CreateAsyncTextureSprite(goblin.gameObject, new Vector3(writeBg_x, -8f, -1f), "JiangLi/txtbg");
        txtBg.transform.localScale = new Vector3(1f, 0.8f, 1f);

        SpriteText txt = ComUICtrl.CreatText(txtBg.gameObject, Vector3.back, "descr", itemInfo.Name + "X" + num, Color.white);
        if (GameConfig.Language == LanguageType.TH)
        {
            txtBg.transform.localScale = new Vector3(0.9f, 0.8f, 1f);
        }
        txt.transform.localScale = new Vector3(1f, 1.25f, 1f);

        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }
}
