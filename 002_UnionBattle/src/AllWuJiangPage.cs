/// <summary>
/// Every card the player holds, as a list; a row's button opens the card's details. Back closes it.
/// </summary>
public class AllWuJiangPage : ChooseWuJiangPage
{
    /// <summary>
    /// Tells the next card list built that it is this page's list.
    /// </summary>
    public static bool currentpage;

    public MyPanelBase LastPage;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        currentpage = true;
        TitleText = MLString.WU_JIANG;
        Init(card => PagesRoot.CreatePage<CardInfoPage>(false).Init(card));
        base.Start();
    }
}
