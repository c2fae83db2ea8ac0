/// <summary>
/// LackTipPanel for conquer orders (Gongxun).
/// </summary>
public class ConquerOrderLackTip : LackTipPanel
{
}
