using LitJson;
using UnityEngine;

/// <summary>
/// The challenge (boss season) screen, opened alone from the main menu; its back button returns to the main page.
/// Home shows the season's boss and the player's standing, with the attacks, the summon and the reward panels.
/// </summary>
public class TiaoZhanPage : PageBase
{
    GameObject home;
    ZhanGongAwardPanel zhanGongPanel;
    TiaoZhanTishiPage tishiPage;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZhanLi_HuoDong, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        CreateHome();
    }

    /// <summary>
    /// Rebuilds the home view from the season config and the player's data, which the replies have updated.
    /// </summary>
    void CreateHome()
    {
        if (home != null)
        {
            Destroy(home);
        }
        home = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -10), "Home", false);
        OneBossSeason season = GameDataMng.GameInfo.BossSeasonData;
        UserInfo user = GameDataMng.UserInfo;
        OneCardInfo bossCard = GameInfoHelp.GetOneCardInfo(season.CardID);
        ComUICtrl.CreateImageButton(home, new Vector3(0, 50, -1), "Card/Head/" + bossCard.Image);
        ComUICtrl.CreatText(home, new Vector3(0, 35, -1), "SeasonName", season.Name ?? string.Empty, Color.white);
        ComUICtrl.CreatText(home, new Vector3(0, 28, -1), "BossName", bossCard.Name, Color.white);
        ComUICtrl.CreatText(home, new Vector3(-30, 20, -1), "Intergral", MLString.JI_FEN + " " + user.BossIntergral, Color.white, FontSize.SML);
        ComUICtrl.CreatText(home, new Vector3(30, 20, -1), "Rank",
            string.Format(MLString.RankFormat, user.BossRank == 0 ? MLString.NOTHING : user.BossRank.ToString()), Color.white, FontSize.SML);
        if (user.Activity != null && user.Activity.Config != null)
        {
            if (user.Activity.Config.ZhanyiBossTime != null)
            {
                ComUICtrl.CreatText(home, new Vector3(0, 13, -1), "JingYingBoss",
                    string.Format(MLString.JingYingBoss_Come, ChangeTimeForm.SetTimeInfo_C(user.Activity.Config.ZhanyiBossTime.CountTime)), Color.yellow, FontSize.SML);
            }
            if (season.BossSeasonType == (int)SeasonType.Pvp && user.Activity.Config.ZhanyiPVPTime.Count > 0)
            {
                ComUICtrl.CreatText(home, new Vector3(0, 7, -1), "ZhanyiPVP", MLString.PVP_ActivityComing, Color.yellow, FontSize.SML);
            }
        }
        BossInfo boss = user.bossData;
        if (boss != null)
        {
            ComUICtrl.CreatText(home, new Vector3(0, 0, -1), "BossHp", MLString.DENG_JI + boss.level + " " + boss.name + " " + boss.hpLeft + "/" + boss.hpFull, Color.white, FontSize.SML);
            ComUICtrl.CreateTexButton(home, new Vector3(0, -10, -1), Summon, MLString.BossChallenge);
            if (boss.friendHelp != null)
            {
                int i = 0;
                foreach (int friendID in boss.friendHelp.Keys)
                {
                    int id = friendID;
                    ComUICtrl.CreateTexButton(home, new Vector3(-40 + 40 * (i % 3), -50 - 12 * (i / 3), -1), () => Attack(() => WebRequestHelper.LeiguFriendChoose(id.ToString(), OnFight)), MLString.HAO_YOU + " " + id);
                    i++;
                }
            }
        }
        if (season.BossSeasonType == (int)SeasonType.Pvp)
        {
            ComUICtrl.CreateTexButton(home, new Vector3(-40, -25, -1), () => Attack(() => WebRequestHelper.PvPKill(OnFight)), MLString.PVP_GongJi);
        }
        else
        {
            ComUICtrl.CreateTexButton(home, new Vector3(-40, -25, -1), () => Attack(() => WebRequestHelper.killBoss(OnFight)), MLString.GONG_JI);
        }
        ComUICtrl.CreateTexButton(home, new Vector3(0, -25, -1), () => Attack(() => WebRequestHelper.LianJiBoss(GameDataMng.UserInfo.AttackNum, OnFight)), MLString.PVP_LianJi);
        ComUICtrl.CreateTexButton(home, new Vector3(40, -25, -1), () => WebRequestHelper.CheJun(msg => CreateHome()), MLString.CHE);
        ComUICtrl.CreateImageButton(home, new Vector3(-40, -75, -1), "TiaoZhan/libao", () =>
        {
            CreatePanel<JiFenAwardPanel>(transform, new Vector3(0, 0, -100)).Init(GameInfoHelp.GetCurIntergralLevel().Intergral, CreateHome);
        });
        ComUICtrl.CreateImageButton(home, new Vector3(40, -75, -1), "TiaoZhan/zi_zhangongjiangli", () =>
        {
            zhanGongPanel = CreatePage<ZhanGongAwardPanel>(true);
            zhanGongPanel.Init(SwitchPanel);
        });
    }

    /// <summary>
    /// Goes back to the given panel of this page, closing the reward list over it.
    /// </summary>
    public MyPanelBase SwitchPanel(TiaoZhanPanel panel)
    {
        if (zhanGongPanel != null)
        {
            Destroy(zhanGongPanel.gameObject);
        }
        CreateHome();
        return this;
    }

    /// <summary>
    /// An attack takes one of the player's attacks; with none left the game says so and sends nothing.
    /// </summary>
    void Attack(System.Action request)
    {
        if (GameDataMng.UserInfo.AttackNum < 1)
        {
            ComUICtrl.CreatePopTip(MLString.BossChallengeTimesOver);
            return;
        }
        request();
    }

    /// <summary>
    /// The fight plays, then its result; a fight that brings score opens the score rewards it reached.
    /// </summary>
    void OnFight(JsonData msg)
    {
        BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg);
        CreatePage<BattlePage>(true).init(battleInfo, () =>
        {
            CreateHome();
            if (battleInfo.IntergralReward > 0)
            {
                CreatePanel<JiFenAwardPanel>(transform, new Vector3(0, 0, -100)).Init(battleInfo, CreateHome);
            }
        }, FightFromType.TiaoZhanBoss, true);
    }

    /// <summary>
    /// Summons the boss with its treasure; the boss is announced before the challenge.
    /// </summary>
    void Summon()
    {
        WebRequestHelper.ZhaohuanTiaozhanRequest(GameDataMng.UserInfo.bossData.treasureId, msg =>
        {
            CreateHome();
            tishiPage = CreatePage<TiaoZhanTishiPage>(false);
            tishiPage.init(GameDataMng.UserInfo.bossData, CreateHome);
            Invoke("CloseTishi", 2f);
        });
    }

    void CloseTishi()
    {
        if (tishiPage != null)
        {
            Destroy(tishiPage.gameObject);
        }
    }
}
