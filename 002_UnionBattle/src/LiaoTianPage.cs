/// <summary>
/// The world chat page.
/// </summary>
public class LiaoTianPage : PageBase
{
    /// <summary>
    /// Whether a tap on the marquee may open the chat.
    /// </summary>
    public static bool IsLiaotianClickable = true;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.LIAO_TIAN_SHI, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
    }
}
