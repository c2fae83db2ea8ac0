/*
 * Help page with two tabs, one for explanatory text and one for hit rewards. Start darkens the
 * background, builds one tab button per tabsName entry and shows tab 0. A tab switch rebuilds a
 * single root object, fills it with that tab's content and then marks the active tab button. The
 * gameplay tab adds framed introduction text in a scroll list and a grid of multiplier cards taken
 * from the session's MultiCards. The rewards tab lists a header bar and a reward group for each
 * KillReward entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnionBossHelpPanel : PageBase {

    private GameObject root;
    /// <summary>
    /// The array's order sets the tab order, and index i is handled by case i in SwitchPanel.
    /// </summary>
    private readonly string[] tabsName = new[] { MLString.UnionBossExplain, MLString.UnionBossHitReward };
    private readonly List<TexStateButton> tabsBtnList = new List<TexStateButton>();
    private int curIndex = -1;
    private UIScrollList list;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1), 0.4f);
        CreateTabs(gameObject);
        SwitchTab(0);
    }
    /// <summary>
    /// 创建标签
    /// </summary>
    /// <param name="parent"></param>
    private void CreateTabs(GameObject parent)
    {
        Goblin bg = Goblin.CreateSimple(parent.transform, new Vector3(0, 84.5f, -10f), "CommonBg/top");
        for (int i = 0; i < tabsName.Length; i++)
        {
            // Each lambda needs its own copy of the index. If it captured the loop variable, every
            // tab would see its final value of 2.
            int idx = i;
            // Tabs are spaced 33 units apart, so the two buttons sit at x = -50.2 and x = -17.2.
            TexStateButton tabBtn = ComUICtrl.CreateTexStateButton(bg.gameObject,
                new Vector3(-50.2f + 33f * i, 0, 0),
                "CommonBtnUI/Tab", () => { SwitchTab(idx); },
                tabsName[i]);
            tabsBtnList.Add(tabBtn);
        }
    }
    
    /// <summary>
    /// 切换选项卡
    /// </summary>
    /// <param name="index"></param>
    private void SwitchTab(int index)
    {
        // curIndex starts at -1, so the first call always builds. Clicking the tab that is already
        // active does nothing.
        if (curIndex == index) return;
        SwitchPanel(index);
    }

    private void ChangeTabsStatus(int index)
    {
        curIndex = index;
        for (int i = 0; i < tabsBtnList.Count; i++)
        {
            // The active tab gets state 2 and every other tab gets state 1.
            tabsBtnList[i].SetButtonState(i == index ? 2 : 1);
        }
    }

    /// <summary>
    /// 切换显示面板
    /// </summary>
    /// <param name="index"></param>
    private void SwitchPanel(int index)
    {
        // The content is built before curIndex changes. An index with no case falls back to tab 0
        // through SwitchTab.
        switch (index)
        {
            case 0:
                ShowGameplay(CreateRoot(gameObject));
                ChangeTabsStatus(index);
                break;
            case 1:
                ShowRewards(CreateRoot(gameObject));
                ChangeTabsStatus(index);
                break;
            default:
                SwitchTab(0);
                break;
        }
    }

    /// <summary>
    /// 创建界面”根“对象
    /// </summary>
    /// <param name="parent"></param>
    /// <returns></returns>
    private GameObject CreateRoot(GameObject parent)
    {
        // Every switch destroys the previous tab's root, so all tab content must be parented under
        // the returned object to be cleared.
        if (root) // 销毁“根”节点
            GameObject.Destroy(root);
        return root = ComUICtrl.CreateObj(parent, Vector3.zero, "Root", false);
    }

    /// <summary>
    /// 玩法说明
    /// </summary>
    /// <param name="parent"></param>
    private void ShowGameplay(GameObject parent)
    {
        Goblin bg2 = Goblin.CreateSimple(parent.transform, gbd_comm.EmptyFrame, new Rect(0, 0, 640, 706),"RenWu/txt_bg", GBE_Anchor.MiddleCenter);
        bg2.transform.localPosition = new Vector3(0, 0 + 4.374601f, 0);
        Goblin BackGround = Goblin.CreateSimple(bg2.transform, gbd_Union.InputFrame, new Rect(0, 0, 592, 660), "Field_BG", GBE_Anchor.MiddleCenter);
        BackGround.transform.localPosition = new Vector3(0, 0, -1);
        ComUICtrl.CreatText(parent, new Vector3(-60, 72, -2), "InfoTop", MLString.UnionBoss_Introduction_Title, Color.white,FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120f);
        UIScrollList list = CreateScrollList(parent, 64f, 8.5f, "InfoList", 133.3f, false);
		UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
		ComUICtrl.CreatText(item.gameObject, new Vector3(-60, 0, -2), "Introduction", MLString.YLD_Help, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120f);
		list.AddItem(item);
        Goblin line = Goblin.CreateSimple(parent.transform, new Vector3(0, 5.5f, -2), "CommonBg/createUnionLine");
        line.transform.localScale = new Vector3(1.1f, 0.5f, 1);

        string curSession = GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown2 > 0
            ? MLString.BigBoss_TodaySession_TimeFormat
            : MLString.BigBoss_TomorrowSession_TimeFormat;

        string nextSessionTime = GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown > 0 || GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown2 < 0
            ? ChangeTimeForm.SetTimeInfo2(GameDataMng.GameInfo.BigBossGameInfo.StartTime)
            : ChangeTimeForm.SetTimeInfo2(GameDataMng.GameInfo.BigBossGameInfo.StartTime2);

        ComUICtrl.CreatText(bg2.gameObject, new Vector3(-60, -11.8f, -2), "MultipleCards",
            MLString.BigBoss_ThisSession_Multi, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
        float posX = -50;
        float posY = -29;
        // Each MultiCards entry is one row that starts at x = -50 and steps 26 per card. With
        // three cards, posX ends at 28, so the row labels go at x = 23.3, and the next row drops
        // from y = -29 to -55.
        foreach (KeyValuePair<int, Dictionary<int, int>> soul in GameDataMng.UserInfo.UnionBossSessionInfo.MultiCards)
        {
            foreach (KeyValuePair<int, int> t in soul.Value)
            {
                CreateMultiCard(bg2.gameObject, new Vector3(posX, posY, -1f), t.Value);
                posX += 26;
            }
            // The two label images sit just left of the position after the last card, and the
            // image chosen depends on the row's key.
            Goblin.CreateSimple(bg2.transform, new Vector3(posX - 4.7f, posY - 11.5f, -2), "BigBoss/font_" + soul.Key,
                null, GBE_Anchor.LowerRight);
            Goblin.CreateSimple(bg2.transform, new Vector3(posX - 4.7f, posY - 10.5f, -2), "BigBoss/gongxun",
                null, GBE_Anchor.LowerLeft);
            posX = -50;
            posY -= 26;
        }
    }

    /// <summary>
    /// A card id with no entry in CardAllInfo is skipped, and nothing is drawn in its slot.
    /// </summary>
    private void CreateMultiCard(GameObject parent, Vector3 pos, int cardId)
    {
        CardOrgAttr cardAttr;
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cardId, out cardAttr))
        {
            ComUICtrl.CreateWuJiang(parent, cardAttr, pos);
        }
    }

    /// <summary>
    /// 挑战奖励
    /// </summary>
    /// <param name="parent"></param>
    private void ShowRewards(GameObject parent)
    {
        // The list is kept in a field, and each KillReward entry adds two kinds of rows: a bar
        // item titled with its key, then that key's reward group.
        list = CreateScrollList(parent, 77.40916f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 133.3f, false, 0.5f);
        foreach (var key in GameDataMng.UserInfo.UnionBossSessionInfo.KillReward)
        {
            list.AddItem(ComUICtrl.AddBarItem("CommonBg/tiaotiao_bg", key.Key));
            ComUICtrl.AddOneGroupReward(list, key.Value);
        }
    }
}
