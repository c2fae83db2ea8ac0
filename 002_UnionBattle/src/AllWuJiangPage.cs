/// <summary>
/// Every card the player holds; back closes it and shows LastPage again.
/// </summary>
public class AllWuJiangPage : PageBase
{
    /// <summary>
    /// Tells the next card list built that it is this page's list.
    /// </summary>
    public static bool currentpage;

    public MyPanelBase LastPage;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        currentpage = true;
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.WU_JIANG, string.Empty, null, MLString.FAN_HUI, DestroySelf);
    }
}
