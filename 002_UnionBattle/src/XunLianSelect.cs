/// <summary>
/// The choice between the strengthen screens, over the page that opens it; back closes it.
/// </summary>
public class XunLianSelect : PageBase
{
    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZhanLi_XunLian, string.Empty, null, MLString.FAN_HUI, DestroySelf);
    }
}
