using UnityEngine;

/// <summary>
/// Guild chat screen, given the chat reply and the tab to show; back returns to the guild home.
/// </summary>
internal class UnionLiaoTianPage : UnionPageBase
{
    private ChatUnionContext context;
    private string tabIndex;

    public override bool IsHelpBtnActive { get { return false; } }

    public void SetData(ChatUnionContext context, string tabIndex)
    {
        this.context = context;
        this.tabIndex = tabIndex;
    }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionLiaoTian_Title);
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }
}
