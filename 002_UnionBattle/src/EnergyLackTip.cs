/// <summary>
/// LackTipPanel for energy.
/// </summary>
public class EnergyLackTip : LackTipPanel
{
}
