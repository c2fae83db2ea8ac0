using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Guild member list screen; back returns to the guild home. A row's button kicks the member, or
/// on the player's own row quits or dissolves the guild, each after a confirmation.
/// </summary>
internal class UnionMemberPage : UnionPageBase
{
    private UIScrollList memberList;

    public override bool IsHelpBtnActive { get { return false; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionMemberList);
        memberList = CreateScrollList(80f, -60f, "MemberList", 133.3f);
        Refresh();
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    /// <summary>
    /// The reply holds the members under "UnionMember", keyed by number.
    /// </summary>
    private void Refresh()
    {
        WebRequestHelper.UnionShowMember(msg =>
            {
                memberList.ClearList(true);
                Dictionary<int, UnionMember> members = GameDataMng.JsonToObject<Dictionary<int, UnionMember>>(msg["UnionMember"]);
                foreach (UnionMember member in members.Values)
                {
                    UnionMemberItem item = ComUICtrl.CreateComponent<UnionMemberItem>(null);
                    memberList.AddItem(item);
                    item.FillUIs(member);
                }
            });
    }

    public void MemberAction(UnionMember member)
    {
        UnionMember self = GameDataMng.UserInfo.Union.UnionMember;
        if (member.ID != GameDataMng.UserInfo.ID)
        {
            PopWindowRoot.instance.MsgBox(MLString.UnionBanish_Admit, MLString.QUE_DING, () =>
                {
                    WebRequestHelper.UnionKickMember(member.ID, msg => Refresh());
                }, MLString.QU_XIAO);
        }
        else if (self.CanDissolveUnion)
        {
            PopWindowRoot.instance.MsgBox(MLString.UnionDissolve_Admit, MLString.QUE_DING, () =>
                {
                    WebRequestHelper.UnionDissolve(LeaveUnion);
                }, MLString.QU_XIAO);
        }
        else
        {
            PopWindowRoot.instance.MsgBox(MLString.UnionQuit_Admit, MLString.QUE_DING, () =>
                {
                    WebRequestHelper.QuitUnion(member.ID, LeaveUnion);
                }, MLString.QU_XIAO);
        }
    }

    /// <summary>
    /// Out of the guild, the player is sent to the guild search, as one in no guild is.
    /// </summary>
    private void LeaveUnion(JsonData msg)
    {
        if ((string)msg["result"] != "Succeed")
        {
            return;
        }
        ComUICtrl.CreatePopTip(MLString.UnionQuit_Success);
        GameDataMng.UserInfo.Union.ID = 0;
        UnionPage.Inst.SwitchPanel(UnionPanel.FindUnion);
    }
}
