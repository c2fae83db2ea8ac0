/*
 * Builds a help panel with three tabs whose buttons sit on a strip at the top. Choosing a tab
 * destroys the previous content root and builds a new one. The first tab shows the introduction,
 * the next session start time and the bonus cards for each group. The second lists the reward
 * groups from the session info. The third asks the server for the last ranking and builds the list
 * in the reply callback. The selected index and the button highlight change only after content is
 * built, so for the third tab they change only when the reply arrives.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

class BigBossHelpPanel : PageBase
{
    private GameObject root;
    private UIScrollList list;

    /// <summary>
    /// The position of a label in this array is the tab index that SwitchTab and SwitchPanel
    /// receive, and it also sets where the button is placed.
    /// </summary>
    string[] tabsName = { MLString.BigBoss_Introduction, MLString.BigBoss_RankReward, MLString.BigBoss_LastRank };
    List<TexStateButton> tabsBtnList = new List<TexStateButton>();
    /// <summary>
    /// Starts at -1 so that the first SwitchTab(0) call from Start is not cancelled by the equality
    /// check.
    /// </summary>
    private int curIndex = -1;

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.4f);

        CreateTabs(gameObject);

        SwitchTab(0);
    }

    private void CreateTabs(GameObject parent)
    {
        Goblin gblin = Goblin.CreateSimple(parent.transform, new Vector3(0, 84.5f, -10), "CommonBg/top", null, GBE_Anchor.MiddleCenter);

        for (int i = 0; i < tabsName.Length; i++)
        {
            // Each lambda must capture its own copy of the loop index, otherwise every button
            // would see the final value of i.
            int idx = i;
            // Buttons are 33 units apart starting at -50.2, so tab 0 is at -50.2, tab 1 at -17.2
            // and tab 2 at 15.8.
            TexStateButton btn = ComUICtrl.CreateTexStateButton(gblin.gameObject, new Vector3(-50.2f + i * 33, 0, 0), "CommonBtnUI/Tab", new Action(() => { SwitchTab(idx); }), tabsName[i], FontSize.SML, 100, 0, true);
            tabsBtnList.Add(btn);
        }
    }

    private void SwitchTab(int index)
    {
        // Clicking the active tab does nothing. curIndex changes only in ChangeTabsStatus, after
        // the content exists.
        if (curIndex == index) return;
        SwitchPanel(index);
    }

    private void ChangeTabsStatus(int index)
    {
        curIndex = index;
        for (int i = 0; i < tabsBtnList.Count; i++)
        {
            // The chosen tab gets state 2 and every other tab gets state 1.
            tabsBtnList[i].SetButtonState(i == index ? 2 : 1);
        }
    }

    private void SwitchPanel(int index)
    {
        switch (index)
        {
            case 0://关卡简介
                ShowGameplay(CreateRoot(gameObject).gameObject);
                ChangeTabsStatus(index);
                break;

            case 1://排名奖励
                ShowRewards(CreateRoot(gameObject).gameObject);
                ChangeTabsStatus(index);
                break;

            case 2://上次排名
                // The request is asynchronous, so the previous tab stays highlighted until the
                // reply comes. A second click on this tab before then sends another request.
                WebRequestHelper.BigBossGetLastRank(new Action<JsonData>((msg) =>
                {
                    BigBossResultPanel.ResultConfig result = GameDataMng.JsonToObject<BigBossResultPanel.ResultConfig>(msg);
                    ShowLastRank(CreateRoot(gameObject).gameObject, result);

                    ChangeTabsStatus(index);
                }));
                break;

            // Any index outside 0 to 2 falls back to the first tab.
            default:
                SwitchTab(0);
                break;
        }
    }


    /// <summary>
    /// 创建数据根
    /// </summary>
    private GameObject CreateRoot(GameObject parent)
    {
        // Only one content root exists at a time. The previous tab's root, with all its children,
        // is destroyed before the new one is created.
        if (root)
            GameObject.Destroy(root);
        return root = ComUICtrl.CreateObj(parent, Vector3.zero, "Root", false);
    }

    private void ShowGameplay(GameObject parent)
    {
        GB_Goblin_Info frameTex = gbd_comm.EmptyFrame;
        Rect rect = new Rect(0, 0, 640, 706);
        Goblin gblin = Goblin.CreateSimple(parent.transform, frameTex, rect, "RenWu/txt_bg", GBE_Anchor.MiddleCenter);
        gblin.transform.localPosition = new Vector3(0, 4.374601f, 0);

        frameTex = gbd_Union.InputFrame;
        rect = new Rect(0, 0, 592, 660);
        Goblin gblin2 = Goblin.CreateSimple(gblin.transform, frameTex, rect, "Field_BG", GBE_Anchor.MiddleCenter);
        gblin2.transform.localPosition = new Vector3(0, 0, -1);

        ComUICtrl.CreatText(parent, new Vector3(-60f, 72, -2), "InfoTop", MLString.BigBoss_Introduction_Title, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120, 0, true);

        // A scroll list with a single item that holds the long introduction text.
        UIScrollList list = CreateScrollList(parent, 64f, 8.5f, "InfoList", 133.3f, false, 0f);
        UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>();
        ComUICtrl.CreatText(container.gameObject, new Vector3(-60f, 0f, -2), "Introduction", MLString.BigBoss_Introduction_Detail, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120, 0, true);
        list.AddItem(container);

        Goblin.CreateSimple(parent.transform, new Vector3(0, 5.5f, -2), "CommonBg/createUnionLine").transform.localScale = new Vector3(1.1f, 0.5f, 1);

        // A positive second countdown selects today's format. Zero or negative selects tomorrow's.
        string time = GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown2 > 0 ? MLString.BigBoss_TodaySession_TimeFormat : MLString.BigBoss_TomorrowSession_TimeFormat;
        // StartTime is used while the first countdown is still positive or once the second
        // countdown is negative, and StartTime2 otherwise. For example, first -100 and second 500
        // gives StartTime2, while first -100 and second -50 gives StartTime.
        var t = GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown > 0 || GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown2 < 0 ? GameDataMng.GameInfo.BigBossGameInfo.StartTime : GameDataMng.GameInfo.BigBossGameInfo.StartTime2;
        string text = ChangeTimeForm.SetTimeInfo2(t);
        ComUICtrl.CreatText(gblin.gameObject, new Vector3(-60f, -4.3f, -2), "Time", string.Format(time, text), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(gblin.gameObject, new Vector3(-60, -11.8f, -2), "MultipleCards", GameDataMng.UserInfo.BigBossSessionInfo.IsInBattle() ? MLString.BigBoss_ThisSession_Multi : MLString.BigBoss_NextSession_Multi, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);        
        // Each entry of MultiCards is one row. Cards step 26 to the right from x -50, and rows
        // step 26 down from y -29.
        float x = -50;
        float y = -29;
        foreach (var cardIDs in GameDataMng.UserInfo.BigBossSessionInfo.MultiCards)
        {
            int pos = cardIDs.Key;
            foreach (var cardId in cardIDs.Value)
            {
                CreateMultiCard(gblin.gameObject, new Vector3(x, y, -1), cardId.Value);
                x += 26;
            }
            // After a row, x sits 26 beyond the last card, so the right-anchored labels at x - 4.7
            // end near that card. For two cards, x is 2 and the labels sit at -2.7.
            Goblin.CreateSimple(gblin.transform, new Vector3(x - 4.7f, y - 11.5f, -2), "BigBoss/font_" + pos, null, GBE_Anchor.MiddleRight);
            Goblin.CreateSimple(gblin.transform, new Vector3(x - 4.7f, y - 10.5f, -2), "BigBoss/gongxun", null, GBE_Anchor.LowerRight);
            // Moves x back to the row start for the next group.
            x = -50;
            y -= 26;
        }
    }

    private void CreateMultiCard(GameObject parent, Vector3 pos, int cardId)
    {
        CardOrgAttr cardInfo;
        // A card ID that is not in CardAllInfo draws nothing, but the caller still advances x,
        // which leaves a gap in the row.
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cardId, out cardInfo))
        {
            ComUICtrl.CreateWuJiang(parent, cardInfo, pos, 0);
            return;
        }
    }

    private void ShowRewards(GameObject parent)
    {
        // Kept in the field, whereas ShowGameplay uses a local variable with the same name.
        list = CreateScrollList(parent, 77.40916f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 133.3f, false, 0.5f);

        // fill kill-boss reward
        if (GameConfig.Language == LanguageType.EN)
        {
            // The header text is fixed English, which fits the language check around it.
            list.AddItem(ComUICtrl.AddBarItem("CommonBg/tiaotiao_bg", "Kill-boss Reward"));
            ComUICtrl.AddOneGroupReward(list, GameDataMng.UserInfo.BigBossSessionInfo.KillReward);
        }

        // Each rank entry adds a header formatted with its key, followed by its reward group, in
        // dictionary enumeration order.
        foreach (var r in GameDataMng.UserInfo.BigBossSessionInfo.RankReward)
        {
            list.AddItem(ComUICtrl.AddBarItem("CommonBg/tiaotiao_bg", string.Format(MLString.BigBoss_RankFormat, r.Key)));
            ComUICtrl.AddOneGroupReward(list, r.Value);
        }
    }

    private void ShowLastRank(GameObject parent, BigBossResultPanel.ResultConfig resultInfo)
    {
        // Rows follow the enumeration order of the reply's RankList, and the dictionary keys are
        // not shown.
        UIScrollEffectList list = CreateScrollEffectList<UIScrollEffectList>(parent, 77.40916f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "RankList", 399.90002f, false, 0.4f);
        foreach (var itemFormat in resultInfo.RankList)
        {
            BigBossResultItem item = ComUICtrl.CreateComponent<BigBossResultItem>();
            list.AddItem(item);
            // The item is added to the list before it is filled, in the same order the result
            // panel uses.
            item.FillUIs(itemFormat.Value);
        }
    }
}
