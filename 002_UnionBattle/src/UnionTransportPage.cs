using UnityEngine;

/// <summary>
/// Guild transport screen; back returns to the guild home.
/// </summary>
internal class UnionTransportPage : UnionPageBase
{
    public override string HelpStr { get { return MLString.UnionTransport_Help; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionTransport);
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }
}
