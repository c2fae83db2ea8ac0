/*
 * Shows one guild mission as a list row. Setting MissionInfo starts the row if needed and writes
 * the fixed texts, and FillPart writes the changing progress, lock and button state. The button
 * claims the reward when one is ready and otherwise executes the mission. Either reply goes to
 * Refresh, which has the parent UnionMissionPage rebuild its list and scroll to the index that
 * CheckItems returns.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// One guild mission row: title, description, cost and rewards from MissionInfo, and through
/// FillPart the progress, the level lock and an execute or claim button.
/// </summary>
public class UnionMissionItem : UIListItemContainer
{
    UnionIdioMission missionInfo;
    SpriteText title;
    SpriteText descr;
    SpriteText costAndReward;
    SpriteText progress;
    SpriteText lockText;
    TexButton btn;

    /// <summary>
    /// Setting it builds the row if needed and shows the fixed texts; FillPart shows the state.
    /// </summary>
    public UnionIdioMission MissionInfo
    {
        get { return missionInfo; }
        set
        {
            missionInfo = value;
            // Start runs here when the row has not started yet, because the texts written below
            // are created during start-up.
            if (!m_started)
            {
                Start();
            }
            title.Text = missionInfo.Title;
            descr.Text = missionInfo.Descr;
            costAndReward.Text = MLString.XIAO_HAO + MLString.TI_LI + " " + missionInfo.ActionPoint + "  "
                + MLString.TONG_QIAN + " " + missionInfo.YinLiangGet + "  " + MLString.Union_GongXian + " " + missionInfo.PointGet;
        }
    }

    public override void Start2()
    {
        base.Start2();
        Goblin bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_item");
        title = ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, 14.45087f, -1f), "Title", string.Empty, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        descr = ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, 8.492676f, -1f), "Descr", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 90);
        costAndReward = ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, -15f, -1f), "CostAndReward", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        progress = ComUICtrl.CreatText(bg.gameObject, new Vector3(55.9454f, 14.45087f, -1f), "Progress", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);
        lockText = ComUICtrl.CreatText(bg.gameObject, new Vector3(55.9454f, 4f, -1f), "Lock", string.Empty, Color.red, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right);
        btn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(40.50546f, -11.71451f, -2f), OnBtn, MLString.UnionMission_Execute);
    }

    public void FillPart(UnionIdioMission info)
    {
        progress.Text = info.Complete + "%";
        // The lock text shows only while the guild level is below UnlockLevel. For example, level
        // 2 against an UnlockLevel of 3 shows it, and level 3 clears it.
        lockText.Text = GameDataMng.UserInfo.Union.Level < info.UnlockLevel ? string.Format(MLString.UnionMission_LockLevel, info.UnlockLevel) : string.Empty;
        btn.Text = info.CanGetAward() ? MLString.UnionMission_Ereward : MLString.UnionMission_Execute;
        // The button is live when a reward can be claimed or the mission can be executed. The same
        // CanGetAward test picks the label above and the request sent in OnBtn.
        btn.controlIsEnabled = info.CanGetAward() || info.CanExecute();
        if (btn.controlIsEnabled)
        {
            btn.SetCommon();
        }
        else
        {
            btn.SetGray();
        }
    }

    void OnBtn()
    {
        // OnBtn reads missionInfo, as set through MissionInfo, not the info last passed to
        // FillPart.
        if (missionInfo.CanGetAward())
        {
            WebRequestHelper.UnionGetMissionAward(missionInfo.ID, Refresh);
        }
        else
        {
            WebRequestHelper.UnionExcuteMission(missionInfo.ID, Refresh);
        }
    }

    /// <summary>
    /// Rebuilds the page's list from the updated member data and moves to the next executable
    /// mission.
    /// </summary>
    void Refresh(JsonData msg)
    {
        UnionMissionPage page = PageBase.GetParent<UnionMissionPage>(gameObject);
        page.FillUIs();
        int next = page.CheckItems();
        // A negative index means there is no mission to move to, so the list keeps its position.
        if (next >= 0)
        {
            page.ScrollToItem(next);
        }
    }
}
