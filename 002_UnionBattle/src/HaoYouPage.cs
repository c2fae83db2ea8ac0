/*
 * Builds each tab's widgets under one content object that is replaced on every redraw, so only one
 * tab is on screen at a time. Tabs 0 and 2 share one server call, which fills both the friends and
 * news dictionaries; tab 1 asks for the invite list and redraws from its reply. Every change
 * (toasting, deleting, gifting, choosing a buff) goes to the server, and its reply reloads the
 * friends or redraws the current view. Selection toggles only change local lists and redraw the
 * same view, so their state lasts until the view's confirm sends it.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The friends screen, opened alone from the main menu; its back button returns to the main page.
/// Three tabs: the friends (FriendsList of userFriendsList), adding friends (recommended or searched
/// players, FriendsList of their replies) and the friends' news (FriendDynamic of userFriendsList).
/// </summary>
public class HaoYouPage : PageBase
{
    /// <summary>
    /// The current tab's root; NewContent destroys it before making the next one.
    /// </summary>
    GameObject content;
    int tab;
    /// <summary>
    /// True while friends are being picked for deletion; ShowTab and a finished deletion turn it
    /// off.
    /// </summary>
    bool manage;
    /// <summary>
    /// FriendIDs picked for deletion; cleared by ShowTab, unlike selectedCards, which is cleared
    /// only after a gift is sent.
    /// </summary>
    List<int> selected = new List<int>();
    List<int> selectedCards = new List<int>();
    /// <summary>
    /// The toast buff chosen on this page, 1 or 2, or 0 for none; it only sets which buff button
    /// offers to cancel.
    /// </summary>
    int toastBuff;
    Dictionary<int, FriendInfo> friends = new Dictionary<int, FriendInfo>();
    Dictionary<int, FriendDynamicInfo> dynamics = new Dictionary<int, FriendDynamicInfo>();

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.HAO_YOU, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-40, 72, -5), () => ShowTab(0), MLString.WO_DE_HAO_YOU);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, 72, -5), () => ShowTab(1), MLString.YAO_QING_HAO_YOU);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(40, 72, -5), () => ShowTab(2), MLString.GT_Friend_Page);
        ShowTab(0);
    }

    void ShowTab(int index)
    {
        // Set before the request, so LoadFriends' reply draws for the tab shown when it arrives.
        tab = index;
        manage = false;
        selected.Clear();
        if (tab == 1)
        {
            WebRequestHelper.GetInviteFriendList(ShowInviteList);
        }
        else
        {
            LoadFriends();
        }
    }

    void LoadFriends()
    {
        // A missing key in the reply gives an empty dictionary. A reply arriving after a switch to
        // tab 1 updates the data but draws nothing.
        WebRequestHelper.CreateFriendList(msg =>
        {
            friends = msg.ContainsKey("FriendsList") ? GameDataMng.JsonToObject<Dictionary<int, FriendInfo>>(msg["FriendsList"]) : new Dictionary<int, FriendInfo>();
            dynamics = msg.ContainsKey("FriendDynamic") ? GameDataMng.JsonToObject<Dictionary<int, FriendDynamicInfo>>(msg["FriendDynamic"]) : new Dictionary<int, FriendDynamicInfo>();
            if (tab == 2)
            {
                ShowDynamics();
            }
            else if (tab == 0)
            {
                ShowFriends();
            }
        });
    }

    GameObject NewContent()
    {
        if (content != null)
        {
            Destroy(content);
        }
        content = ComUICtrl.CreateObj(gameObject, Vector3.zero, "HaoYouContent");
        return content;
    }

    void ShowFriends()
    {
        GameObject root = NewContent();
        // Shows the count against the cap, for example 3 friends and a cap of 20 give "3/20".
        ComUICtrl.CreatText(root, new Vector3(-50, 60, -5), "FriendNum", MLString.HAO_YOU_SHU + " " + friends.Count + "/" + UserInfoUtils.getMaxFriendNum());
        if (friends.Count == 0)
        {
            ComUICtrl.CreatText(root, new Vector3(0, 30, -5), "Empty", MLString.HAI_MEI_YOU_HAO_YOU);
        }
        // Rows go down 16 units each: 40, 24, 8 and so on.
        float y = 40f;
        foreach (FriendInfo friend in friends.Values)
        {
            FriendInfo info = friend;
            ComUICtrl.CreatText(root, new Vector3(-60, y, -5), "Name", info.NickName + " " + MLString.DENG_JI + " " + info.Level);
            ComUICtrl.CreatText(root, new Vector3(-60, y - 6, -5), "Intimacy", MLString.HaoYou_ZuiJiuDu + " " + info.Intimacy + " " + MLString.ZhanYouDuList[(int)UserInfoUtils.getIntimacyType(info.Intimacy)]);
            if (manage)
            {
                StateButton select = ComUICtrl.CreateStateButton(root, new Vector3(50, y, -5), "CommonBtnUI/select_big", () =>
                {
                    // Remove answers false when the ID was not picked, so a tap toggles it; the
                    // whole list is then redrawn to show the new state.
                    if (!selected.Remove(info.FriendID))
                    {
                        selected.Add(info.FriendID);
                    }
                    ShowFriends();
                }, info.NickName);
                select.SetButtonState(selected.Contains(info.FriendID) ? StateButton.BUTTON_STATE.HIGHLIGHT : StateButton.BUTTON_STATE.NORMAL);
            }
            else
            {
                // Toasting and deleting reload the friends from the server, so their counts and
                // rows come from its reply.
                ComUICtrl.CreateTexButton(root, new Vector3(-5, y, -5), () => WebRequestHelper.Jingjiu(info.FriendID, msg => LoadFriends()), MLString.JING_JIU);
                ComUICtrl.CreateTexButton(root, new Vector3(20, y, -5), () => WebRequestHelper.Qiecuo(info.FriendID, Fight), MLString.QIE_CUO);
                ComUICtrl.CreateTexButton(root, new Vector3(45, y, -5), () => ShowGift(info), MLString.HaoYou_FaSongYaoQingMa);
                ComUICtrl.CreateTexButton(root, new Vector3(70, y, -5), () =>
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.QUE_DING_SHAN_CHU_HAO_YOU, MLString.QUE_DING,
                        () => WebRequestHelper.DeleteFriend(info.FriendID, msg => LoadFriends()));
                }, MLString.SHAN_CHU);
            }
            y -= 16f;
        }
        if (manage)
        {
            ComUICtrl.CreateTexButton(root, new Vector3(40, -80, -5), () =>
            {
                // The picked IDs go as one comma-joined string, for example [12, 40] gives
                // "12,40".
                WebRequestHelper.DeleteSelectedOneFriend(string.Join(",", selected.ConvertAll(id => id.ToString()).ToArray()), msg =>
                {
                    manage = false;
                    selected.Clear();
                    LoadFriends();
                });
            }, MLString.SHAN_CHU);
            // In manage mode the list ends with this delete button; the toast buttons appear only
            // outside it.
            return;
        }
        ComUICtrl.CreateTexButton(root, new Vector3(40, -80, -5), () =>
        {
            manage = true;
            ShowFriends();
        }, MLString.DEL_FRIEND);
        ComUICtrl.CreateTexButton(root, new Vector3(-40, -80, -5), ToastAll, MLString.HAO_YOU_JING_JIU);
        for (int i = 1; i <= 2; i++)
        {
            // A per-pass copy, so each button's lambda keeps its own buff and not the loop's i,
            // which has moved on to 3 by the time any button is tapped.
            int buff = i;
            string name = buff == 1 ? MLString.JingjiuXiaoguo1 : MLString.JingjiuXiaoguo2;
            // Buff 1 sits at x -40 and buff 2 at x 0, both below the toast-all button.
            ComUICtrl.CreateTexButton(root, new Vector3(-40 + 40 * (i - 1), -95, -5), () =>
            {
                // Tapping the buff that is already chosen asks to cancel it; tapping the other one
                // asks the server to switch to it.
                if (toastBuff == buff)
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.NI_QUE_DING_YAO_QU_XIAO_JING_JIU, MLString.QUE_DING,
                        () => WebRequestHelper.CanelJingjiuBuff(buff, msg => { toastBuff = 0; ShowFriends(); }));
                    return;
                }
                WebRequestHelper.JingjiuBuffer(buff, msg => { toastBuff = buff; ShowFriends(); });
            }, toastBuff == buff ? MLString.QU_XIAO + " " + name : name);
        }
    }

    void ToastAll()
    {
        int vipLevel = GameInfoHelp.getYijianJingjiuVipLevel();
        // Below the VIP level the config gives, only a tip shows and nothing is sent.
        if (GameDataMng.UserInfo.Vip < vipLevel)
        {
            ComUICtrl.CreatePopTip(string.Format(MLString.YijianJingjiuTiaojian, vipLevel));
            return;
        }
        List<string> ids = new List<string>();
        // Every friend's ID is sent, joined with commas, as in the delete list.
        foreach (int id in friends.Keys)
        {
            ids.Add(id.ToString());
        }
        WebRequestHelper.YiJianJingJiu(string.Join(",", ids.ToArray()), msg => LoadFriends());
    }

    void Fight(JsonData msg)
    {
        // The fight comes from the reply's Fighting entry, not from the whole message.
        BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);
        CreatePage<BattlePage>(true).init(battleInfo, null, FightFromType.WanJiaQieCuo);
    }

    /// <summary>
    /// The player's cards not in the line-up, to choose the gift from; the confirm sends the chosen ones.
    /// </summary>
    void ShowGift(FriendInfo friend)
    {
        GameObject root = NewContent();
        ComUICtrl.CreatText(root, new Vector3(0, 60, -5), "Name", friend.NickName);
        float y = 40f;
        foreach (OneCardInfo card in GameDataMng.UserInfo.cards.Values)
        {
            // Cards with any UseStatus other than 0 are left out and cannot be picked.
            if (card.UseStatus != 0)
            {
                continue;
            }
            int id = card.ID;
            string name = GameInfoHelp.GetOneCardInfo(card.OrgCardID).Name;
            StateButton select = ComUICtrl.CreateStateButton(root, new Vector3(0, y, -5), "CommonBtnUI/select_big", () =>
            {
                if (!selectedCards.Remove(id))
                {
                    selectedCards.Add(id);
                }
                // Redraws the same friend's gift view, keeping the picks made so far.
                ShowGift(friend);
            }, name);
            select.SetButtonState(selectedCards.Contains(id) ? StateButton.BUTTON_STATE.HIGHLIGHT : StateButton.BUTTON_STATE.NORMAL);
            y -= 16f;
        }
        ComUICtrl.CreateTexButton(root, new Vector3(0, -80, -5), () =>
        {
            // Sends the picked card IDs joined with commas; after the reply the picks are cleared
            // and the friends list is reloaded, which redraws it while tab 0 is shown.
            WebRequestHelper.GiftToFriend(friend.FriendID, string.Join(",", selectedCards.ConvertAll(id => id.ToString()).ToArray()), msg =>
            {
                selectedCards.Clear();
                LoadFriends();
            });
        }, MLString.QUE_DING);
    }

    void ShowInviteList(JsonData msg)
    {
        ShowPlayers(msg.ContainsKey("FriendsList") ? GameDataMng.JsonToObject<Dictionary<int, FriendsInviteInfo>>(msg["FriendsList"]) : new Dictionary<int, FriendsInviteInfo>());
    }

    void ShowPlayers(Dictionary<int, FriendsInviteInfo> players)
    {
        GameObject root = NewContent();
        UITextField field = ComUICtrl.CreatUITextField(root, new Vector3(-20, 60, -5), 300, 40, null);
        // The field's text is read at the tap, not when the button is made.
        ComUICtrl.CreateTexButton(root, new Vector3(50, 60, -5), () => WebRequestHelper.SearchPlayerByName(field.Text, reply =>
        {
            // A search that finds nobody shows a tip and leaves the shown list as it is.
            if (!reply.ContainsKey("FriendsList") || reply["FriendsList"].Count == 0)
            {
                ComUICtrl.CreatePopTip(MLString.WEI_ZHAO_DAO_WAN_JIA);
                return;
            }
            ShowInviteList(reply);
        }), MLString.ChaZhao);
        float y = 40f;
        foreach (FriendsInviteInfo player in players.Values)
        {
            FriendsInviteInfo info = player;
            ComUICtrl.CreatText(root, new Vector3(-60, y, -5), "Name", info.NickName + " " + MLString.DENG_JI + " " + info.Level);
            // Already-invited players and players who are already friends get a text instead of a
            // button.
            if (info.IsInvite == FriendsInviteType.IsInvite)
            {
                ComUICtrl.CreatText(root, new Vector3(40, y, -5), "Invited", MLString.YI_JING_YAO_QING_GUO);
            }
            else if (info.IsInvite == FriendsInviteType.Blont)
            {
                ComUICtrl.CreatText(root, new Vector3(40, y, -5), "Invited", MLString.YI_JING_SHI_HAO_YOU);
            }
            else
            {
                ComUICtrl.CreateTexButton(root, new Vector3(40, y, -5), () => WebRequestHelper.InviteFriend(info.UserID, reply =>
                {
                    ComUICtrl.CreatePopTip(MLString.YAO_QING_CHENG_GONG);
                    // The local entry is marked invited and the same dictionary redrawn, so the
                    // button becomes the invited text without asking the server again.
                    info.IsInvite = FriendsInviteType.IsInvite;
                    ShowPlayers(players);
                }), MLString.YAO_QING);
            }
            y -= 16f;
        }
    }

    void ShowDynamics()
    {
        GameObject root = NewContent();
        if (dynamics.Count == 0)
        {
            ComUICtrl.CreatText(root, new Vector3(0, 30, -5), "Empty", MLString.HAO_YOU_NOITEM);
        }
        // News rows step down 12 units from 50, closer together than the 16-unit friend rows.
        float y = 50f;
        foreach (FriendDynamicInfo info in dynamics.Values)
        {
            ComUICtrl.CreatText(root, new Vector3(0, y, -5), "Dynamic", info.Name + " " + info.Type + " " + info.Params);
            y -= 12f;
        }
    }
}
