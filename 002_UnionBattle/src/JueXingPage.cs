/// <summary>
/// Awakening of one card, chosen through MainCard.
/// </summary>
public class JueXingPage : PageBase
{
    OneCardInfo mainCard;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void MainCard(OneCardInfo card)
    {
        mainCard = card;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, mainCard != null ? mainCard.Name : MLString.ZhanLi_JueXing, string.Empty, null,
            MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainQiangHua);
    }
}
