/*
 * Shows the union temple: a statue with blinking stars, a horizontal list of prayer-level boxes,
 * and a bottom area with the cost, remaining prayers and a tip. The list cannot be dragged and
 * moves only through ScrollToItem; each snap fills the bottom area from the snapped box and
 * disables the boxes before it. ShowResult requests the temple shop goods, and a successful reply
 * caches them in user data and slides a TempleShopPanel into place. Cached goods with key 0 make
 * Start show that panel at once, and a later snap removes it only while prayers remain and the
 * cost check passes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

class UnionTemplePage: UnionPageBase
{
    private const string midPath = "Temple/";
    private UIScrollList list;
    private TempleShopPanel shopPanel;
    private TexButton btnPray;
    private SpriteText yuanbaoNeed;
    private SpriteText gongxianGet;
    private SpriteText medalGet;
    private SpriteText qiuqianTip;
    private SpriteText leftTimes;
    private Goblin needImg;
    private GameObject info;
    private UnionTempleShopMsg msg;
    private float z = -1F;
    /// <summary>
    /// Paired by index with positions: star i is drawn at positions[i] and blinks around scales[i].
    /// </summary>
    private float[] scales = new float[] {0.25F, 0.3F, 0.3F, 0.5F, 0.25F, 0.5F};
    private Vector3[] positions = new Vector3[] {new Vector3(-49.42161F,61.73288F,-50),
    new Vector3(-22.9771F,48.63315F,-50),
    new Vector3(11.59046F,47.83836F,-50),
    new Vector3(20.16925F,57.70792F,-50),
    new Vector3(27.24266F,55.22224F,-50),
    new Vector3(43.78518F,54.39001F,-50)};

    /// <summary>
    /// Shape of the shop goods reply; result must be "Succeed" and goods non-null for the goods to
    /// be used.
    /// </summary>
    public class UnionTempleShopMsg
    {
        public string result;
        public Dictionary<int, TempleShopGoodInfo> goods;
    }

    public override string HelpStr
    {
        get
        {
            return MLString.UnionHelp_Temple;
        }
    }
    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionTemple);
        list =
            ComUICtrl.CreateScrollList(gameObject, new Vector3(0, -40, z - 9), "List", new Vector2(135, 80), false, UIScrollList.ORIENTATION.HORIZONTAL, 60);
        list.snap = true;
        list.AddItemSnappedDelegate(snapDelegate);
        // Touch dragging is off, so the list moves only through the ScrollToItem calls in this
        // class.
        list.touchScroll = false;
        // The list must exist before createUIs, which fills it and scrolls it.
        createUIs(gameObject);
        Star();
        TempleShopGoodInfo info;
        if (GameDataMng.UserInfo.TempleShopGoods != null && GameDataMng.UserInfo.TempleShopGoods.TryGetValue(0, out info))
        {
            createTempleShopPanel(GameDataMng.UserInfo.TempleShopGoods);
        }
    }

    private void Star()
    {

        GameObject star = new GameObject("star");
        star.transform.parent = this.transform;
        star.transform.localPosition = new Vector3(0f, 0f,10f);
        // The blink time is 1.6·π², about 15.79, and is the same for every star.
        float fTime = (float)(1.6 * Math.Pow(Math.PI,2));
        // Six stars, one per entry in positions and scales.
        for (int i = 0; i < 6; i++)
        {
            Goblin goblin = Goblin.CreateSimple(star.transform, positions[i], "QiangHua/light_star");
            LocalScaleChange changeScale = goblin.gameObject.AddComponent<LocalScaleChange>();
            changeScale.setBlinkTime(fTime, scales[i]);
            changeScale.OrgScale = scales[i];
        }
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }
    private void createUIs(GameObject parent)
    {
        //foxiang

        Goblin foxiangTemple = Goblin.CreateSimple(parent.transform, new Vector3(0, 10, z + 1f), "Union/Temple/foxiang");
        foxiangTemple.transform.localScale = new Vector3(1f, 1.03f, 1f);

        // One box per PrayerConfig entry, with its key as the prayer level; list index follows the
        // config's enumeration order.
        foreach (var info in GameDataMng.GameInfo.UnionConfig.TempleConfig.PrayerConfig)
        {
            TempleBoxItem item = ComUICtrl.CreateComponent<TempleBoxItem>(null, Vector3.zero);
            item.PrayLevel = info.Key;
            list.AddItem(item);
        }

        GameObject bottomBtnContainer = ComUICtrl.CreateObj(parent, new Vector3(0, -53.39172F, z), "info", false);
        // Holds the cost widgets only; TimesZero hides this object.
        info = ComUICtrl.CreateObj(bottomBtnContainer, Vector3.zero, "info", false);

        float y1 = 15, y2 = 4;

        Goblin.CreateSimple(bottomBtnContainer.transform, gbd_comm.TextBackLeft, new Rect(0, 0, 330, 126), "LeftBg",GBE_Anchor.MiddleRight).transform.localPosition = new Vector3(0, 8, 0);

        ComUICtrl.CreatText(info, new Vector3(-37, y1, z - 1f), "Need", MLString.UnionTemple_Need, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 48, -1);

        needImg = Goblin.CreateSimple(info.transform, new Vector3(-45, y2, z - 1f), "DaoJu/YuanBao");
        needImg.transform.localScale = new Vector3(0.3682961f, 0.3682961f, 1f);

        yuanbaoNeed = ComUICtrl.CreatText(info.gameObject, new Vector3(-34.5f, y2, z - 1f), "YuanBaoNeed", "", Color.white, FontSize.TITLE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center , 90);

        Goblin.CreateSimple(bottomBtnContainer.transform, gbd_comm.TextBackRight, new Rect(0, 0, 330, 126), "LeftBg", GBE_Anchor.MiddleLeft).transform.localPosition = new Vector3(0, 8, 0);

        float sizex = 100f;

        if(GameConfig.Language == LanguageType.KR)
        {
            sizex = 51f;
        }

        qiuqianTip = ComUICtrl.CreatText(bottomBtnContainer.gameObject, new Vector3(39.94389F, 9.284237F, z), "ChouqianTip", "", Color.white, FontSize.PETTY, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, sizex);

        leftTimes = ComUICtrl.CreatText(bottomBtnContainer.gameObject, new Vector3(0, -9.723423F, z), "LeftTimes", "", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        leftTimes.SetColor(Color.yellow);
        // Starts at the user's prayer level: level 3 maps to index 2, and level 0 is clamped to 0;
        // a time of 0 jumps there without animation.
        list.ScrollToItem(Mathf.Clamp(GameDataMng.UserInfo.Union.UnionMember.PrayerLevel - 1, 0, list.Count - 1), 0);
    }

    private void fillInfo(TempleBoxItem boxItem)
    {

        needImg.SetCellTexture(boxItem.GetImg(),0,0,0.5f);
        yuanbaoNeed.Text = boxItem.GetCost().ToString();
        leftTimes.Text = string.Format(MLString.UnionTemple_Left, GameDataMng.UserInfo.Union.UnionMember.PrayerLeft);
        qiuqianTip.Text = MLString.TEMPLE_QIU_QIAN_TIP;

    }

    private void snapDelegate(IUIListObject obj)
    {
        // Boxes before the snapped one are disabled; boxes after it are left unchanged, because
        // the loop stops at the snapped index.
        for (int i = 0; i < list.Count; i++)
        {
            TempleBoxItem item = list.GetItem(i) as TempleBoxItem;
            if (i == obj.Index)
            {
                fillInfo(item);
                item.CheckEnable();
                // Snapping to a box also tries to remove an open shop panel, subject to the checks
                // in destoryShop.
                if (shopPanel != null)
                {
                    destoryShop();
                }
                break;
            }
            else if (i < obj.Index)
            {
                item.PlateDisable();
            }
        }
    }

    public void TimesZero()
    {
        info.SetActive(false);
    }
    public void ShowResult()
    {
        WebRequestHelper.RequestTempleShopGoods(callback);
        // Moves over one second to the box for the current prayer level.
        list.ScrollToItem(Mathf.Clamp(GameDataMng.UserInfo.Union.UnionMember.PrayerLevel - 1, 0, list.Count - 1), 1F);
        MyDebug.Log("create shop panel");
    }
    /// <summary>
    /// Receives the iTween oncomplete message set in createTempleShopPanel.
    /// </summary>
    private void prayerEnd(GameObject obj)
    {
    }
    private void createTempleShopPanel(Dictionary<int, TempleShopGoodInfo> goods)
    {
        shopPanel = MyPanelBase.CreatePanel<TempleShopPanel>(transform, new Vector3(0, 55.49891F, -1));
        shopPanel.setData(goods);
        shopPanel.parent = gameObject;
        // MoveFrom starts the panel at y -105.96 and springs it up to its created y of 55.5 over
        // half a second.
        iTween.MoveFrom(shopPanel.gameObject, iTween.Hash("y", -105.9598F, "time", 0.5F, "easeType", iTween.EaseType.spring, "oncomplete", "prayerEnd", "oncompletetarget", gameObject, "oncompleteparams", shopPanel.gameObject));
        
    }

    
    private void callback(JsonData data)
    {
        // Kept in the msg field as the last shop reply.
        msg = GameDataMng.JsonToObject<UnionTempleShopMsg>(data);

        if (msg.result == "Succeed" && msg.goods != null)
        {
            GameDataMng.UserInfo.TempleShopGoods = msg.goods;

            createTempleShopPanel(GameDataMng.UserInfo.TempleShopGoods);
        }
        else
        {
            ComUICtrl.CreatePopTip(MLString.HUO_QU_GONG_PIN_SHI_BAI);
        }
    }

    public void destoryShop()
    {
        UnionMember member = GameDataMng.UserInfo.Union.UnionMember;
        // The panel stays when no prayers are left or CheckPrayCost fails, so the goods remain on
        // screen.
        if (shopPanel != null && member.PrayerLeft > 0 && member.CheckPrayCost())
        {
            MyDebug.Log("destory shop!");
            MyDebug.Log("pray left : " + member.PrayerLeft + "check cost : " + member.CheckPrayCost());
            Destroy(shopPanel.gameObject);
            shopPanel = null;
        }
    }
}
