/*
 * Each view (rivals, history, top) replaces the previous one through NewContent, which destroys
 * the old content object and clears cdText. Update counts the cool-down only while cdText is set.
 * When BattleTimer reaches zero, Update reloads the rivals. A fight reply opens BattlePage and
 * hands it LoadRivals as its callback.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The arena screen, opened alone from the main menu; its back button returns to the main page.
/// It lists the rivals (ArenaList of the arena reply), attacks one, shows the history (History of
/// getArenaHistory) and the top list (ArenaTop of arenaTop), and while UserInfo.BattleTimer runs
/// it shows the cool-down with the item that skips it.
/// </summary>
public class ArenaPage : PageBase
{
    /// <summary>
    /// The root object of the view now shown, destroyed when another view replaces it.
    /// </summary>
    GameObject content;
    /// <summary>
    /// Set only when a rivals view is built during a cool-down; while null, Update does nothing.
    /// </summary>
    SpriteText cdText;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZhanLi_JingJi, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-40, 72, -5), LoadRivals, MLString.PVP_DuiShou);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, 72, -5), () => WebRequestHelper.BattleHistory(ShowHistory), MLString.TiaoZhanJiLu);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(40, 72, -5), () => WebRequestHelper.ChallengeBossRank(ShowTop), MLString.ArenaRank);
        LoadRivals();
    }

    protected override void Update()
    {
        base.Update();
        if (cdText == null)
        {
            return;
        }
        // At zero or below the countdown ends, and the rivals reload without the cool-down row.
        int seconds = (int)GameDataMng.UserInfo.BattleTimer;
        if (seconds <= 0)
        {
            // Cleared before reloading so that later frames do not send the request again while it
            // is pending.
            cdText = null;
            LoadRivals();
            return;
        }
        cdText.Text = MLString.ArenaCD + " " + seconds;
    }

    GameObject NewContent()
    {
        if (content != null)
        {
            Destroy(content);
        }
        // The countdown text lived under the destroyed content, so it is dropped too.
        cdText = null;
        content = ComUICtrl.CreateObj(gameObject, Vector3.zero, "ArenaContent");
        return content;
    }

    void LoadRivals()
    {
        WebRequestHelper.ArenaPage(ShowRivals);
    }

    void ShowRivals(JsonData msg)
    {
        GameObject root = NewContent();
        // Rows start at y 50 and step down 16 each, so the third rival sits at 18.
        float y = 50f;
        foreach (PVPUserInfo rival in Rows<PVPUserInfo>(msg, "ArenaList").Values)
        {
            // Copied per row so each button's closure attacks its own rival.
            int id = rival.ID;
            ComUICtrl.CreatText(root, new Vector3(-50, y, -5), "Rival", rival.NickName + " " + MLString.DENG_JI + " " + rival.Level);
            ComUICtrl.CreateTexButton(root, new Vector3(50, y, -5), () =>
            {
                // Checked again at press time, because the cool-down may have started after the
                // list was built.
                if ((int)GameDataMng.UserInfo.BattleTimer > 0)
                {
                    ComUICtrl.CreatePopTip(MLString.ArenaCD);
                    return;
                }
                WebRequestHelper.FightPerson(id, Fight);
            }, MLString.PVP_GongJi);
            y -= 16f;
        }
        if ((int)GameDataMng.UserInfo.BattleTimer > 0)
        {
            cdText = ComUICtrl.CreatText(root, new Vector3(-30, -80, -5), "CD", MLString.ArenaCD + " " + (int)GameDataMng.UserInfo.BattleTimer);
            // Whatever the item request answers, the rivals are reloaded.
            ComUICtrl.CreateTexButton(root, new Vector3(40, -80, -5), () => WebRequestHelper.DaoJuCollingShiYong(reply => LoadRivals()), MLString.JingJiChang_TiaoGuo);
        }
    }

    void Fight(JsonData msg)
    {
        // The fight data is read from the reply's "Fighting" member.
        BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);
        CreatePage<BattlePage>(true).init(battleInfo, LoadRivals, FightFromType.Arena);
    }

    void ShowHistory(JsonData msg)
    {
        GameObject root = NewContent();
        Dictionary<int, MsgBattle> history = Rows<MsgBattle>(msg, "History");
        // With no entries only the empty-history text shows; the loop below adds nothing.
        if (history.Count == 0)
        {
            ComUICtrl.CreatText(root, new Vector3(0, 30, -5), "Empty", MLString.ArenaHistoryEmpty);
        }
        float y = 50f;
        foreach (MsgBattle battle in history.Values)
        {
            ComUICtrl.CreatText(root, new Vector3(0, y, -5), "History", battle.Name + " " + battle.Content);
            y -= 12f;
        }
    }

    void ShowTop(JsonData msg)
    {
        GameObject root = NewContent();
        float y = 50f;
        foreach (KeyValuePair<int, PVPUserInfo> top in Rows<PVPUserInfo>(msg, "ArenaTop"))
        {
            // A row shows its dictionary key, then the name and the level.
            ComUICtrl.CreatText(root, new Vector3(0, y, -5), "Top", top.Key + " " + top.Value.NickName + " " + MLString.DENG_JI + " " + top.Value.Level);
            y -= 12f;
        }
    }

    static Dictionary<int, T> Rows<T>(JsonData msg, string key) where T : new()
    {
        // A reply without the member gives an empty dictionary, so the view shows no rows.
        return msg.ContainsKey(key) ? GameDataMng.JsonToObject<Dictionary<int, T>>(msg[key]) : new Dictionary<int, T>();
    }
}
