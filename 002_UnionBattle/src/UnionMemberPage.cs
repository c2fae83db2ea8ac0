using UnityEngine;

/// <summary>
/// Guild member list screen; back returns to the guild home.
/// </summary>
internal class UnionMemberPage : UnionPageBase
{
    public override bool IsHelpBtnActive { get { return false; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionMemberList);
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }
}
