/// <summary>
/// The card picker of the trial page (LiLianPage).
/// </summary>
public class LiLianWuJiangSelectedPage : ChooseWuJiangPage
{
}
