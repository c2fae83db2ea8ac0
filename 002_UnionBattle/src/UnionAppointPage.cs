using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Officer appointment screen. A post slot hands itself over when tapped; the page keeps it until
/// the slot list settles again. The slots slide out, the members to choose from show, and the
/// chosen one is appointed; the vice-chief's slot hands the lead over instead.
/// </summary>
internal class UnionAppointPage : UnionPageBase
{
    private UnionPostSlotItem selectedSlot;
    private SpriteText tip;
    private UIScrollEffectList postList;
    private GameObject memberPart;
    private List<UnionMember> members = new List<UnionMember>();

    public override string HelpStr { get { return MLString.UnionHelp_Appoint; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionAppoint);
        tip = ComUICtrl.CreatText(gameObject, new Vector3(0f, 60f, -1f), "Tip", string.Empty);
        postList = CreateScrollEffectList<UIScrollEffectList>(80f, -60f, "PostList", 133.3f);
        Refresh();
    }

    /// <summary>
    /// The reply holds the members under "UnionMember", keyed by number; each post of the config
    /// between the chief and the common members gets a slot with its holder.
    /// </summary>
    private void Refresh()
    {
        WebRequestHelper.UnionShowMember(msg =>
            {
                members = new List<UnionMember>(GameDataMng.JsonToObject<Dictionary<int, UnionMember>>(msg["UnionMember"]).Values);
                postList.ClearList(true);
                List<int> posts = new List<int>(GameDataMng.GameInfo.UnionConfig.UnionPosition.Keys);
                posts.Sort();
                foreach (int post in posts)
                {
                    if (post <= (int)UnionMember.PostType.Chief || post >= (int)UnionMember.PostType.Normal)
                        continue;
                    UnionPostSlotItem slot = ComUICtrl.CreateComponent<UnionPostSlotItem>(null);
                    postList.AddItem(slot);
                    slot.PostType = (UnionMember.PostType)post;
                    slot.FillUIs(members.Find(m => m.PLevel == post));
                }
                postList.MoveFromRight(0.1f);
            });
    }

    public void PostPartDisabled(UnionPostSlotItem slot)
    {
        if (slot.PostType == UnionMember.PostType.Vice && slot.Member != null)
        {
            UnionMember vice = slot.Member;
            PopWindowRoot.instance.MsgBox(MLString.UnionDemiss_Tip, MLString.QUE_DING, () =>
                {
                    WebRequestHelper.UnionDemiss(vice.ID, msg =>
                        {
                            if ((string)msg["result"] == "Succeed")
                                UnionPage.Inst.SwitchPanel(UnionPanel.Appoint);
                        });
                }, MLString.QU_XIAO);
            return;
        }
        selectedSlot = slot;
        postList.MoveToLeft(0.1f);
    }

    /// <summary>
    /// Shows the members who may take the chosen post: all but the player and its holder.
    /// </summary>
    public void MemberPartEnable()
    {
        tip.Text = MLString.UnionAppoint_Tip;
        memberPart = ComUICtrl.CreateObj(gameObject, Vector3.zero, "MemberPart");
        float y = 45f;
        foreach (UnionMember member in members)
        {
            if (member.ID == GameDataMng.UserInfo.ID || member.PLevel == (int)selectedSlot.PostType)
                continue;
            UnionMember chosen = member;
            GameObject row = ComUICtrl.CreateObj(memberPart, new Vector3(0f, y, -1f), "Member_" + member.ID);
            ComUICtrl.CreatText(row, new Vector3(-30f, 0f, -1f), "Name", member.NickName);
            ComUICtrl.CreateTexButton(row, new Vector3(40f, 0f, -1f), () => Appoint(chosen), MLString.UnionPost_Selected, "CommonBtnUI/button_H").gameObject.name = "Select_" + member.ID;
            y -= 14f;
        }
        if (y == 45f)
            ComUICtrl.CreatText(memberPart, new Vector3(0f, y, -1f), "EmptyTip", MLString.UnionAppoint_EmptyTip);
        ComUICtrl.CreateTexButton(memberPart, new Vector3(0f, -60f, -1f), () =>
            {
                Destroy(memberPart);
                postList.MoveFromLeft(0.1f);
            }, MLString.QU_XIAO, "CommonBtnUI/button_H");
    }

    /// <summary>
    /// The post's holder, if any, is sent as the one replaced; the slots come back refreshed.
    /// </summary>
    private void Appoint(UnionMember member)
    {
        int replaceID = selectedSlot.Member == null ? 0 : selectedSlot.Member.ID;
        WebRequestHelper.UnionAppointMember(member.ID, selectedSlot.PostType, replaceID, msg =>
            {
                if ((string)msg["result"] != "Succeed")
                {
                    ComUICtrl.CreatePopTip(MLString.UnionAppoint_Failure);
                    return;
                }
                Destroy(memberPart);
                Refresh();
            });
    }

    public void CheckBtnEnable()
    {
        selectedSlot = null;
        tip.Text = string.Empty;
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }
}
