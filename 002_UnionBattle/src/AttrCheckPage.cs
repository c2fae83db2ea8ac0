/// <summary>
/// The combat-power check screen, opened over the main page; back closes it.
/// </summary>
public class AttrCheckPage : PageBase
{
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZhuYe_ZhanLi, string.Empty, null, MLString.FAN_HUI, DestroySelf);
    }
}
