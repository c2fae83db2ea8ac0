/*
 * Fetches the pending friend invites and lists each with a name and level, an accept button and a
 * refuse button. Either button sends its request and then reloads the whole list from the server.
 * Every reload destroys the previous container and builds a new one. The back button runs the
 * action from SetBackAction, and does nothing if none was set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pending friend invites (FriendsList of friendsWaitingList), each accepted or refused; its
/// back button runs the action set by SetBackAction.
/// </summary>
public class DengDaiHaoYouPage : PageBase
{
    System.Action backAction;
    GameObject content;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void SetBackAction(System.Action action)
    {
        backAction = action;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.DengDaiHaoYou_TiShi, string.Empty, null, MLString.FAN_HUI, () =>
        {
            if (backAction != null)
            {
                backAction();
            }
        });
        LoadList();
    }

    void LoadList()
    {
        WebRequestHelper.HaoYouDengDaiList(msg =>
        {
            // The old rows go first, or a reload would draw new rows over them.
            if (content != null)
            {
                Destroy(content);
            }
            content = ComUICtrl.CreateObj(gameObject, Vector3.zero, "DengDaiList");
            // A reply without FriendsList gives an empty list, so only the title shows.
            Dictionary<int, FriendInfo> players = msg.ContainsKey("FriendsList") ? GameDataMng.JsonToObject<Dictionary<int, FriendInfo>>(msg["FriendsList"]) : new Dictionary<int, FriendInfo>();
            float y = 50f;
            foreach (FriendInfo player in players.Values)
            {
                // Each row's buttons capture this row's id.
                int id = player.FriendID;
                ComUICtrl.CreatText(content, new Vector3(-50, y, -5), "Name", player.NickName + " " + MLString.DENG_JI + " " + player.Level);
                // Both replies reload the list whatever their result.
                ComUICtrl.CreateTexButton(content, new Vector3(20, y, -5), () => WebRequestHelper.AcceptFriendApply(reply => LoadList(), id), MLString.JIE_SHOU);
                ComUICtrl.CreateTexButton(content, new Vector3(55, y, -5), () => WebRequestHelper.JuJueFriend(id, reply => LoadList()), MLString.JUE_JUE_YAO_QING);
                // Rows go down 16 units from y 50, so the third row sits at 18.
                y -= 16f;
            }
        });
    }
}
