/// <summary>
/// Break-through of one card.
/// </summary>
public class TuPoPage : PageBase
{
    public OneCardInfo MainCardInfo;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MainCardInfo.Name, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainQiangHua);
    }
}
