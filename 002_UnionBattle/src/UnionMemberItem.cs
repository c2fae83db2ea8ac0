/// <summary>
/// Row of the guild member list. Its button kicks a member of lower post for one who may dismiss,
/// and on the player's own row quits the guild, or dissolves it for one who may.
/// </summary>
internal class UnionMemberItem : UnionMemberBase
{
    protected override void fillUIs(UnionMember member)
    {
        // Rows are filled as soon as they are added, before the frame that starts them.
        if (!m_started)
        {
            Start();
        }
        base.fillUIs(member);
        UnionMember self = GameDataMng.UserInfo.Union.UnionMember;
        btn.gameObject.SetActive(true);
        if (member.ID == GameDataMng.UserInfo.ID && self.CanDissolveUnion)
        {
            btn.Text = MLString.Union_Dissolve;
        }
        else if (member.ID == GameDataMng.UserInfo.ID && self.CanQuit)
        {
            btn.Text = MLString.Union_Quit;
        }
        else if (member.ID != GameDataMng.UserInfo.ID && self.CanDismiss && self.PLevel < member.PLevel)
        {
            btn.Text = MLString.Union_Banish;
        }
        else
        {
            btn.gameObject.SetActive(false);
        }
    }

    protected override void btnCallback()
    {
        PageBase.GetParent<UnionMemberPage>(gameObject).MemberAction(member);
    }
}
