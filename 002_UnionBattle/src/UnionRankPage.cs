using UnityEngine;

/// <summary>
/// Guild ranking screen; back returns to the panel it was opened from.
/// </summary>
internal class UnionRankPage : UnionPageBase
{
    public UnionPanel FromPanel = UnionPanel.Home;
    public bool IsTodayRank;

    public override string HelpStr { get { return MLString.UnionHelp_Rank; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionRank);
        if (IsTodayRank)
            ComUICtrl.CreatText(gameObject, new Vector3(0f, 60f, -1f), "Today", MLString.UnionRank_Today);
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(FromPanel);
    }
}
