/// <summary>
/// Yesterday's daily ranking; its back button runs the action given to Init.
/// </summary>
public class DailyRankPanel : PageBase
{
    protected DailyRankInfo info;
    protected System.Action back;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void Init(DailyRankInfo info, System.Action back)
    {
        this.info = info;
        this.back = back;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.MeiRiZhanBao, string.Empty, null, MLString.FAN_HUI, () => { if (back != null) back(); });
    }
}
