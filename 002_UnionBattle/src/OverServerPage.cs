/*
 * A page with a title bar and a row of tab buttons, one per entry in Btn_Names, that shows one of
 * four sub-panels below them: description, rank, reward or rank reward. Start builds the title,
 * then the tabs, then selects tab 0. Each switch destroys the previous container and builds a new
 * one, so only the chosen panel is kept. The rank reward sub-panel reads the activity's NoticeInfo
 * from this page.
 */
using System.Collections.Generic;
using Logic.EntityComponent;
using UnityEngine;

public class OverServerPage : PageBase
{
    public override string BG_Name
    {
        get
        {
            return "CommonBg/LoadingUIBG";
        }
    }
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    private Goblin mGiftList_LeftArrow;
    private Goblin mGiftList_RightArrow;
    private UIScrollList mGiftScrollList;

    private GameObject root;
    /// <summary>
    /// Filled by CreateTabs in Btn_Names order, so a tab's index is its position in this list;
    /// SetBtnState relies on that.
    /// </summary>
    private List<TexStateButton> tabBtns = new List<TexStateButton>();
    private string[] Btn_Names = new string[]{
        MLString.OverServer_Tab1,
        MLString.OverServer_Tab2,
        MLString.OverServer_Tab3,
        MLString.OverServer_Tab4,
    };
    private Activity.NoticeInfo noticeInfo;
    public Activity.NoticeInfo NoticeInfo
    {
        // Looked up for notice id 501 on first read and then cached. If the lookup returns null,
        // the ?? sees null again and the lookup repeats on every read.
        get { return noticeInfo ?? (noticeInfo = UserInfoUtils.GetNoticeInfo(501)); }
    }
    /// <summary>
    /// -1 means no tab is selected yet, so the first SwitchTab(0) passes the curIdx != idx check.
    /// </summary>
    private int curIdx = -1;

    public override void Start()
    {
        // 创建标题栏
        new Title(base.gameObject, -220,MLString.OverServer, string.Empty, null, MLString.FAN_HUI,new System.Action(MainMenuMeths.Inst.SetBtnMainZhuYe));

        // CreateTabs must run before SwitchTab, because SetBtnState indexes into tabBtns.
        CreateTabs(base.gameObject);
        SwitchTab(0);
    }

    private void CreateTabs(GameObject parent)
    {
        var tabObj = ComUICtrl.CreateObj(parent, new Vector3(0, 85, -220), "TabObj", false);
        for (int i = 0; i < Btn_Names.Length; ++i)
        {
            // A for-loop variable is shared by all iterations. Without this copy, every callback
            // would see i's final value of 4 and fall into the default branch.
            int idx = i;
            // x = -50.2 + 33 * i places the four tabs at -50.2, -17.2, 15.8 and 48.8.
            var btn = ComUICtrl.CreateTexStateButton(tabObj, new Vector3(-50.2f + 33f * i, 0f, 0f),
                "CommonBtnUI/Tab", () => SwitchTab(idx), Btn_Names[i], FontSize.SML, 100, 0f, true);
            btn.spriteText.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            tabBtns.Add(btn);
        }
    }

    private void SwitchTab(int idx)
    {
        // Clicking the tab that is already selected does nothing, so its panel is not rebuilt.
        if (curIdx != idx)
        {
            curIdx = idx;
            SetBtnState(idx);
            switch (idx)
            {
                case 0:
                    CreatePanel<OverServerDescrPanel>(CreateRoot().transform, Vector3.zero);
                    break;
                case 1:
                    CreatePanel<OverServerRankPanel>(CreateRoot().transform, Vector3.zero);
                    break;
                case 2:
                    CreatePanel<OverServerRewardPanel>(CreateRoot().transform, Vector3.zero);
                    break;
                case 3:
                    CreatePanel<OverServerRankRewardPanel>(CreateRoot().transform, Vector3.zero);
                    break;
                default:
                    MyDebug.LogError("Error idx: " + idx);
                    break;
            }
        }
    }

    /// <summary>
    /// Every button is set to state 1, then the chosen one to state 2, so only the selected tab has
    /// state 2.
    /// </summary>
    private void SetBtnState(int idx)
    {
        foreach (var button in this.tabBtns)
        {
            button.SetButtonState(1);     
        }

        this.tabBtns[idx].SetButtonState(2);   
    }

    /// <summary>
    /// Destroying the old root also removes the panel built under it. Unity defers the destroy to
    /// the end of the frame, so the old object lingers until then. The fresh root is what SwitchTab
    /// hands to CreatePanel.
    /// </summary>
    private GameObject CreateRoot()
    {
        if(root)
        {
            GameObject.Destroy(root);
        }

        root = ComUICtrl.CreateObj(base.gameObject,Vector3.zero,"Root",false);

        return root;

    }

}
