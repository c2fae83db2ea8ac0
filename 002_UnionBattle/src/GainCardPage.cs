/*
 * Callers queue gains with the Add methods. Each Add looks up the game data at once and stores a
 * drawing call in rows. Only rows added before Start are drawn: Start lays them on a three-column
 * grid and adds a confirm button. That button's Close destroys the page and then runs ReturnAct if
 * one is set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the cards, tokens, equipment and scraps just gained, one row each; closing it runs ReturnAct.
/// </summary>
public class GainCardPage : PageBase
{
    public System.Action ReturnAct;
    public bool canSkip;
    public Dictionary<int, int> HuFuDel;
    public Dictionary<int, int> equipScDel;

    // Each gain is drawn in Start, in the order it was added.
    List<System.Func<GameObject, Vector3, GameObject>> rows = new List<System.Func<GameObject, Vector3, GameObject>>();

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    /// <summary>
    /// Resolves an owned card's ID to its template card; an ID the player does not own throws from
    /// the dictionary lookup.
    /// </summary>
    public void AddOneCard(int cardId) { AddOrgCard(GameDataMng.UserInfo.cards[cardId].OrgCardID); }

    public void AddOrgCard(int cardId)
    {
        CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[cardId];
        rows.Add((p, pos) => ComUICtrl.CreateWuJiang(p, card, pos, 1));
    }

    /// <summary>
    /// Returns how many cards were added.
    /// </summary>
    public int AddOrgCardDic(Dictionary<int, int> cards)
    {
        int count = 0;
        foreach (var kv in cards)
        {
            CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[kv.Key];
            int num = kv.Value;
            rows.Add((p, pos) => ComUICtrl.CreateWuJiang(p, card, pos, num));
            // Counts copies, not rows: {101: 2, 102: 1} adds two rows and returns 3.
            count += num;
        }
        return count;
    }

    public void AddHuFuDic(Dictionary<int, int> hufu)
    {
        foreach (var kv in hufu)
        {
            CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[kv.Key];
            int num = kv.Value;
            rows.Add((p, pos) => ComUICtrl.CreateHuFu(p, card, pos, num));
        }
    }

    public void AddOrgEquipDic(Dictionary<int, int> equips)
    {
        foreach (var kv in equips)
        {
            EquipOrgAttr equip = GameDataMng.GameInfo.Equip[kv.Key];
            int num = kv.Value;
            rows.Add((p, pos) => ComUICtrl.CreateEquip(p, equip, pos, num));
        }
    }

    public void AddSuiPianDic(Dictionary<int, int> scraps)
    {
        foreach (var kv in scraps)
        {
            EquipOrgAttr equip = GameDataMng.GameInfo.Equip[kv.Key];
            int num = kv.Value;
            rows.Add((p, pos) => ComUICtrl.CreateEquipScrap(p, equip, pos, num));
        }
    }

    public override void Start()
    {
        base.Start();
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i](gameObject, new Vector3(-40 + (i % 3) * 40, 60 - (i / 3) * 35, -5));
        }
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -80, -10), Close, MLString.QUE_DING, "CommonBtnUI/button_H");
    }

    void Close()
    {
        DestroySelf();
        if (ReturnAct != null)
        {
            ReturnAct();
        }
    }
}
