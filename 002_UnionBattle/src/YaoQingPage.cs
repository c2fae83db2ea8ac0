/// <summary>
/// The invite screen, opened over the page that asks for it; back closes it.
/// </summary>
public class YaoQingPage : PageBase
{
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZHU_YAN_XIANG_XI_YAOQING, string.Empty, null, MLString.FAN_HUI, DestroySelf);
    }
}
