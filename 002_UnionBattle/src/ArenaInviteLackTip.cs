/// <summary>
/// LackTipPanel for arena invitations (YaoQingLing).
/// </summary>
public class ArenaInviteLackTip : LackTipPanel
{
}
