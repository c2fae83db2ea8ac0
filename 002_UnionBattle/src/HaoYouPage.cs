/// <summary>
/// The friends screen, opened alone from the main menu; its back button returns to the main page.
/// </summary>
public class HaoYouPage : PageBase
{
    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.HAO_YOU, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
    }
}
