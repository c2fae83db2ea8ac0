/// <summary>
/// The invite-code screen, opened over the advisor page; back closes it.
/// </summary>
public class YaoQingMaPage : PageBase
{
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString._YaoQiangMa_Page, string.Empty, null, MLString.FAN_HUI, DestroySelf);
    }
}
