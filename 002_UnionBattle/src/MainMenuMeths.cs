using UnityEngine;

/// <summary>
/// The in-game menu: the main bar along the bottom of the screen and the ways into every screen
/// of the game. Each Set/Goto/Creat method closes the open pages and opens its screen.
/// </summary>
public class MainMenuMeths : MonoBehaviour
{
    static MainMenuMeths inst;

    public static MainMenuMeths Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new GameObject("MainMenu").AddComponent<MainMenuMeths>();
            }
            return inst;
        }
    }

    public static bool IsInGame;
    public static int curBigMapID;
    public static int CurAreaID;
    public static bool isFirstChuangGuan;

    /// <summary>
    /// Set from the settings page's GM code.
    /// </summary>
    public int BackDoor;

    /// <summary>
    /// The main bar: home, line-up, stages, conquest, daily tasks, recruit.
    /// </summary>
    public ImageButton[] zhuYeBtnArr;

    void Awake()
    {
        transform.localPosition = new Vector3(0, 0, -300);
    }

    /// <summary>
    /// The player bar with the notice ticker, and the main bar, made when the game is entered.
    /// </summary>
    void CreateMenuBars()
    {
        GameObject playerInfo = new GameObject("PlayerInfo");
        playerInfo.transform.parent = transform;
        playerInfo.AddComponent<cMainPlayerInfo>();
        ComUICtrl.CreatGongGao(playerInfo, new Vector3(0, -14, 0));
        string[] icons = { "zhuye", "zhenrong", "renwu", "gongcheng", "richang", "zhaomu" };
        System.Action[] acts = { SetBtnMainZhuYe, () => SetBtnCardGroup(0), SetBtnMainNeiZheng,
            CreateGongChengZhanPage, SetBtnDailyTask, SetBtnMainBazaar };
        zhuYeBtnArr = new ImageButton[icons.Length];
        for (int i = 0; i < icons.Length; i++)
        {
            zhuYeBtnArr[i] = ComUICtrl.CreateImageButton(gameObject, new Vector3(-55 + i * 22, -90, 0),
                "MainPageInfo/menu_" + icons[i], acts[i], string.Empty);
        }
    }

    /// <summary>
    /// Entering the main page starts the in-game menu.
    /// </summary>
    public static void InitEditGroup()
    {
        IsInGame = true;
        if (Inst.zhuYeBtnArr == null)
        {
            Inst.CreateMenuBars();
        }
    }

    /// <summary>
    /// Opens the shop on its top-up tab over the current page; PageFromType tells the top-up
    /// panel where the player came from.
    /// </summary>
    public static BazaarPage CreateRechargePanel(bool isNeedBack = false, PageFromType pageFrom = PageFromType.Nothing)
    {
        BazaarPage page = PagesRoot.CreatePage<BazaarPage>(isNeedBack);
        page.Init(BazaarPage.PanelType.Recharge, 0, pageFrom);
        return page;
    }

    /// <summary>
    /// A see-through cover over the whole screen that takes every tap for some seconds.
    /// </summary>
    public void CreateTempDisableInputBtn(float seconds)
    {
        ImageButton cover = ComUICtrl.CreatBlackBgFullScreen(PopWindowRoot.instance.gameObject, new Vector3(0, 0, -100), 0f);
        Destroy(cover.gameObject, seconds);
    }

    public void SetBtnMainZhuYe() { PagesRoot.CreatePageAtRoot<cMainPageList>(); }
    public void SetBtnMainNeiZheng() { PagesRoot.CreatePageAtRoot<cMapMainUI>(); }
    public void SetBtnMainQiangHua() { PagesRoot.CreatePageAtRoot<XunLianPage>(); }
    public void SetBtnDailyTask() { PagesRoot.CreatePageAtRoot<MeiRiRenWuPage>(); }
    public void GotoLianHuaLu() { PagesRoot.CreatePageAtRoot<LianHuaLuPage>(); }
    public void GotoArenaCallback() { PagesRoot.CreatePageAtRoot<ArenaPage>(); }
    public void SetBtnTiaozhan() { PagesRoot.CreatePageAtRoot<TiaoZhanPage>(); }
    public void CreatWuHunPage() { PagesRoot.CreatePageAtRoot<WuHunPage>(); }
    public void CreatWuHunSchoolPage() { PagesRoot.CreatePageAtRoot<WuHunSchoolPage>(); }
    public void CreatHuoDongPage() { PagesRoot.CreatePageAtRoot<HuoDongPage>(); }
    public void CreateLiaoTianPage() { PagesRoot.CreatePageAtRoot<LiaoTianPage>(); }
    public void SetBtnHaoYouPage() { PagesRoot.CreatePageAtRoot<HaoYouPage>(); }
    public void SetBtnBaoGuo() { PagesRoot.CreatePageAtRoot<BaoGuoPage>(); }
    public void gotoFavorPage() { PagesRoot.CreatePageAtRoot<FavorPage>(); }
    public void SetBtnMsgSyestm() { PagesRoot.CreatePageAtRoot<MsgSystemPage>(); }
    /// <summary>
    /// The card album: every card of the game on the all-cards page; back returns to the main page.
    /// </summary>
    public void SetBtnPhoto()
    {
        System.Collections.Generic.List<OneCardInfo> cards = new System.Collections.Generic.List<OneCardInfo>();
        foreach (int id in GameDataMng.GameInfo.CardAllInfo.Keys)
        {
            cards.Add(GameInfoHelp.GetOneCardInfo(id));
        }
        PagesRoot.CreatePageAtRoot<ShowAllCardPage>().Init(cards, new System.Collections.Generic.List<HuFuInfo>(), null, SetBtnMainZhuYe);
    }
    public void SetBtnCardHome() { PagesRoot.CreatePageAtRoot<AllWuJiangPage>(); }
    public void SetBtnCardChuShou() { PagesRoot.CreatePageAtRoot<AllWuJiangPage>().ChuShou = true; }
    public void SetSettingPage() { PagesRoot.CreatePageAtRoot<SettingPage>(); }
    public void SetJunShiZhuYan() { PagesRoot.CreatePage<JunShiZhuYanPage>(false); }

    public void SetBtnCardGroup(int group)
    {
        PagesRoot.CreatePageAtRoot<ZhenRongPage>().Group = group;
    }

    public void SetBtnMainBazaar() { OpenBazaar(BazaarPage.PanelType.Recruit, 0); }
    public void SetChongZhi() { OpenBazaar(BazaarPage.PanelType.Recharge, 0); }
    public void SetShop(int scrollTo = 0) { OpenBazaar(BazaarPage.PanelType.Item, scrollTo); }
    public void SetLibao(float scrollTo) { OpenBazaar(BazaarPage.PanelType.Libao, scrollTo); }

    void OpenBazaar(BazaarPage.PanelType panel, float scrollTo)
    {
        PagesRoot.CreatePageAtRoot<BazaarPage>().Init(panel, scrollTo);
    }

    /// <summary>
    /// Opens the VIP page; over the current page when isNeedBack, otherwise alone.
    /// </summary>
    public VipPage SetBtnVipPage(bool isNeedBack)
    {
        return isNeedBack ? PagesRoot.CreatePage<VipPage>(true) : PagesRoot.CreatePageAtRoot<VipPage>();
    }

    /// <summary>
    /// Opens the reward page on the tab of the given reward type, with the novice task state
    /// (TaskNovice/showRewardState: task type -> state, -1 done; and whether the player is an old one).
    /// </summary>
    public void GotoNovice(RewardType type)
    {
        WebRequestHelper.GetRewardState(msg =>
        {
            LingJiangPage page = PagesRoot.CreatePageAtRoot<LingJiangPage>();
            page.EnterType = type;
            page.SetData(GameDataMng.JsonToObject<System.Collections.Generic.Dictionary<int, int>>(msg["Achievement"]), (int)msg["IsOldPlayer"]);
        });
    }

    public void gotoUnion()
    {
        UnionInfo union = GameDataMng.UserInfo.Union;
        UnionPage.Inst.SwitchPanel(union == null || union.ID == 0 ? UnionPanel.FindUnion : UnionPanel.Home);
    }

    public void CreateUnionLiaoTianPage(string tabIndex)
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Chat, tabIndex);
    }

    /// <summary>
    /// Conquest: the list of players to attack comes from the server first.
    /// </summary>
    public void CreateGeRenZhanPage()
    {
        WebRequestHelper.TaofaPlayerList(msg =>
        {
            PagesRoot.CreatePageAtRoot<GeRenZhanPage>().SetData(GameDataMng.JsonToObject<TaoFaPlayerList>(msg));
        });
    }

    public void CreateGongChengZhanPage() { CreateGeRenZhanPage(); }

    /// <summary>
    /// The leaderboard page; its back button returns to the main page.
    /// </summary>
    public void CreatBangDanPage()
    {
        PagesRoot.CreatePageAtRoot<BossRankPage>().Init(SetBtnMainZhuYe);
    }

    public void gotoFacebook()
    {
        SocialNetworkHelper helper = SocialNetworkFactory.getSocialNetworkHelper();
        if (helper.IsBind())
        {
            helper.Follow();
        }
        else
        {
            helper.Bind();
        }
    }
}
