using UnityEngine;

/// <summary>
/// Guild creation screen; back returns to the guild search.
/// </summary>
internal class UnionCreatePage : UnionPageBase
{
    public override bool IsHelpBtnActive { get { return false; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionCreate_Title);
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.FindUnion);
    }
}
