/// <summary>
/// LackTipPanel for refreshers.
/// </summary>
public class RefresherLackTip : LackTipPanel
{
}
