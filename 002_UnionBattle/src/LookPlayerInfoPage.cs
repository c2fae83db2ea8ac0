/*
 * Builds another player's profile from a FriendInfo that has to be assigned before Start runs. The
 * main card picture is added only when MainCardID is found in the game's card table, so an unknown
 * ID leaves that spot empty while the texts still show.
 */
using UnityEngine;

/// <summary>
/// Another player's profile: main card, name, level and VIP level; the back button closes it.
/// </summary>
public class LookPlayerInfoPage : PageBase
{
    /// <summary>
    /// Must be set by whoever creates the page before Start; a null value throws when Start reads
    /// MainCardID.
    /// </summary>
    public FriendInfo lookPlayerInfoMsg;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        CardOrgAttr card;
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(lookPlayerInfoMsg.MainCardID, out card))
        {
            ComUICtrl.CreateWuJiang(gameObject, card, new Vector3(0, 50, -5));
        }
        ComUICtrl.CreatText(gameObject, new Vector3(0, 20, -5), "NickName", lookPlayerInfoMsg.NickName, Color.white, FontSize.MID);
        ComUICtrl.CreatText(gameObject, new Vector3(0, 5, -5), "Level", MLString.DENG_JI + " " + lookPlayerInfoMsg.Level, Color.white);
        ComUICtrl.createVipMarker(lookPlayerInfoMsg.Vip, new Vector3(0, -10, -5), transform);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -60, -10), DestroySelf, MLString.FAN_HUI, "CommonBtnUI/button_H");
    }
}
