/*
 * Builds the boss help page: a dimmed full-screen backdrop, a strip of two tabs, and the content
 * for the selected tab. The content is either an introduction with the current session's bonus
 * cards, or the rank reward list. Each tab button calls SwitchTab with its index, and SwitchTab
 * skips the index that is already shown. SwitchPanel builds the content under a new root from
 * CreateRoot, which destroys the previous root first. Only after the content is built does
 * ChangeTabsStatus record the index and highlight the matching button.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class VisualBossHelpPanel : PageBase
{
    #region private object params

    private GameObject root;
    private UIScrollList list;
    /// <summary>
    /// Tab labels in button order; index 0 is the introduction and index 1 the rank rewards,
    /// matching the cases in SwitchPanel.
    /// </summary>
    private string[] tabsName = new string[] 
    {
        MLString.BigBoss_Introduction, 
        MLString.BigBoss_RankReward,
    };
	private List<TexStateButton> tabsBtnList = new List<TexStateButton>();
	/// <summary>
	/// Starts at -1 so that the first SwitchTab(0) call from Start is not rejected as the current
	/// tab.
	/// </summary>
	private int curIndex = -1;
    #endregion

	public VisualBossHelpPanel()
		: base()
	{
	}

	public override void Start()
	{
		base.Start();
		ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1.0f), 0.4f);
        CreateTabs(gameObject);
        // Must run after CreateTabs, because ChangeTabsStatus highlights buttons from tabsBtnList.
        SwitchTab(0);
	}

    private void CreateTabs(GameObject parent)
    {
        Goblin goblin = Goblin.CreateSimple(parent.transform, new Vector3(0, 84.5f, -10.0f), "CommonBg/top");

        for (int i = 0; i < tabsName.Length; i++)
        {
            // Copies the loop variable so each click lambda captures its own index rather than the
            // final value of i.
            var idx = i;
            // Buttons are spaced 33 units apart from x = -50.2, so the two tabs sit at -50.2 and
            // -17.2.
            var tab = ComUICtrl.CreateTexStateButton(goblin.gameObject, new Vector3(-50.2f + 33 * i, 0, 0),
                             "CommonBtnUI/Tab", () => SwitchTab(idx), tabsName[i], FontSize.SML, 100);
            tabsBtnList.Add(tab);
        }
    }
	private void SwitchTab(int index)
	{
	    // Clicking the highlighted tab does nothing, so its content is not torn down and rebuilt.
	    if (curIndex == index)
		{
			return;
		}
		SwitchPanel(index);
	}
	private void ChangeTabsStatus(int index)
	{
		curIndex = index;
		for (int i = 0; i < tabsBtnList.Count; i++)
		{
			tabsBtnList[i].SetButtonState(i == index ? StateButton.BUTTON_STATE.HIGHLIGHT : StateButton.BUTTON_STATE.NORMAL);
		}
	}
	private void SwitchPanel(int index)
	{
        // Each valid case builds the content before calling ChangeTabsStatus, so curIndex only
        // changes once a panel exists.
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
                // An unknown index falls back to the first tab. If tab 0 is already current, the
                // guard in SwitchTab stops this with no change.
                SwitchTab(0);
                break;
        }
		
	}

    /// <summary>
    /// The returned root is the parent for all tab content, so switching tabs drops everything the
    /// previous tab built.
    /// </summary>
    private GameObject CreateRoot(GameObject parent)
    {
        // 清除旧对象
        if(root)
        {
            UnityEngine.Object.Destroy(root);
        }
        return root = ComUICtrl.CreateObj(parent, Vector3.zero, "Root", false);
    }
    void ShowGameplay(GameObject parent)
    {
        Goblin bgFrame = Goblin.CreateSimple(parent.transform, gbd_comm.EmptyFrame, new Rect(0f, 0f, 640f, 706f), "RenWu/txt_bg", GBE_Anchor.MiddleCenter);
        bgFrame.transform.localPosition = new Vector3(0, 4.374601f); ;

        Goblin bgContentFrame = Goblin.CreateSimple(bgFrame.transform, gbd_Union.InputFrame, new Rect(0f, 0f, 592f, 660f), "Field_BG", GBE_Anchor.MiddleCenter);
        bgContentFrame.transform.localPosition = new Vector3(0, 0, -1);

        ComUICtrl.CreatText(parent, new Vector3(-60f, 72f, -2f), "InfoTop", MLString.VisualBoss_Introduction_Title, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120);
        
        // Holds one list item containing the whole introduction text as a single scrolling block.
        var conList = CreateScrollList(parent, 64, 8.5f, "InfoList", 133.3f, false, 0);
        var container = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(container.gameObject, new Vector3(-60, 0, -2), "Introduction",
            MLString.VisualBoss_Introduction_Detail, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120);
        conList.AddItem(container);

        var line = Goblin.CreateSimple(parent.transform, new Vector3(0, 5.5f, -2), "CommonBg/createUnionLine");
        line.gameObject.transform.localScale = new Vector3(1.1f, 0.5f, 1f);

        var multi = ComUICtrl.CreatText(bgFrame.gameObject, new Vector3(-60f, -11.8f, -2f), "MultipleCards", MLString.BigBoss_ThisSession_Multi, Color.white, FontSize.SML, 
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);

        // Each MultiCards entry becomes one row of card icons starting at x = -50, and each row is
        // 26 units below the last.
        float globalX = -50, globalY = -29;
        if (GameDataMng.UserInfo.VisualBossSessionInfo.MultiCards != null)
        {
            foreach (var cardIds in GameDataMng.UserInfo.VisualBossSessionInfo.MultiCards)
            {
                foreach (var id in cardIds.Value)
                {
                    CreateMultiCard(bgFrame.gameObject, new Vector3(globalX, globalY, -1), id.Value);
                    // Example: a row of two cards puts icons at x = -50 and -24, leaving globalX
                    // at 2. The two labels after the row are then placed at x = -2.7, with y =
                    // -40.5 and -39.5 for the first row.
                    globalX += 26;
                }
                Goblin.CreateSimple(bgFrame.transform, new Vector3(
                    globalX - 4.7f, globalY - 11.5f, -2), "BigBoss/font_" + cardIds.Key, anchor: GBE_Anchor.LowerLeft);
                Goblin.CreateSimple(bgFrame.transform, new Vector3(
                    globalX - 4.7f, globalY - 10.5f, -2), "BigBoss/gongxun", anchor: GBE_Anchor.LowerRight);
                // Resets x for the next row; rows step down from y = -29 to -55, then -81, and so
                // on.
                globalX = -50;
                globalY -= 26;
            }
        }
    }

    void CreateMultiCard(GameObject parent, Vector3 pos, int cardId)
    {
        CardOrgAttr cardInfo;
        // A card id missing from CardAllInfo draws nothing, but the caller still advances x,
        // leaving a gap in the row.
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cardId, out cardInfo))
        {
            ComUICtrl.CreateWuJiang(parent, cardInfo, pos, 0, FontSize.None, true);
        }
    }

    void ShowRewards(GameObject parent)
    {
        // Kept in the list field; each reward tier appends a header bar and then its reward group
        // to this list.
        list = CreateScrollList(parent, 64 + 13.40916f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 133.3f, false, 0.5f);

        if (GameDataMng.UserInfo.VisualBossSessionInfo.RankReward != null)
        {
            foreach (var reward in GameDataMng.UserInfo.VisualBossSessionInfo.RankReward)
            {
                list.AddItem(ComUICtrl.AddBarItem("CommonBg/tiaotiao_bg", string.Format(MLString.BigBoss_RankFormat, reward.Key)));
                // Chinese builds use the visual reward layout and every other language uses the
                // plain group layout.
                if (GameConfig.Language == LanguageType.ZH)
                    ComUICtrl.AddVisualOneGroupReward(list, reward.Value);
                else
                    ComUICtrl.AddOneGroupReward(list, reward.Value);
            }
        }
    }
}
