/// <summary>
/// Conquest: the players that can be attacked, as the server lists them.
/// </summary>
public class GeRenZhanPage : PageBase
{
    TaoFaPlayerList players;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void SetData(TaoFaPlayerList players)
    {
        this.players = players;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZhanLi_TaoFa, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
    }
}
