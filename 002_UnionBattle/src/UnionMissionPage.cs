/*
 * Shows the union's mission list with a paid refresh control on top. Start builds the scroll list
 * and header, then asks the server for missions. The list is filled only in the response callback,
 * so it stays empty until that reply arrives. Update recomputes the refresh price every frame
 * against a time-of-day discount. The refresh button opens a confirm dialog leading to
 * refreshCallback, which checks permission, currency and remaining uses before sending the request
 * and refilling. FillUIs is the repaint path: it rebuilds the rows, then the counter, the button
 * state and each row's contents.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

internal class UnionMissionPage : UnionPageBase
{
    private UIScrollList list;
    private SpriteText resetTimes;
    private TexButton btnReMission;
    /// <summary>
    /// Starts at the undiscounted config price. Update replaces it with the discounted value, and
    /// both the button label and the currency check in refreshCallback read this field.
    /// </summary>
    private int refreshCost = GameDataMng.GameInfo.UnionConfig.ReMissionCost;
    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    public override string HelpStr
    {
        get { return MLString.UnionHelp_Mission; }
    }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionMission);
        list = CreateScrollList(72.43874f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "List", 80f + 55, true, 0);
        list.spacingAtEnds = false;
        list.snap = true;
        Goblin.CreateSimple(transform, new Vector3(0, 72.43874f, -220f), "CommonBtnUI/bg_xian");
        topUIs();
        WebRequestHelper.UnionGetMissions((msg)=>{
            FillUIs();
        });
    }

    private void topUIs()
    {
        GameObject topObj = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, 81.61095f, -220f), "TopObj", false);
        btnReMission = ComUICtrl.CreateTexButton(topObj, new Vector3(-32.8f, 0), ()=>{
            ComUICtrl.CreateDialog(topObj, MLString._JunTuan_NeiZheng, MLString.QUE_DING, refreshCallback, null, null, -501f, false, MLString.Tip, false);
        }, string.Format(MLString.UnionRemission, refreshCost), "JunShiZhuYan/tiao_1", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.SML, 100);
        btnReMission.StableScale = new Vector3(0.55f, 0.8f, 1f);
        // Shows 0 until FillUIs writes the real remaining count after the server reply.
        resetTimes = ComUICtrl.CreatText(topObj, new Vector3(62, 0), "ResetTimes", string.Format(MLString.UnionRemission_Times, "0"), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }
    /// <summary>
    /// Applies the first discount window that contains the current time of day. Day position is
    /// seconds since midnight after shifting by TimeOffset hours. For example, a matching window
    /// with Count 80 turns a cost of 100 into 80, and integer division truncates, so 15 at Count 50
    /// gives 7. Without the activity, or outside every window, the cost comes back unchanged.
    /// </summary>
    private int getCost(int cost)
    {
        if (UserInfoUtils.IsActivityOpen(ActivityInfo.Union_NeiZhengDaZhe)) {
            int dateTime = (GameDataMng.UserInfo.CurrentTime + GameDataMng.GameInfo.TimeOffset * 3600) % 86400;
            foreach (KeyValuePair<int, Activity.DaZheInfo> act in GameDataMng.UserInfo.Activity.Config.Union_NeiZhenDaZheInfo) {
                Activity.DaZheInfo actConfig = act.Value;
                if (actConfig.StartTime <= dateTime && actConfig.EndTime >= dateTime) {
                    cost = cost * actConfig.Count / 100;
                    break;
                } 
            }
        }
        return cost;
    }
    protected override void Update()
    {
        base.Update();
        // Runs each frame, so a discount window opening or closing updates the label while the
        // page stays open; the text is rewritten only when the price actually changes.
        int newCost = getCost(GameDataMng.GameInfo.UnionConfig.ReMissionCost);
        if (refreshCost != newCost) {
            refreshCost = newCost;
            btnReMission.Text = string.Format(MLString.UnionRemission, refreshCost);
        }
    }
    private void refreshCallback()
    {
        // Checks run in this order: permission, then currency against the current discounted
        // price, then remaining refreshes. The request is sent only when all three pass.
        if (!GameDataMng.UserInfo.Union.UnionMember.CanReMission) {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.UnionRemission_Locked);
        } else {
            if (GameDataMng.UserInfo.YuanBao < refreshCost) {
                PopWindowRoot.instance.MsgBox(MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, MainMenuMeths.Inst.SetChongZhi, MLString.QU_XIAO, null);
            } else {
                if (GameDataMng.UserInfo.Union.ReMissionTimes <= 0) {
                    //剩余次数为0
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.UnionRemission_Exhausted);
                } else {
                    WebRequestHelper.UnionReMission((msg) => {
                        string result = (string)msg["result"];
                        if (result.Equals("Succeed")) {
                            //"刷新成功"
                            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.UnionRemission_Success2);
                        } else {
                            //"刷新失败"
                            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.UnionRemission_Failure2);
                        }
                        // Repaints on both success and failure so the list and counter reflect the
                        // state after the request.
                        FillUIs();
                    });
                }
            }
        }
    }

    public void FillUIs(){
        AddItems();
        resetFixedUIs();
    }
    private void AddItems()
    {
        Dictionary<int, UnionIdioMission> missions = GameDataMng.UserInfo.Union.UnionMember.IdioMission;
        addItems(missions);
    }
    private void addItems(Dictionary<int, UnionIdioMission> missions)
    {
        MyDebug.Assert(missions != null, "Assert error!");
        if (missions == null) {
            return;
        }
        int index = 0;
        // Existing rows are reused by position and simply get new MissionInfo; a row is created
        // only when the list is shorter than the number of missions shown.
        foreach (KeyValuePair<int, UnionIdioMission> kvp in missions) {
            // Lists missions unlocking up to one level above the union's level. For example, at
            // union level 3, missions with UnlockLevel 4 appear and those with 5 are skipped.
            if (kvp.Value.UnlockLevel > GameDataMng.UserInfo.Union.Level + 1) {
                continue;
            } 
            UnionMissionItem item = null;
            if (index >= list.Count) {
                item = ComUICtrl.CreateComponent<UnionMissionItem>(null);
                list.AddItem(item);
            } else {
                item = list.GetItem(index) as UnionMissionItem;
            }
            item.MissionInfo = kvp.Value;
            index++;
        }
        //去除多余的
        for (int i = list.Count - 1; i >= index; i--) {
            // Removes from the end downward so each removal leaves the remaining indices valid;
            // this drops rows left over from a longer previous fill.
            list.RemoveItem(i);
        }
    }

    //刷新固定的UI部分
    private void resetFixedUIs()
    {
        resetTimes.Text = string.Format(MLString.UnionRemission_Times, GameDataMng.UserInfo.Union.ReMissionTimes);
        //更改按钮状态
        if (GameDataMng.UserInfo.Union.ReMissionTimes > 0) {
            btnReMission.SetCommon();
        } else {
            btnReMission.SetGray();
        }
        // Each row redraws from its already assigned MissionInfo, so this has to run after
        // AddItems.
        ResetItemState();
        // Enabled is set after the gray state, so a grayed button still responds to presses; the
        // remaining-times check in refreshCallback then shows the exhausted tip.
        btnReMission.controlIsEnabled = true;
    }

    //遍历所有可执行的任务，找到第一个执行执行的item的下标
    private int checkItems(UIScrollList list)
    {
        // Returns the list index of the first row whose mission reports CanExecute. Returns -1
        // when no row does or the list is empty.
        for (int i = 0; i < list.Count; i++) {
            UnionMissionItem missionItem = list.GetItem(i) as UnionMissionItem;
            if (missionItem != null && missionItem.MissionInfo.CanExecute() == true) {
                return i;
            }
        }
        return -1;
    }
    private void freshMissionsCallback(JsonData msg)
    {
        string result = (string)msg["UpFlag"];
    }

    public int CheckItems()
    {
        return checkItems(list);
    }

    //刷新item状态
    public void ResetItemState()
    {
        for (int i = 0; i < list.Count; i++) {
            UnionMissionItem item = list.GetItem(i) as UnionMissionItem;
            if (item != null) {
                item.FillPart(item.MissionInfo);
            }
        }
    }
    public void ScrollToItem(int index)
    {
        // Takes a row index in the same numbering that CheckItems returns.
        list.ScrollToItem(index, 1f);
    }

}
