/*
 * The four tab buttons all rebuild the same content area. On first use a tab makes its message
 * store in GameDataMng with a cap and a save name. It then sends its UserInfo value to the server
 * and redraws from the store inside the reply, so the list appears only once the server has
 * answered. Start opens the system tab first.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The messages screen, opened alone from the main menu; its back button returns to the main page.
/// Four tabs: system, player, battle and gift messages. Each asks for its new messages (Message of
/// the reply, keyed "0" to "n-1"), merges them into its store in GameDataMng and lists the store;
/// a gift message is claimed from its row.
/// </summary>
public class MsgSystemPage : PageBase
{
    /// <summary>
    /// Passed as the first constructor argument of every message store made here.
    /// </summary>
    const int MaxMsgCnt = 50;

    /// <summary>
    /// Holds only the current list; every redraw replaces it through NewContent.
    /// </summary>
    GameObject content;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.WAN_JIA_XIAO_XI, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-60, 72, -5), ShowSystem, MLString.XI_TONG_XIAO_XI);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-20, 72, -5), ShowPlayer, MLString.WAN_JIA_XIAO_XI);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(20, 72, -5), ShowBattle, MLString.ZHAN_DOU_JI_LU);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(60, 72, -5), ShowGift, MLString.LI_WU_XIANG);
        ShowSystem();
    }

    /// <summary>
    /// Drops the previous list before making a new one, so rows from two tabs never stack up.
    /// Unity's Destroy takes effect at the end of the frame, so the old and new objects exist
    /// together until then.
    /// </summary>
    GameObject NewContent()
    {
        if (content != null)
        {
            Destroy(content);
        }
        content = ComUICtrl.CreateObj(gameObject, Vector3.zero, "MsgContent");
        return content;
    }

    // One line a message, newest first, as the store keeps them.
    void ShowLines(List<string> lines)
    {
        GameObject root = NewContent();
        // Rows start at y 50 and step down by 12; for example, the fifth line lands at y 2. No cap
        // or scrolling is applied here, so every stored message gets a row.
        float y = 50f;
        foreach (string line in lines)
        {
            ComUICtrl.CreatText(root, new Vector3(0, y, -5), "Msg", line);
            y -= 12f;
        }
    }

    void ShowSystem()
    {
        // Made lazily and kept in GameDataMng, so the store outlives this page and later visits
        // reuse what it already holds.
        if (GameDataMng.MsgSystems == null)
        {
            GameDataMng.MsgSystems = new MainPageMsg_MsgSystem(MaxMsgCnt, "MsgSystems");
        }
        WebRequestHelper.MsgSystemList(GameDataMng.UserInfo.MsgSystem, msg =>
        {
            // A reply without Message still redraws, so stored messages show even when nothing new
            // arrives.
            if (msg.ContainsKey("Message"))
            {
                GameDataMng.MsgSystems.addNewMsg(msg["Message"]);
            }
            ShowLines(GameDataMng.MsgSystems.msgList.ConvertAll(one => one.Content));
        });
    }

    void ShowPlayer()
    {
        if (GameDataMng.MsgPlayers == null)
        {
            GameDataMng.MsgPlayers = new MainPageMsg_MsgPlayer(MaxMsgCnt, "MsgPlayers");
        }
        WebRequestHelper.MsgPlayerList(GameDataMng.UserInfo.MsgPlayer, msg =>
        {
            if (msg.ContainsKey("Message"))
            {
                GameDataMng.MsgPlayers.addNewMsg(msg["Message"]);
            }
            // Player and battle rows put the sender name before the content; system rows show only
            // the content.
            ShowLines(GameDataMng.MsgPlayers.msgList.ConvertAll(one => one.Name + " " + one.Content));
        });
    }

    void ShowBattle()
    {
        if (GameDataMng.MsgBattles == null)
        {
            GameDataMng.MsgBattles = new MainPageMsg_MsgBattle(MaxMsgCnt, "MsgBattles");
        }
        WebRequestHelper.MsgBattleList(GameDataMng.UserInfo.MsgBattle, msg =>
        {
            if (msg.ContainsKey("Message"))
            {
                GameDataMng.MsgBattles.addNewMsg(msg["Message"]);
            }
            ShowLines(GameDataMng.MsgBattles.msgList.ConvertAll(one => one.Name + " " + one.Content));
        });
    }

    void ShowGift()
    {
        if (GameDataMng.MsgGifts == null)
        {
            GameDataMng.MsgGifts = new MainPageMsg_MsgGift(MaxMsgCnt, "MsgGifts");
        }
        // Unlike the other tabs, the gift tab passes its UserInfo value as a string.
        WebRequestHelper.GiftRequstMsg(GameDataMng.UserInfo.MsgGift.ToString(), msg =>
        {
            if (msg.ContainsKey("Message"))
            {
                GameDataMng.MsgGifts.addNewMsg(msg["Message"]);
            }
            ShowGiftList();
        });
    }

    void ShowGiftList()
    {
        GameObject root = NewContent();
        float y = 50f;
        foreach (MsgGift one in GameDataMng.MsgGifts.msgList)
        {
            // Each claim button's callback captures this row's own gift, and that gift is the one
            // later removed from the store.
            MsgGift gift = one;
            ComUICtrl.CreatText(root, new Vector3(-30, y, -5), "Msg", gift.Name + " " + gift.Content);
            // Types 2 to 4 carry stamina, shards or a card to claim.
            if (gift.Type >= 2 && gift.Type <= 4)
            {
                ComUICtrl.CreateTexButton(root, new Vector3(60, y, -5), () => WebRequestHelper.GetGiftFromMsg(gift.ID, reply =>
                {
                    // A missing result counts as a failure: the row stays and no tip is shown.
                    if (!reply.ContainsKey("result") || (string)reply["result"] != "Succeed")
                    {
                        return;
                    }
                    ComUICtrl.CreatePopTip(MLString.LING_QU_CHENG_GONG);
                    // The loop has finished by the time the reply arrives, so removing from
                    // msgList here does not disturb the enumeration. Saving keeps the claim out of
                    // the stored list, and the redraw then drops its row.
                    GameDataMng.MsgGifts.msgList.Remove(gift);
                    GameDataMng.MsgGifts.Save();
                    ShowGiftList();
                }), MLString.LING_QU);
            }
            y -= 12f;
        }
    }
}
