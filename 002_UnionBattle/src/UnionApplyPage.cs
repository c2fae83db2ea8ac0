using UnityEngine;

/// <summary>
/// List of players applying to join, as fetched by the guild home; back returns there.
/// </summary>
internal class UnionApplyPage : UnionPageBase
{
    private UnionApplyItemSet itemSet;

    public override bool IsHelpBtnActive { get { return false; } }

    public void SetData(UnionApplyItemSet itemSet)
    {
        this.itemSet = itemSet;
    }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionApply);
        float y = 60f;
        foreach (UnionMember member in itemSet.PlayerInfo.Values)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(0f, y, -1f), "Name", member.NickName);
            y -= 12f;
        }
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }
}
