/*
 * Builds and runs the main-menu panel. It has a season challenge tile with a countdown, a column
 * of four feature buttons, a horizontally scrolling strip of small icon buttons with badge counts,
 * two player info boxes, a server clock and a novice gift button. Start builds these in a fixed
 * order and then runs the tutorial checks, which need the buttons the builders stored in fields.
 * The entrance slide animation is skipped if any of those checks fired. Update then refreshes the
 * clock, the season countdown, the gift cooldown and the combat-power text every frame, and keeps
 * the background strip scrolled in step with the icon strip. Icon names and their click actions
 * are held in two parallel lists that must stay aligned by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;
/// <summary>
/// 主菜单按钮
/// </summary>
public class MainPageMeths : MyPanelBase
{
    /// <summary>
    /// Season challenge tile built by CreateZhanYiBtn; NewGuide also passes it as the target of the
    /// boss-season and PvP-season tutorial steps.
    /// </summary>
    private ImageButton tiaoZhanBtn;
    /// <summary>
    /// Countdown text on the tile. It is rewritten every frame by UpdateZhanYiPanel, which returns
    /// early while this is still null, before the tile is built.
    /// </summary>
    private SpriteText zhanYiTimer;
    /// <summary>
    /// Status line on the tile. It starts as the unlock-level text and is then replaced every frame
    /// by either the "until opening" or the "tap to enter" string.
    /// </summary>
    private SpriteText zhanYiStatus;
    /// <summary>
    /// Position passed to CreateZhanYiBtn by CreateBigBtn when the tile is built.
    /// </summary>
    private Vector3 showPos;
    private Vector3 hidePos;

    private bool isInBigBoss;


    /// <summary>
    /// Fills the two parallel icon lists used by CreateSmallBtnList and CreateSmallBtnBack, and
    /// sets the tile position and the start X for GetTLBtnX.
    /// </summary>
    public MainPageMeths()
        : base()
    {
        // Entry i becomes the sprite BtnPath + "ico_" + entry and is paired with the action at
        // index i of the list below. CreateSmallBtnList also matches several entries by exact
        // string to attach badges and tutorial targets, so renaming an entry changes which of
        // those branches run.
        List<string> btns = new List<string>()
        {
            "junshi",
            "wuhun",
            "jiangli",
            "youjian",
            "haogan",
            "huodong",
            "haoyou",
            "baoguo",
            "kapai",
            "bangdan",
            "chongzhi",
            "tujian",
            "share",
            "xitong"
        };
        iconPaths = btns;
        // Must keep the same count and order as the name list above. CreateSmallBtnList reorders
        // and removes entries in both lists together and reads them back by the same index.
        List<Action> act = new List<Action>()
        {
            MainMenuMeths.Inst.SetJunShiZhuYan,
            MainMenuMeths.Inst.CreatWuHunPage,
            () => MainMenuMeths.Inst.GotoNovice(RewardType.Nothing),
            MainMenuMeths.Inst.SetBtnMsgSyestm,
            MainMenuMeths.Inst.gotoFavorPage,
            MainMenuMeths.Inst.CreatHuoDongPage,
            MainMenuMeths.Inst.SetBtnHaoYouPage,
            MainMenuMeths.Inst.SetBtnBaoGuo,
            MainMenuMeths.Inst.SetBtnCardHome,
            MainMenuMeths.Inst.CreatBangDanPage,
            MainMenuMeths.Inst.SetChongZhi,//chongzhi
            MainMenuMeths.Inst.SetBtnPhoto,
            MainMenuMeths.Inst.gotoFacebook,
            MainMenuMeths.Inst.SetSettingPage
        };
        iconCallback = act;
        // GetTLBtnX adds 20.5 to this value before returning it, so the first call yields -56.
        x_Start = -76.5f;
        showPos = new Vector3(39f, 38.16454f, -20f);
        hidePos = new Vector3(96f, 38.16454f, -20f);
    }
    private void CreateZhanYiBtn(GameObject parent, Vector3 pos)
    {
        // Boss card data is read once, at build time. Its Grade sets the number of stars and its
        // Image sets the head sprite.
        OneCardInfo bossInfo = GameInfoHelp.GetOneCardInfo(GameDataMng.GameInfo.BossSeasonData.CardID);
        // The click handler reads the season data and the clock again on each tap. The level check
        // runs before the time check, so a player below the unlock level sees the unlock message
        // even while the season is open. The open window includes both StartTime and EndTime.
        tiaoZhanBtn = ComUICtrl.CreateImageButton(parent, pos, "MainPageInfo/tianti_bg",
            () =>
            {
                OneBossSeason bossInfo1 = GameDataMng.GameInfo.BossSeasonData;
                int currentTime = GameDataMng.UserInfo.CurrentTime;
                bool isOpen = currentTime >= bossInfo1.StartTime && currentTime <= bossInfo1.EndTime;
                if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenChibizhizhan)
                {
                    ComUICtrl.CreatePopTip(string.Format(MLString.MainMenu_ZhanYiWeiJieSuo, GameDataMng.GameInfo.OpenChibizhizhan));
                    return;
                }
                else if (!isOpen)
                {
                    ComUICtrl.CreatePopTip(MLString.HuoDongWeiKaiShi);
                    return;
                }
                MainMenuMeths.Inst.SetBtnTiaozhan();
            }
        );
        // Gray is applied once here. Every tap still goes through the handler's own level check.
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenChibizhizhan)
        {
            tiaoZhanBtn.SetGray();
        }
        Goblin rank1 = Goblin.CreateSimple(tiaoZhanBtn.transform, new Vector3(-15.7f, 8.8666f, -5f), "MainPageInfo/tianti2_bg");
        // One star per grade, spaced 3 units apart from -4.35. For example, Grade 3 places stars
        // at x = -4.35, -1.35 and 1.65.
        for (int i = 0; i < bossInfo.Grade; i++)
        {
            Goblin.CreateSimple(rank1.transform, new Vector3(-4.35f + (i * 3), -5, -1), "comm/star_Main");
        }
        // Boss head sprite, shown at 60% scale. A tap opens the card info page for the boss and
        // sets Enabled to false after Init.
        ComUICtrl.CreateImageButton(rank1.gameObject, new Vector3(0, 0.4f, 1), "Card/Head/" + bossInfo.Image,
            () =>
            {
                CardInfoPage page = PagesRoot.CreatePage<CardInfoPage>();
                page.Init(bossInfo, null);
                page.Enabled = false;
            }
            ).transform.localScale = new Vector3(0.6f, 0.6f, 1f);
        // The "current reward" caption is created for every language except English.
        if(GameConfig.Language != LanguageType.EN)
        {
            SpriteText currBossText = ComUICtrl.CreatText(rank1.gameObject, new Vector3(0, -10, -2), "people_name", MLString.Current_reward, Color.white, FontSize.SHI);
            currBossText.SetBlack();
        }
        //特效
        zhanYiEffect = GameObject.Instantiate(UnityEngine.Resources.Load("Particles/fx_kuang_all", typeof(GameObject))) as GameObject;
        // The particle effect is parented to the tile at a fixed local offset, so it moves with
        // the tile.
        if (zhanYiEffect != null)
        {
            zhanYiEffect.transform.parent = tiaoZhanBtn.transform;
            zhanYiEffect.transform.localPosition = new Vector3(0f, 1.66394f, -10f);
        }
        // Default layout values, with overrides for Thai and English; all other languages keep
        // these defaults. _x1 is used as the timer's Y offset and _zhanyixx as the rank line's Y
        // offset.
        float _targetX = 7.5f;
        float _zhanYiStX = 100;
        float _rank_methodY = 10.72243f;
        float _rank_satusY = 4.020912f;
        float _x1 = -9.991356f;
        float _zhanyixx = -3f;
        if (GameConfig.Language == LanguageType.TH)
        {
            _targetX = -4.2863f;
            _zhanYiStX = 36;
            _rank_methodY = 12.8339f;
            _rank_satusY = 2.6774f;
            _x1 = -12.495f;
            _zhanyixx = -6.277f;
        }
        else if (GameConfig.Language == LanguageType.EN)
        {
            _zhanYiStX = 33;
            _targetX = 8.1242f;
            _rank_methodY = 12.2941f;
            _zhanyixx = -3.3908f;
            _x1 = -9.1878f;
        }
        // The title text is the season's Name from the season data.
        SpriteText title = ComUICtrl.CreatText(tiaoZhanBtn.gameObject, new Vector3(_targetX, _rank_methodY, -1), "ZhanYiHuoDong", GameDataMng.GameInfo.BossSeasonData.Name, Color.white, FontSize.SML);
        title.SetBlack();
        if (GameConfig.Language == LanguageType.EN)
        {
            title.transform.localScale = new Vector3(0.8f, 0.8f, 1);
            Material mt = title.GetComponent<MeshRenderer>().material;
            // Setting the outline colour through the renderer's material changes only this text's
            // material instance. 160/256 gives a grey of about 0.625.
            mt.SetColor("_OLColor", new Color(160 / 256f, 160 / 256f, 160 / 256f, 0));
        }
        if (GameConfig.Language == LanguageType.KR)
        {
            title.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        }
        // Initial status is the unlock level inside a yellow colour tag, laid out with the
        // language-dependent width _zhanYiStX.
        zhanYiStatus = ComUICtrl.CreatText(tiaoZhanBtn.gameObject, new Vector3(_targetX, _rank_satusY, -1), "ZhanYiHuoDong",
            string.Format("[#ffb910]("+MLString.X_JI_KAI_FANG+")", GameDataMng.GameInfo.OpenChibizhizhan), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, _zhanYiStX);
        if (GameConfig.Language == LanguageType.TH)
        {
            zhanYiStatus.characterSpacing = 1;
        }
        // A BossRank of 0 is shown as the NOTHING string; any other value is shown as its number.
        SpriteText rank_method = ComUICtrl.CreatText(tiaoZhanBtn.gameObject, new Vector3(_targetX, _zhanyixx, -1), "ZhanYiHuoDong",
                   string.Format(MLString.RankFormat, GameDataMng.UserInfo.BossRank == 0 ? MLString.NOTHING : GameDataMng.UserInfo.BossRank.ToString()), Color.white, FontSize.SML);
        rank_method.SetBlack();
        if (GameConfig.Language == LanguageType.EN)
        {
            zhanYiStatus.SetLineSpacing(0.85f);
            Material mt = rank_method.GetComponent<MeshRenderer>().material;
            mt.SetColor("_OLColor", new Color(120 / 256f, 120 / 256f, 120 / 256f, 0));
        }
        // This starting text is overwritten on the first Update by UpdateZhanYiPanel.
        zhanYiTimer = ComUICtrl.CreatText(tiaoZhanBtn.gameObject, new Vector3(0f, _x1, -1), "ZhanYiHuoDong",
                   ChangeTimeForm.SetTimeInfo_C(2872524), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 50);
        zhanYiTimer.SetBlack();
        if (GameConfig.Language == LanguageType.EN)
        {
            Material mt = zhanYiTimer.GetComponent<MeshRenderer>().material;
            mt.SetColor("_OLColor", new Color(120 / 256f, 120 / 256f, 120 / 256f, 0));
        }
    }
    private void CreateBigBtn(GameObject parent)
    {
        // The tile is always placed at showPos under the given parent.
        CreateZhanYiBtn(parent, showPos);
    }
    /// <summary>
    /// Chooses one of three phases from the season times, each shown as a black countdown.
    /// </summary>
    private void UpdateZhanYiPanel()
    {
        //更新计时器
        if (zhanYiTimer == null) { return; }
        OneBossSeason bossInfo = GameDataMng.GameInfo.BossSeasonData;
        int currentTime = GameDataMng.UserInfo.CurrentTime;
        // Example: with StartTime 1000, EndTime 2000 and a current time of 500, the timer shows
        // 500 until opening. At 1500 it shows 500 left and the "tap to enter" text.
        if (bossInfo.StartTime - currentTime > 0)
        {
            zhanYiTimer.Text = "[#000000]" + ChangeTimeForm.SetTimeInfo_C(bossInfo.StartTime - currentTime);
            zhanYiStatus.Text = MLString.JuLiKaiFang;
        }
        else if (bossInfo.EndTime - currentTime > 0)
        {
            zhanYiTimer.Text = "[#000000]" + ChangeTimeForm.SetTimeInfo_C(bossInfo.EndTime - currentTime);
            zhanYiStatus.Text = MLString.ZhanYi_DianJiJingRu;
        }
        else
        {
            // After the season ends, the countdown runs to NextStartTime and is clamped at 0, so
            // it never goes negative.
            zhanYiTimer.Text = "[#000000]" + ChangeTimeForm.SetTimeInfo_C(Mathf.Max(bossInfo.NextStartTime - currentTime, 0));
            zhanYiStatus.Text = MLString.JuLiKaiFang;
        }
    }

    /// <summary>
    /// The order matters. CreatButtonInfo creates the buttons that NewGuide targets, and NewGuide
    /// creates m_isGuideList, which showMainMenuButtonEffect reads.
    /// </summary>
    public override void Start()
    {
        base.Start();
        WuJiangAndZhanLi();
        CreatButtonInfo();
        CreateTime();
        //新手指导
        NewGuide();
        showMainMenuButtonEffect();
    }

    /// <summary>
    /// Results of the tutorial checks that ran. Any true entry suppresses the entrance animation.
    /// </summary>
    private List<bool> m_isGuideList;
    /// <summary>
    /// Runs tutorial checks in a fixed order. Most use fixed step types or exact-level triggers,
    /// and each check whose result is kept appends that result to m_isGuideList.
    /// </summary>
    private void NewGuide()
    {
        bool isNewGuide = false;
        m_isGuideList = new List<bool>();
        m_isGuideList.Clear();
        //战斗
        GuidePage.CheckGuide(null, GuidePage.GuideType.BianduiZhanli, null, MainMenuMeths.Inst.SetBtnMainZhuYe);
        //主页 全部
        if (GuidePage.CurGuideType >= (int)GuidePage.GuideType.ZhuYe_RenWu_Head && GuidePage.CurGuideType <= (int)GuidePage.GuideType.ZhuYe_ZhaoMu)
        {
            // The chapter guide and the recruit guide are checked only while the current guide
            // type lies in the main-page range. The recruit step is chained inside the chapter
            // guide's callback.
            GuidePage.CheckGuide(null, GuidePage.GuideType.Zhang_Jie, null, () =>
            {
                GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_ZhaoMu, MainMenuMeths.Inst.zhuYeBtnArr[5]);
            });
        }
        // When the welcome guide's callback runs, the rename page opens only if the user's item
        // map has that key. Either way, control returns to the main page through SetBtnMainZhuYe.
        GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_HuanYing, null, () =>
        {
            //开启换名页
            if (GameDataMng.UserInfo.userItem.ContainsKey(14))
            {
                ChangeUnionNamePage changeNamePage = PagesRoot.CreatePage<ChangeUnionNamePage>();
                changeNamePage.IsSingle = true;
                changeNamePage.EndAction = () =>
                {
                    MainMenuMeths.Inst.SetBtnMainZhuYe();
                };
            }
            else
            {
                MainMenuMeths.Inst.SetBtnMainZhuYe();
            }
        });
        GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_RenWu, MainMenuMeths.Inst.zhuYeBtnArr[2]);
        //战力
        GuidePage.CheckGuide(null, GuidePage.GuideType.Zhanli, null, () =>
        {
            MainMenuMeths.Inst.SetBtnMainZhuYe();
        });
        GuidePage.CheckGuide(null, GuidePage.GuideType.Qiang_Hua, XunLianBtn);
        // The reward and task guides fire only at exactly level 6, 5 or 7, so a player who passes
        // that level without opening the menu never gets them here.
        if (GameDataMng.UserInfo.Level == 6)
        {
            isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.Three_Level_Reward, jiangLiBtn);
            m_isGuideList.Add(isNewGuide);
        }
        if (GameDataMng.UserInfo.Level == 5)
        {
            isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.Three_Level_Task, MainMenuMeths.Inst.zhuYeBtnArr[4]);
            m_isGuideList.Add(isNewGuide);
        }
        if (GameDataMng.UserInfo.Level == 7)
        {
            isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.GoRewardTwice, jiangLiBtn);
            m_isGuideList.Add(isNewGuide);
        }
        if (GameDataMng.UserInfo.Level == GameDataMng.GameInfo.ArenaLevel)
        {
            isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_JingJiChang, JingJiChangBtn);
            m_isGuideList.Add(isNewGuide);
        }
        // The boss-season guide needs the player to be exactly at the unlock level and the season
        // to be of Boss type and within its inclusive time window.
        if (GameDataMng.UserInfo.Level == GameDataMng.GameInfo.OpenChibizhizhan)
        {
                OneBossSeason bossInfo = GameDataMng.GameInfo.BossSeasonData;
                int currentTime = GameDataMng.UserInfo.CurrentTime;
                bool isOpen = currentTime >= bossInfo.StartTime && currentTime <= bossInfo.EndTime 
                    && GameDataMng.GameInfo.BossSeasonData.BossSeasonType == (int)SeasonType.Boss;
                if (isOpen)
                {
                    isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_ChiBi, tiaoZhanBtn);
                    m_isGuideList.Add(isNewGuide);
                }
        }

        // The PvP-season guide applies at or above the unlock level, not only at exactly that
        // level.
        if (GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.OpenChibizhizhan &&
            GameDataMng.GameInfo.BossSeasonData.BossSeasonType == (int)SeasonType.Pvp)
        {
            OneBossSeason bossInfo = GameDataMng.GameInfo.BossSeasonData;
            int currentTime = GameDataMng.UserInfo.CurrentTime;
            bool isOpen = currentTime >= bossInfo.StartTime && currentTime <= bossInfo.EndTime;
            if (isOpen)
            {
                isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.PVP_Begin, tiaoZhanBtn);
                m_isGuideList.Add(isNewGuide);
            }
        }
        if (GameDataMng.UserInfo.Level == GameDataMng.GameInfo.OpenCity)
        {
            isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.GongCheng_TaoFa, MainMenuMeths.Inst.zhuYeBtnArr[3]);
            m_isGuideList.Add(isNewGuide);
        }
        if (GameDataMng.UserInfo.Level == GameDataMng.GameInfo.RefineUnlockLv)
        {
            isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.GoRefinePage, LianHuaLuBtn);
            m_isGuideList.Add(isNewGuide);
        }
        // Korean builds start the union/favor guides at any level at or above the threshold once
        // UnionOpenTime has passed. Other languages start them only at exactly the threshold
        // level.
        bool stratFavorName;
        if (GameConfig.Language == LanguageType.KR)
        {
            stratFavorName = GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.UnionConfig.LevelThreshold &&
                 GameDataMng.UserInfo.CurrentTime > GameDataMng.UserInfo.UnionOpenTime;
        }
        else
        {
            stratFavorName = GameDataMng.UserInfo.Level == GameDataMng.GameInfo.UnionConfig.LevelThreshold;
        }
        if (stratFavorName)
        {
            // isNewGuide holds only the result of the last check that assigned it above. The favor
            // steps run only when that last check returned false.
            if (!isNewGuide)
            {

                if (GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.FavorLevelLimit)
                {
                    isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.Favor_Enter, mFavorBtn);
                    m_isGuideList.Add(isNewGuide);
                }
                isNewGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.Favor_RelativeUnion, JunTuanBtn);
                m_isGuideList.Add(isNewGuide);
            }
        }
    }

    /// <summary>
    /// Builds the card-count box and the combat-power box. Both use col as the colour argument in
    /// their format strings.
    /// </summary>
    private void WuJiangAndZhanLi()
    {
        wuJiangText = CreateOneInfo(new Vector3(-47.4f, 65.99518f, -1f), String.Format(MLString.ZhuYe_WuJiang, col, GameDataMng.UserInfo.cards.Count, GameDataMng.UserInfo.MaxCardNum),
            delegate()
            {
                // Tapping the card-count box opens the card list page with this panel set as its
                // LastPage.
                PagesRoot.CreatePage<AllWuJiangPage>().LastPage = this;
            }, col);
        // Combat power starts as "00000" and is replaced in Update the first time the user info
        // reports a change.
        zhanLiText = CreateOneInfo(new Vector3(47.4f, 65.99518f, -1f), String.Format(MLString.ZhuYe_ZhanLi, col, "00000"),
            delegate()
            {
                PagesRoot.CreatePage<AttrCheckPage>();
            }, col);
    }

    /// <summary>
    /// Creates a frame button at pos and puts a single text on it, tinted with col. Both the frame
    /// and the text call act. Returns the text so it can be updated later.
    /// </summary>
    private SpriteText CreateOneInfo(Vector3 pos, string str, System.Action act, string col)
    {
        ImageButton button = ComUICtrl.CreateImageButton(base.gameObject, pos, BtnPath + "kuang", act, string.Empty);
        return ComUICtrl.CreateButtonText(button.gameObject, new Vector3(0f, 0f, -1f), act, str, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, 0, null, 100f, true, new Color?(ComUICtrl.ColorTransform(col)));
    }
    /// <summary>
    /// A two-text variant: a yellow label anchored left and a white value anchored right. Only the
    /// value text is returned. Thai builds use wider offsets, tighter spacing and a narrower label.
    /// </summary>
    private SpriteText CreateOneInfo(Vector3 pos, string text1, string text2, System.Action act)
    {
        ImageButton button = ComUICtrl.CreateImageButton(base.gameObject, pos, BtnPath + "kuang", act);
        float leftX, rightX, spaceX;
        if (GameConfig.Language == LanguageType.TH)
        {
            leftX = -18.9342f;
            rightX = 17.4769f;
            spaceX = 0.9f;
        }
        else
        {
            leftX = -16.03761f;
            rightX = 16.6f;
            spaceX = 1;
        }
        SpriteText _text1 = ComUICtrl.CreatText(button.gameObject, new Vector3(leftX, 0f, -1f), "Info", text1,
            new Color(1f, 0.8666667f, 0.2549019f), FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        SpriteText _text2 = ComUICtrl.CreatText(button.gameObject, new Vector3(rightX, 0f, -1f), "Info", text2,
            Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        if (GameConfig.Language == LanguageType.TH)
        {
            _text2.characterSpacing = spaceX;
            _text1.characterSpacing = spaceX;
            _text1.transform.localScale = new Vector3(0.83f, 0.9f, 1);
        }
        return _text2;
    }

    /// <summary>
    /// The clock shows server time as HH:mm:ss. Update rewrites it every frame from the same
    /// source.
    /// </summary>
    private void CreateTime()
    {
        GameObject timeObj = ComUICtrl.CreateObj(gameObject, new Vector3(-47.5f, 58f, -1f), "time");
        Goblin.CreateSimple(timeObj.transform, Vector3.zero, "CommonBg/time_bg");
        stTime = ComUICtrl.CreatText(timeObj.gameObject, new Vector3(-6, 0, -1), "Time", MyTime.ConvertUnixTimeToServerTime(GameDataMng.UserInfo.CurrentTime).ToString("HH:mm:ss"),
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
    }


    /// <summary>
    /// Builds the novice button, the optional cross-server icon, the season tile, the four feature
    /// buttons, the icon strips and the lock overlays.
    /// </summary>
    private void CreatButtonInfo()
    {
        //新手按钮
        if (GameDataMng.UserInfo.Level >= 3)
        {
            CreateNoviceBtn();
        }
        // CrossServerSort both creates the cross-server icon and reports whether it did. When it
        // did, the novice button is moved to y = 64 beside it.
        if (CrossServerSort())
        {
            if (noviceGiftBtn != null)
            {
                noviceGiftBtn.transform.localPosition = new Vector3(4.4f, 64, -40);
            }
        }
        //战役按钮块
        GameObject bigBtnObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 3.576569f), "BigBtnObj");
        CreateBigBtn(bigBtnObj);
        //按钮块
        float spacingY = 16.7f;
        float btnsX = 39f;
        float btnsZ = -20f;
        // The buttons are stacked at y = 10 - 16.7 × n, which gives 10, -6.7, -23.4 and -40.1.
        float btnsY = 10f;
        XunLianBtn = ComUICtrl.CreateImageButton(bigBtnObj, new Vector3(btnsX, btnsY, btnsZ),
            BtnPath + "mid_botton_2", MainMenuMeths.Inst.SetBtnMainQiangHua, " ");
        JingJiChangBtn = ComUICtrl.CreateImageButton(bigBtnObj, new Vector3(btnsX,  btnsY-spacingY * 1,  btnsZ),
            BtnPath + "mid_botton_4", MainMenuMeths.Inst.GotoArenaCallback, string.Empty);
        JunTuanBtn = ComUICtrl.CreateImageButton(bigBtnObj, new Vector3(btnsX,  btnsY-spacingY * 2, btnsZ),
            BtnPath + "mid_botton_7", MainMenuMeths.Inst.gotoUnion, string.Empty);


        LianHuaLuBtn = ComUICtrl.CreateImageButton(bigBtnObj, new Vector3(btnsX,  btnsY-spacingY * 3, btnsZ),
            BtnPath + "mid_botton_8", MainMenuMeths.Inst.GotoLianHuaLu, string.Empty);
        //左右箭头
        float arrowCenterY = -60.5f;
        // The arrows and both icon strips are created only at level 3 or above. Below that,
        // middleBtnList stays null and Update skips the strip sync.
        if (GameDataMng.UserInfo.Level >= 3)
        {
            leftArrow = Goblin.CreateSimple(transform, new Vector3(-63.9f, arrowCenterY, -5), "CommonBtnUI/jiantou_small");
            // Rotated 180° so the shared arrow sprite points left. Both arrows bob horizontally
            // through MoveUpDown, which MidSnapDelegate starts and stops.
            leftArrow.transform.Rotate(0f, 0f, 180f);
            leftArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
            rightArrow = Goblin.CreateSimple(transform, new Vector3(63.9f, arrowCenterY, -5), "CommonBtnUI/jiantou_small");
            rightArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
            CreateSmallBtnList();
            CreateSmallBtnBack();
        }

        
        //机械室锁
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.ArenaLevel)
        {
            // Locked buttons are grayed, and a tap shows this message instead of opening the
            // feature. Each of the four locks compares the player level with its own unlock level
            // from the game data.
            string str = string.Format(MLString.MainMenu_JingJiChangWeiJieSuo, GameDataMng.GameInfo.ArenaLevel);
            CreateLock(JingJiChangBtn, str, true);
        }

        //训练锁
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenXunLianLevel)
        {
            CreateLock(XunLianBtn, string.Format( MLString.QIANGHUA_WEIJIESUO,GameDataMng.GameInfo.OpenXunLianLevel), true);
        }
        //军团锁
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.UnionConfig.LevelThreshold)
        {
            CreateLock(JunTuanBtn, string.Format(MLString.UnionOpen, GameDataMng.GameInfo.UnionConfig.LevelThreshold), true);
        }
        //炼化锁
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv)
        {
            CreateLock(LianHuaLuBtn, string.Format(MLString.MainMenu_RefineLocked, GameDataMng.GameInfo.RefineUnlockLv), true);
        }
    }

    /// <summary>
    /// Returns false without building anything if the cross-server config is missing or activity
    /// 501 is not open. Otherwise it builds the scaled icon and its label.
    /// </summary>
    private bool CrossServerSort()
    {
        if (GameDataMng.GameInfo.OverServerGameInfoConfig == null)
        {
            return false;
        }
        if (!UserInfoUtils.IsActivityOpen(501))
        {
            return false;
        }
        GameObject o = ComUICtrl.CreateObj(gameObject, new Vector3(-18.6371f, 64, -40), "OverServerObj");
        var button = ComUICtrl.CreateImageButton(o, new Vector3(0, 0, -1), "HuoDong/OverServer/icon",
            delegate()
            {
                // Data is requested from the server first, and the page is created only in the
                // reply callback.
                WebRequestHelper.OverServerGetCurInfo(delegate(JsonData msg)
                {
                    PagesRoot.CreatePage<OverServerPage>();
                });
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 25);
        button.transform.localScale = new Vector3(0.55f, 0.55f, 1f);
        SpriteText text = ComUICtrl.CreatText(o, new Vector3(0, -6.2897f, -2), "OverServer", MLString.OverServer,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 25f);
        if (GameConfig.Language == LanguageType.EN)
        {
            text.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        }
        return true;
    }

    /// <summary>
    /// Creates the novice gift button when needed, rebinds its click handler, or destroys it once
    /// no packs remain.
    /// </summary>
    private void CreateNoviceBtn()
    {
        if (GameDataMng.UserInfo.NoviceCurrentPacks > 0)           //次数为0的时候 传入该函数 销毁按钮
        {
            // The null check stops a second button on repeated calls. No button is created while a
            // tutorial is running.
            if (noviceGiftBtn == null && !GuidePage.isGuiding)
            {
                noviceGiftBtn = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(4.4f, 64.00284f, -40), "MainPageInfo/jiangli", null,
                    string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 25);
                if (GameDataMng.UserInfo.Level == 3 && !guideNovece)      //第一次创建的时候播放动画
                {
                    // Slides in from y = 150 over 2 seconds, only at exactly level 3 while
                    // guideNovece is false.
                    iTween.MoveFrom(noviceGiftBtn.gameObject, iTween.Hash("position", new Vector3(0, 150, -40), "time", 2));
                }
                // Width for the cooldown text: 100 by default, 22 for Vietnamese.
                float rateX = 100;
                if (GameConfig.Language == LanguageType.VN)
                {
                    rateX = 22;
                }
                noviceGiftTimer = ComUICtrl.CreatText(noviceGiftBtn.gameObject, new Vector3(0, -6.2897f, -2), "CoolDown", string.Empty, Color.white, FontSize.SML, 
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, rateX);
                if (GameConfig.Language == LanguageType.TH)
                {
                    noviceGiftTimer.SetLineSpacing(0.6f);
                }
                if (GameConfig.Language == LanguageType.EN)
                {
                    noviceGiftTimer.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                }
            }

            if (noviceGiftBtn != null)
            {
                // The handler is reassigned on every call, including for a button that already
                // existed.
                noviceGiftBtn.ButtonCallBack = delegate
                {
                    // While the cooldown is still running, a tap shows a 2.5-second tip and sends
                    // no request.
                    if (GameDataMng.UserInfo.NoviceLessTimes > 0)
                    {
                        Tip t = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                        t.SetData(MLString.LENG_QUE_WEI_DAO, 2.5f);
                    }
                    else
                    {
                        WebRequestHelper.NoviceAwardDid(
                            delegate(JsonData msg)
                            {
                                bagReward gift = GameDataMng.JsonToObject<bagReward>(msg["Reward"]);
                                // The reward from the server reply is shown in a chest panel
                                // placed in front of this panel.
                                BaoXiang got = MyPanelBase.CreatePanel<BaoXiang>(base.transform, new Vector3(0f, 0f, -40));
                                got.SetData(gift, delegate()
                                {
                                    // Runs again after the chest panel closes, so the button is
                                    // either rebound or destroyed once the pack count reaches 0.
                                    CreateNoviceBtn();
                                });
                            }
                        );
                    }
                };
            }
        }
        else
            if (noviceGiftBtn)
            {
                // The button is destroyed, but the reference is not cleared here.
                UnityEngine.Object.Destroy(noviceGiftBtn.gameObject);
            }
    }


    /// <summary>
    /// Builds the scrolling strip of small icons. It first adjusts the parallel lists, then creates
    /// one item per name that passes its visibility rule.
    /// </summary>
    private void CreateSmallBtnList()
    {
        float upY = -49.416f;
        float downY = -67.416f;
        // Centre y is (-49.416 + -67.416) / 2 = -58.416, and the height is upY - downY = 18.
        middleBtnList = ComUICtrl.CreateScrollList(
           gameObject,
            new Vector3(0, (upY + downY) / 2, -1),
            "MiddleBtnList",
            new Vector2(120, upY - downY),
            false,
            UIScrollList.ORIENTATION.HORIZONTAL,
            3);
        middleBtnList.snapEasing = EZAnimation.EASING_TYPE.BounceEaseOut;
        // When IsNotFirstRecharged returns true, the recharge entry moves to the front and is
        // renamed "chongzhi_0", which changes its sprite. Its action moves with it, keeping the
        // indexes aligned.
        if (UserInfoUtils.IsNotFirstRecharged())
        {
            int index = iconPaths.IndexOf("chongzhi");
            if (index != -1)
            {
                iconPaths.Remove(iconPaths[index]);
                Action temp = iconCallback[index];
                iconCallback.Remove(temp);
                iconPaths.Insert(0, "chongzhi_0");
                iconCallback.Insert(0, temp);
            }
        }
        if (GameDataMng.UserInfo.Level < 200)
        {
            // Below level 200, the "wuhun" name and its action are both removed so the two lists
            // stay aligned.
            int index = iconPaths.IndexOf("wuhun");
            MyDebug.LogError("idx:"+index);
            if (index != -1)
            {
                iconPaths.Remove(iconPaths[index]);
                Action temp = iconCallback[index];
                iconCallback.Remove(temp);
            }
        }
        // Skipped names are passed over with continue, so the strip can hold fewer items than
        // iconPaths has entries. The name and action are still read with the same index i.
        for (int i = 0; i < iconPaths.Count; i++)
        {
            if (iconPaths[i] == "share")
            {
                // Share appears only when a social network is set, the third party is Fenvevia,
                // ShareNum is not negative and the language is not Korean.
                if (GameConfig.SocialNetwork == SocialNetworkType.None
                    || GameConfig.ThirdParty != ThirdPartyType.Fenvevia
                    || GameDataMng.UserInfo.ShareNum < 0
                    || GameConfig.Language == LanguageType.KR)
                {

                    continue;
                }
            }
            else if (iconPaths[i] == "juntuan")
            {
                bool isOpen = GameDataMng.UserInfo.Level < GameDataMng.GameInfo.UnionConfig.LevelThreshold;
                if (GameConfig.Language == LanguageType.KR)
                {
                    isOpen = isOpen || GameDataMng.UserInfo.CurrentTime < GameDataMng.UserInfo.UnionOpenTime;
                }
                if (isOpen)
                {
                    continue;
                }
            }
            else if (iconPaths[i] == "jiangli")
            {
                // The reward icon is hidden below level 6, which is also the earliest level of the
                // reward tutorial in NewGuide.
                if (GameDataMng.UserInfo.Level < 6)
                {
                    continue;
                }
            }
            else if (iconPaths[i] == "haogan")
            {
                if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.FavorLevelLimit)
                {
                    continue;
                }
            }
            
            // Each container is created without a parent and then placed in the strip by AddItem
            // below.
            UIListItemContainer listitem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            ImageButton im = ComUICtrl.CreateImageButton(listitem.gameObject, Vector3.zero, BtnPath + "ico_" + iconPaths[i], iconCallback[i]);
            // Badge count. It stays 0 for icons that have no rule, and no badge is drawn for 0.
            int num = 0;
            if (iconPaths[i] == "juntuan")
            {
                junTuanBtn = im;
            }
            else if (iconPaths[i] == "haogan")
            {
                mFavorBtn = im;
            }
            else if (iconPaths[i] == "jiangli")
            {
                num = LingJiangPage.getRewardItemNum();
                jiangLiBtn = im;
            }
            else if (iconPaths[i] == "youjian")
            {
                // The mail badge is the sum of gift, player, system and battle message counts.
                num = GameDataMng.UserInfo.MsgGift + GameDataMng.UserInfo.MsgPlayer + GameDataMng.UserInfo.MsgSystem + GameDataMng.UserInfo.MsgBattle;
            }
            else if (iconPaths[i] == "haoyou")
            {
                //好友邀请
                num = GameDataMng.UserInfo.MsgInvite;
                // While invites are pending, the friend icon first opens the waiting-invites page.
                // Going back from that page opens the normal friend page.
                if (num > 0)
                {
                    im.ButtonCallBack = delegate()
                    {
                        PagesRoot.CreatePageAtRoot<DengDaiHaoYouPage>().SetBackAction(() =>
                        {
                            MainMenuMeths.Inst.SetBtnHaoYouPage();
                        });
                    };
                }
            }
            else if (iconPaths[i] == "junshi")
            {
                junShiZhuYanBtn = im;
                if (GameDataMng.UserInfo.Level >= 3)
                {
                    num = JunShiZhuYanPage.GetToDoNum();
                }
            }
            else if (iconPaths[i] == "wuhun")
            {
                wuHunBtn = im;
            }
            else if (iconPaths[i] == "tujian")
            {
                num = GameDataMng.UserInfo.Combination;
            }
            else if (iconPaths[i] == "kapai")
            {
                // Counts cards whose shards meet the card's CShred, plus equipment whose scraps
                // meet the requirement for its grade. For example, 30 shards against a CShred of
                // 30 counts 1.
                int count = 0;
                foreach (var v in GameDataMng.UserInfo.userCardShred)
                {
                    CardOrgAttr one;
                    if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(v.Key, out one) && one != null)
                    {
                        if (v.Value >= one.CShred)
                            count++;
                    }
                }
                foreach (var v in GameDataMng.UserInfo.EquipScrap)
                {
                    int count2;
                    EquipOrgAttr one;
                    // Equipment with grade 0, or with no scrap requirement for its grade, is not
                    // counted.
                    if (GameDataMng.GameInfo.Equip.TryGetValue(v.Key, out one) && one.Grade > 0 && GameDataMng.GameInfo.EquipScrapNum.TryGetValue(one.Grade, out count2) && v.Value >= count2)
                    {
                        count++;
                    }
                }
                num = count;
            }
            // Draws a pink number inside a ring at the item's top-right corner.
            if (num > 0)
            {
                Goblin quan = Goblin.CreateSimple(listitem.transform, new Vector3(7, 5.5f, -2), "MainPageInfo/quan_0");
                NumberSprite pnum = ComUICtrl.CreateNumSprite(quan.gameObject, new Vector3(0, 0, -1), "ImageNum/PinkNum", 19, NumberSprite.Align.Center);
                pnum.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
                pnum.SetNumber(num.ToString());
                pnum.SetShader("myShader/White");
            }
            middleBtnList.AddItem(listitem);
        }
        // The snap callback drives the arrows. ScrollToItem with time 0 jumps to the first item
        // before snapping is enabled.
        middleBtnList.AddItemSnappedDelegate(new UIScrollList.ItemSnappedDelegate(MidSnapDelegate));
        middleBtnList.ScrollToItem(0, 0f);
        middleBtnList.snap = true;
    }

    /// <summary>
    /// Stops the left arrow when the snapped item's index is 2 or less, and stops the right arrow
    /// when the index is within the last three. Otherwise each arrow starts bobbing.
    /// </summary>
    private void MidSnapDelegate(IUIListObject item)
    {
        MoveUpDown left = leftArrow.GetComponent<MoveUpDown>();
        MoveUpDown right = rightArrow.GetComponent<MoveUpDown>();
        if (item.Index <= 2)
        {
            left.isStop = true;
        }
        else
        {
            left.BeStart = true;
        }
        if (item.Index >= middleBtnList.Count - 3)
        {
            right.isStop = true;
        }
        else
        {
            if(right!=null)
            {
                right.BeStart = true;
            }  
        }
        // When both arrows are moving, the right arrow mirrors the left arrow's X and reverses its
        // speed, so the two bob outward together.
        if (left.isStop == false && right.isStop == false)
        {
            right.transform.localPosition = new Vector3(-left.transform.localPosition.x, left.transform.localPosition.y, left.transform.localPosition.z);
            right.speed = -left.speed;
        }
    }

    //创建按钮背景列表
    private void CreateSmallBtnBack()
    {
        // Background strip behind the icons. Its centre y is -60.5205 and its height is 13.125.
        float upY = -53.958f;
        float downY = -67.083f;
        btnBackList = ComUICtrl.CreateScrollList(
            gameObject,
             new Vector3(0, (upY + downY) / 2, 0),
             "BtnBackList",
             new Vector2(140, upY - downY),
             false,
             UIScrollList.ORIENTATION.HORIZONTAL,
             3.85f);
        // A black bar stretched to 640 × 25 behind the background items.
        Goblin bgfang = Goblin.CreateSimple(btnBackList.transform, new Vector3(0, 0, 2), "comm/bg_Fang2",new Rect(1,0,1,5));
        bgfang.transform.localScale = new Vector3(640, 25, 1);
        bgfang.SetCellColor(new Color(0, 0, 0, 1f));
        // Creates iconPaths.Count + 1 background items. This counts every name, including icons
        // skipped by the filters in CreateSmallBtnList.
        for (int i = 0; i < iconPaths.Count + 1; i++)
        {
            UIListItemContainer listitem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            Goblin.CreateSimple(listitem.transform, Vector3.zero, BtnPath + "tuodong_bg");
            btnBackList.AddItem(listitem);
        }
        btnBackList.ScrollListTo(0);
        // Touch is disabled, so this strip moves only through CulBackListScro.
        btnBackList.touchScroll = false;
    }

    /// <summary>
    /// Copies the icon strip's scroll position to the background strip. Update calls this only
    /// while the icon strip is moving.
    /// </summary>
    private void CulBackListScro()
    {
        float scro = middleBtnList.ScrollPosition;
        btnBackList.ScrollListTo(scro);
    }

    /// <summary>
    /// Static check that reads only the user's Guide map for key 303, not level or season time.
    /// </summary>
    public static bool IsTiaoZhanOpen()
    {
        return GameDataMng.UserInfo.Guide.ContainsKey(303);
    }

    /// <summary>
    /// Grays the button and replaces its click handler with a popup showing str. It also adds a
    /// lock icon, scaled to about 0.56 when needZoom is true.
    /// </summary>
    public static void CreateLock(ImageButton btn, string str,bool needZoom=false)
    {
        btn.SetGray();
        btn.ButtonCallBack = () =>
            {
                ComUICtrl.CreatePopTip(str);
            };
        Goblin lockObj = Goblin.CreateSimple(btn.transform, new Vector3(0f, -0.6418152f, -1), "CommonBtnUI/lock_icon");
        if(needZoom)
            lockObj.transform.localScale = new Vector3(0.5595074f, 0.5595074f, 1f);
    }
    /// <summary>
    /// 小按钮红点
    /// </summary>
    private void CreateNote(ImageButton btn)
    {
        // Adds a note sprite 9 units below the button, and moves any button text to 1 unit below
        // the note.
        Goblin note = Goblin.Create(btn.transform, "NoteBianXian", new Vector3(0, -9, 1), gbd_comm.BtnNote);
        if (btn.spriteText != null)
        {
            btn.spriteText.transform.localPosition = note.transform.localPosition + new Vector3(0, -1, 0);
        }
    }
    /// <summary>
    /// 中间按钮X坐标
    /// </summary>
    private float GetTLBtnX()
    {
        // Adds 20.5 to x_Start and returns the new value. Each call advances it, so two calls from
        // the start give -56 and then -35.5.
        return x_Start += 20.5f;
    }


    /// <summary>
    /// Switches the gift text between two states. While the cooldown runs, it removes any fade and
    /// restores full alpha. Once the cooldown ends, it adds a blinking fade once and shows the
    /// claim text.
    /// </summary>
    private void UpdateNoviceTime()
    {
        if (noviceGiftTimer != null)
        {
            FadeInAndOut fdOut = noviceGiftTimer.GetComponent<FadeInAndOut>();
            if (GameDataMng.UserInfo.NoviceLessTimes > 0)
            {
                if (fdOut != null)
                {
                    GameObject.Destroy(fdOut);
                    MeshRenderer mr = noviceGiftTimer.GetComponent<MeshRenderer>();
                    if (mr != null)
                    {
                        Material matel = mr.material;
                        if (matel != null)
                        {
                            Color c = matel.color;
                            c.a = 1;
                            matel.color = c;
                        }
                    }
                }
                noviceGiftTimer.Text = MLString.COMMON_YELLOW + ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.NoviceLessTimes);
            }
            else
            {
                // Checking for an existing fade component means the fade and the claim text are
                // applied only once per switch.
                if (fdOut == null)
                {
                    noviceGiftTimer.gameObject.AddComponent<FadeInAndOut>().speed = 3;
                    
                    noviceGiftTimer.Text = MLString.DIAN_JI_LING_JIANG;
                }
            }
        }
    }

    /// <summary>
    /// Per-frame refresh: gift cooldown, season tile, clock, strip sync, then combat power.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        //更新新手礼包计时器
        UpdateNoviceTime();
        UpdateZhanYiPanel();
        stTime.Text = MyTime.ConvertUnixTimeToServerTime(GameDataMng.UserInfo.CurrentTime).ToString("HH:mm:ss");
        if (middleBtnList != null)
        {
            // The background strip is synced only while the icon strip is scrolling,
            // auto-scrolling or has moved.
            if (middleBtnList.IsScrolling || middleBtnList.AutoScrolling || middleBtnList.ListMoved)
            {
                CulBackListScro();
            }
        }
        if (GameDataMng.UserInfo == null) { return; }
        //更新详细属性
        if (GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
        {
            // CheckValueChanged uses userinfo_change as its ref counter, so this text is rebuilt
            // only after a change.
            zhanLiText.Text = String.Format(MLString.ZhuYe_ZhanLi, col, ComUICtrl.ModifyZhanLi(cMainPlayerInfo.Inst.zhanLi));
        }
    }
    /// <summary>
    /// The null check covers the first enable, which Unity runs before Start has created the text.
    /// Later enables refresh the card count.
    /// </summary>
    void OnEnable()
    {
        if (wuJiangText != null)
        {
            wuJiangText.Text = string.Format(MLString.ZhuYe_WuJiang, col, GameDataMng.UserInfo.cards.Count, GameDataMng.UserInfo.MaxCardNum);
        }
    }

    /// <summary>
    /// 集合在一起的触发卡牌
    /// </summary>
    public static List<OneCardInfo> _SelectCard1
    {
        // Builds a card list. Card types found in CardCanRepeat are merged into stacks of at most
        // five, and all other cards are added as they are. If CardCanRepeat is null, the result is
        // empty.
        get
        {
            List<OneCardInfo> ss = new List<OneCardInfo>();

            Dictionary<int, int> chofu = new Dictionary<int, int>();
            foreach (KeyValuePair<int, OneCardInfo> kvp in GameDataMng.UserInfo.cards)
            {
                if (GameDataMng.GameInfo.CardCanRepeat != null)
                {
                    if (GameDataMng.GameInfo.CardCanRepeat.ContainsKey(kvp.Value.OrgCardID))
                    {
                        if (chofu.ContainsKey(kvp.Value.OrgCardID))
                        {
                            chofu[kvp.Value.OrgCardID]++;
                        }
                        else
                        {
                            chofu.Add(kvp.Value.OrgCardID, 1);
                        }
                    }
                    else
                    {
                        ss.Add(kvp.Value);
                    }
                }
            }
            foreach (KeyValuePair<int, int> kvp in chofu)
            {
                // Example: 10 copies give two stacks of 5. 12 copies run the loop 12/5 + 1 = 3
                // times, giving stacks of 5, 5 and 2.
                if (kvp.Value % 5 == 0)
                {
                    for (int i = 0; i < (kvp.Value / 5); i++)
                    {
                        // Each stack is a fresh card info from the original card ID, with its
                        // repeat count set.
                        OneCardInfo tt = GameInfoHelp.GetOneCardInfo(kvp.Key);
                        tt.setrepeat(5);
                        ss.Add(tt);
                    }
                }
                else
                {
                    for (int i = 0; i < (kvp.Value / 5 + 1); i++)
                    {
                        OneCardInfo tt = GameInfoHelp.GetOneCardInfo(kvp.Key);
                        if (i == (kvp.Value / 5))
                        {
                            tt.setrepeat(kvp.Value % 5);
                        }
                        else
                        {
                            tt.setrepeat(5);
                        }
                        ss.Add(tt);
                    }

                }
            }
            return ss;
        }
    }

    /// <summary>
    /// 主菜单按钮入场动画
    /// </summary>
    private void showMainMenuButtonEffect()
    {
        // The slide-in is skipped while a tutorial runs or if any check in NewGuide returned true,
        // so the targeted buttons stay in place.
        if (GuidePage.isGuiding)
        {
            return;
        }
        for (int i = 0; i < m_isGuideList.Count; i++)
        {
            if (m_isGuideList[i] == true)
            {
                return;
            }
        }
        float _targrx = 100;
        float _time = 0.3f;
        float _delay = 0.1f;

        // Each button slides from x = 100 over 0.3 seconds. Delays are 0.1, 0.2, 0.3 and 0.4
        // seconds, top to bottom.
        iTween.MoveFrom(XunLianBtn.gameObject, iTween.Hash("x",_targrx,"time",_time,"delay",_delay));
        _delay += 0.1f;
        iTween.MoveFrom(JingJiChangBtn.gameObject, iTween.Hash("x", _targrx, "time", _time, "delay", _delay));
        _delay += 0.1f;
        iTween.MoveFrom(JunTuanBtn.gameObject, iTween.Hash("x", _targrx, "time", _time, "delay", _delay));
        _delay += 0.1f;
        iTween.MoveFrom(LianHuaLuBtn.gameObject, iTween.Hash("x", _targrx, "time", _time, "delay", _delay));
    }

    private void checkGuide()
    {

    }
    #region 变量
    /// <summary>
    /// Running X used by GetTLBtnX. It starts at -76.5 from the constructor.
    /// </summary>
    private float x_Start;

    /// <summary>
    /// Change counter passed by ref to UserInfo.CheckValueChanged in Update.
    /// </summary>
    int userinfo_change;
    #endregion

    #region UI
    /// <summary>
    /// Server clock text, created in CreateTime and rewritten every frame.
    /// </summary>
    private SpriteText stTime;

    private SpriteText zhanLiText;
    private SpriteText wuJiangText;
    /// <summary>
    /// Sprite path prefix for the frames, feature buttons, icons and strip backgrounds.
    /// </summary>
    string BtnPath = "MainPageInfo/";

    #region 中间
    //战役
    private GameObject zhanYiEffect;
    private ImageButton shouchongfanbeiBtn;
    #endregion

    #region 左边 集体活动
    //行动 训练
    private ImageButton XunLianBtn;
    //机械室训练
    private ImageButton JingJiChangBtn;
    //军团
    private ImageButton JunTuanBtn;
    //炼化
    private ImageButton LianHuaLuBtn;
    #endregion

    #region 右边 个人成长
    //集市
    private ImageButton BazaarBtn;
    //好友
    private ImageButton HaoYouBtn;
    //领取奖励
    private ImageButton jiangLiBtn;
    #endregion

    /// <summary>
    /// Icon strip. It is null below level 3, which Update checks before syncing.
    /// </summary>
    private UIScrollList middleBtnList;
    private UIScrollList TaoFaBtnList;
    /// <summary>
    /// Background strip, scrolled only from the icon strip's position.
    /// </summary>
    private UIScrollList btnBackList;
    private Goblin leftArrow;//主界面左右按钮
    private Goblin rightArrow;
    private SpriteText noviceGiftTimer;
    //局部左
    private Goblin leftTaoFaArrow;
    //局部右
    private Goblin rightTaoFaArrow;

    /// <summary>
    /// Novice gift button. It stays null until CreateNoviceBtn creates it at level 3 or above with
    /// packs remaining.
    /// </summary>
    ImageButton noviceGiftBtn;
    private ImageButton junShiZhuYanBtn;
    //我的武魂
    private ImageButton wuHunBtn;
    //军团
    private ImageButton junTuanBtn;
    //机械师
    private ImageButton jinJiChangBtn;
    //战力
    private ImageButton zhanLiBtn;
    //好感度
    private ImageButton mFavorBtn;
    private Goblin bigBossBg;
    #endregion
    #region 变量
    /// <summary>
    /// Static, so its value is shared by every instance. The level-3 intro slide of the gift button
    /// plays only while it is false.
    /// </summary>
    public static bool guideNovece = false;
    /// <summary>
    /// Colour string built from RGB 255, 221, 65, passed as a format argument to the card-count and
    /// combat-power texts.
    /// </summary>
    string col = ComUICtrl.ColorTransform(255, 221, 65);
    #endregion



    /// <summary>
    /// Icon names for the strip, kept index-aligned with iconCallback.
    /// </summary>
    private List<string> iconPaths;

    /// <summary>
    /// Click actions for the strip. Reordered and removed together with iconPaths.
    /// </summary>
    private List<System.Action> iconCallback;
}
