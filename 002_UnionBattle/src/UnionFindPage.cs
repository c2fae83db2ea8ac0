using UnityEngine;

/// <summary>
/// Guild search screen, shown to a player in no guild; back returns to the main page.
/// </summary>
internal class UnionFindPage : UnionPageBase
{
    public override bool IsHelpBtnActive { get { return false; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionFind_Title);
    }

    public override void BackCallback()
    {
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }
}
