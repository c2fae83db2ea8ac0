using UnityEngine;

/// <summary>
/// Officer appointment screen. A post slot hands itself over when tapped; the page keeps it until
/// the slot list settles again.
/// </summary>
internal class UnionAppointPage : UnionPageBase
{
    private UnionPostSlotItem selectedSlot;
    private SpriteText tip;

    public override string HelpStr { get { return MLString.UnionHelp_Appoint; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionAppoint);
        tip = ComUICtrl.CreatText(gameObject, new Vector3(0f, 60f, -1f), "Tip", string.Empty);
    }

    public void PostPartDisabled(UnionPostSlotItem slot)
    {
        selectedSlot = slot;
    }

    public void MemberPartEnable()
    {
        tip.Text = MLString.UnionAppoint_Tip;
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
