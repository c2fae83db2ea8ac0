/// <summary>
/// LackTipPanel for appraisal stones (JianDingShi).
/// </summary>
public class AppraisalRockLackTip : LackTipPanel
{
}
