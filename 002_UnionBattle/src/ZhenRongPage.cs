/// <summary>
/// The line-up of one card group.
/// </summary>
public class ZhenRongPage : PageBase
{
    public int Group;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZHEN_RONG, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
    }
}
