/*
 * Builds the bazaar page with a currency bar, four tab buttons and a container that holds the
 * selected tab's panel, then keeps them current. Init records the starting tab, scroll value and
 * source page. Start builds the title, currency bar, panel container and tabs, then opens the
 * starting tab through SetTabState. Every tab click also goes through SetTabState, which either
 * hands recharge off to an external store and returns, or rebuilds the container and creates that
 * tab's panel. Update polls the user data change counter and, when it moves, refreshes the
 * currency texts and the two tab badges.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
public class BazaarPage : PageBase
{
    /// <summary>
    /// The values match tab indexes: Start builds one button per tabNames entry in this order, so
    /// (int)PanelType indexes both tabButtons and tabNames.
    /// </summary>
    public enum PanelType
    {
        Recruit = 0,          //招募信息
        Item = 1,            //商城
        Libao = 2,            //优惠套餐
        Recharge = 3,   //充值
    }
    private List<TexStateButton> tabButtons = new List<TexStateButton>();
    private Goblin shouchong;
    private Goblin daZeIco;
    /// <summary>
    /// Passed only to the Item and Libao panels when their tab opens.
    /// </summary>
    private float scrollTo;
    private string[] tabNames = new string[] {
        MLString.ZhaoMu_2,
        MLString.ShangCheng_2, 
        MLString.LiBao_2,
        MLString.ChongZhi_2,
    };

    public string[] shop_tabName = new string[] {
        MLString.Shop_AllProduct,      //全部商品
        MLString.Shop_PopularProduct,  //热门商品
        MLString.Shop_OtherProduct,    //其他商品
    };
    public string[] shop_tabtype = new string[]
     {
        @"CommonBtnUI/quanbu",
        @"CommonBtnUI/renqi",
        @"CommonBtnUI/yaoshibaoxiang",
        @"CommonBtnUI/fudai"
     };

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    GameObject panelsRoot;

    PanelType startPanel;
    /// <summary>
    /// Only stores values that Start and SetTabState read, so it has to be called before Start runs
    /// for the chosen tab to open first.
    /// </summary>
    public void Init(PanelType startPanel, float scrollTo = 0, PageFromType pagefrom = PageFromType.Nothing)
    {
        this.startPanel = startPanel;
        this.scrollTo = scrollTo;
        this.pageFrom = pagefrom;
    }
    public enum TabType
    {
        All_Things,        //全部商品
        Popular_Things,         //热门商品
        Other_Things,           //其他商品
    }
    /// <summary>
    /// Layout values handed unchanged to every panel's SetData.
    /// </summary>
    float start = 65.75826f;
    float end = -67.79402f;
    float width = 420;
    /// <summary>
    /// Snapshot of the user data counter; Update passes it by reference to CheckValueChanged to
    /// detect changes.
    /// </summary>
    int check = GameDataMng.UserInfo.UpdateCnt;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject
            , -200
            , MLString.SHI_JI.ToString()
            , MLString._VIP.ToString()
            , () => { MainMenuMeths.Inst.SetBtnVipPage(false); }
            , MLString.BAO_GUO.ToString()
            ,MainMenuMeths.Inst.SetBtnBaoGuo
            , FontSize.TITLE);
        //-------信息栏--------//
        createTipBar();
        // The container is made before the tabs so that SetTabState at the end of Start has a
        // parent for the first panel.
        createTabPanelsRoot();
        //-------tab栏--------//
        TabBg = ComUICtrl.CreateObj(gameObject, new Vector3(0, 83.57558f, -200), "TabObj");
        for (int i = 0; i < tabNames.Length; ++i)
        {
            // Copied into a local on each pass so that each click lambda captures its own tab
            // rather than the loop variable.
            PanelType panelType = (PanelType)i;

            ///----tabBtn----///
            int offset = 100;
            // Vietnamese text gets a narrower maximum text width, 30 instead of 100, and tighter
            // line spacing below.
            if(GameConfig.Language == LanguageType.VN) {
                offset = 30;
            }
            // Buttons step 33.176 units apart starting from x = -49.945, so tab 3 sits at about x
            // = 49.583.
            TexStateButton tabButton = ComUICtrl.CreateTexStateButton(TabBg.gameObject
                , new Vector3(-49.9450f + 33.1760f * i, 0, -1)
                , @"CommonBtnUI/Tab"
                , () =>
                {
                    SetTabState(panelType);
                }
                , tabNames[i]
                , maxTextWidth: offset);
            if(GameConfig.Language == LanguageType.VN) {
                tabButton.spriteText.st.SetLineSpacing(1);
                tabButton.spriteText.st1.SetLineSpacing(1);
            }
            tabButtons.Add(tabButton);
        }

        if (GameConfig.DisableVIP())
        {
            // Index 2 is the Libao tab, which is hidden when VIP is disabled.
            tabButtons[2].gameObject.SetActive(false);
        }

        updateShouChong();
        DaZeIco();

        // Highlights the starting tab and creates its panel.
        SetTabState(startPanel);

    }
    SpriteText txtYinLiang;
    SpriteText txtYuanBao;

    void createTipBar()
    {
        //-------信息栏--------//
        Goblin tipBar = Goblin.CreateSimple(transform, new Vector3(0, 71.09102f, -200), "CommonBg/tiaotiao_bg");
        //-------银两文本--------//
        txtYinLiang = ComUICtrl.CreatText(tipBar.gameObject
            , new Vector3(-35, 0, -1)
            , "YinLiang"
            , MLString.DANGQIAN_TONGQIAN + GameDataMng.UserInfo.Gold
            , Color.white);

        //-------元宝文本--------//
        txtYuanBao = ComUICtrl.CreatText(tipBar.gameObject, new Vector3(35, 0, -1), "YinLiang", MLString.DANGQIAN_YUANBAO + GameDataMng.UserInfo.YuanBao, Color.white);


        // Baselines that updateTipBar compares against to decide whether a text needs rewriting.
        prevYinLiang = GameDataMng.UserInfo.Gold;
        prevYuanBao = GameDataMng.UserInfo.YuanBao;
    }
    int prevYinLiang;
    int prevYuanBao;
    void updateTipBar()
    {
        if (prevYinLiang != GameDataMng.UserInfo.Gold)
            txtYinLiang.Text = MLString.COMMON_TIP_COLOR + MLString.DANGQIAN_TONGQIAN + GameDataMng.UserInfo.Gold;
        if (prevYuanBao != GameDataMng.UserInfo.YuanBao)
            txtYuanBao.Text = MLString.COMMON_TIP_COLOR + MLString.DANGQIAN_YUANBAO + GameDataMng.UserInfo.YuanBao;
    }


    PageFromType pageFrom;
    protected override void Update()
    {
        base.Update();
        //-------信息栏更新--------//
        if (GameDataMng.UserInfo.CheckValueChanged(ref check))
        {
            updateTipBar();
            updateShouChong();
            DaZeIco();
        }
        
    }

    private void updateShouChong()
    {
        // When IsNotFirstRecharged is true, the shouchong badge is attached to the last tab (the
        // recharge tab), created once and then reused; otherwise an existing badge is destroyed.
        if (UserInfoUtils.IsNotFirstRecharged())
        {
            if (shouchong == null)
            {
                // Only the x offset differs by third-party type.
                if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
                {
                    shouchong = Goblin.CreateSimple(tabButtons[tabNames.Length - 1].transform, new Vector3(1.667053f, 5.845871f, -2), @"ZhaoMuUI/shouchong");
                }
                else
                { 
                    shouchong = Goblin.CreateSimple(tabButtons[tabNames.Length - 1].transform, new Vector3(0, 5.845871f, -2), @"ZhaoMuUI/shouchong");
                }
            }
        }
        else
        {
            if (shouchong != null)
            {
                UnityEngine.Object.Destroy(shouchong.gameObject);
            }
        }
    }

    private void DaZeIco()
    {
        // The sale badge on the Item tab shows while the DaoJuDaZhe activity is open and its
        // discount map has entries; a null or empty map, or a closed activity, removes it.
        if (UserInfoUtils.IsActivityOpen(ActivityInfo.DaoJuDaZhe))
        {
            Dictionary<int, int> tempMap = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo;
            if (tempMap != null && tempMap.Count != 0)
            {
                if (daZeIco == null)
                {
                    // The null check keeps repeated refreshes from stacking badges.
                    daZeIco = Goblin.CreateSimple(tabButtons[1].transform, new Vector3(10.5111f, 5.845871f, -2), @"comm/sale");
                }
            }
            else
            {
                if (daZeIco)
                {
                    Destroy(daZeIco.gameObject);
                }
            }
        }
        else
        {
            if (daZeIco)
            {
                Destroy(daZeIco.gameObject);
            }
        }
    }

    void createTabPanelsRoot()
    {
        // Destroying the old root removes the previous tab's panel; Unity finishes the destroy at
        // the end of the frame, while the new root is created right away.
        if (panelsRoot != null)
            UnityEngine.Object.Destroy(panelsRoot);

        panelsRoot = new GameObject("PanelsRoot");
        panelsRoot.transform.parent = transform;
        panelsRoot.transform.localPosition = new Vector3(0, 0, 10);
        panelsRoot.transform.localRotation = Quaternion.identity;
        panelsRoot.transform.localScale = Vector3.one;
    }
    GameObject TabBg;
    private bool _shopadjust = false;
    private TexStateButton Shop_btn;
    private Goblin shoptextBg;

    void SetTabState(PanelType photoType)
    {
        // For two store types and for configuration 119, the recharge tab opens an external
        // purchase flow through a Java helper class. It returns before the tab states or panels
        // change, so the current panel stays shown.
        if (photoType == PanelType.Recharge)
        {
            if (GameConfig.StoreType == StoreType.GaoQStore)
            {
                Store.Buy(Store.EProduct.P100001);
                return;
            }
            else if (GameConfig.StoreType == StoreType.PubgameStore)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.PubgameHelper");
                jc.CallStatic("PubgamePurchase",ExtDataUp.curGameServer.part.ToString());
                return;
            }
            else if(GameConfig.curConfig == 119)
            {
                int server = ExtDataUp.curGameServer.part;
                int accId = GameDataMng.UserInfo.ID;
                // Builds "server-accountId"; for example, server 3 and account 1001 give "3-1001".
                string extData = string.Empty + server +"-"+accId;  
                AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.GamebaseHelper");
                jc.CallStatic("gbOpenStore", extData);
                return;
            }
        }

        createTabPanelsRoot();
        // Setting every tab to state 1 and then the chosen one to state 2 leaves exactly one
        // highlighted tab.
        foreach (var item in tabButtons)
        {
            item.SetButtonState(1);
        }
        tabButtons[(int)photoType].SetButtonState(2);

        switch (photoType)
        {
            case PanelType.Recruit:
                {
                    //关闭其他页面
                    ZhaoMuInfoUI zhaoMuInfoPanel = MyPanelBase.CreatePanel<ZhaoMuInfoUI>(panelsRoot.transform, Vector3.zero);
                    zhaoMuInfoPanel.SetData(start, end, width);
                    // Leaving for a non-recharge tab clears the stored source page and calls
                    // DelOtherStack on the parent PagesRoot. The recharge case instead keeps
                    // pageFrom and passes it to its panel.
                    DelPage();
                    break;
                }
            case PanelType.Item:
                {
                    ShopPanel jewelPanel = MyPanelBase.CreatePanel<ShopPanel>(panelsRoot.transform, Vector3.zero);
                    jewelPanel.SetData(start, end, width, scrollTo);
                    DelPage();
                    break;
                }
            case PanelType.Libao:
                {
                    LibaoPanel libaoPanel = MyPanelBase.CreatePanel<LibaoPanel>(panelsRoot.transform, Vector3.zero);
                    libaoPanel.SetData(start, end, width, scrollTo);
                    DelPage();
                    break;
                }
            case PanelType.Recharge:
                {
                    RechargePanel chongZhiPanel = MyPanelBase.CreatePanel<RechargePanel>(panelsRoot.transform, Vector3.zero);
                    chongZhiPanel.SetData(start, end, width);
                    chongZhiPanel.PanelFrom(pageFrom);
                    break;
                }
            default:
                MyDebug.Assert(false); break;
        }
    }
    /// <summary>
    /// Expects the page's parent object to carry a PagesRoot component.
    /// </summary>
    private void DelPage()
    {
        this.pageFrom = PageFromType.Nothing;
        var tmp = transform.parent.gameObject.GetComponent<PagesRoot>();
        tmp.DelOtherStack();
    }
}
