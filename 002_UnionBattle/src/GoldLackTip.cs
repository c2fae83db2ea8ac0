/// <summary>
/// LackTipPanel for gold.
/// </summary>
public class GoldLackTip : LackTipPanel
{
}
