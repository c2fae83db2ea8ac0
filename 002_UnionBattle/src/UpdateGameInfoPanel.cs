/// <summary>
/// The panel that brings the game data up to date; LoginAction is the last login, kept so that the
/// same server login can be made again after the update.
/// </summary>
public class UpdateGameInfoPanel : MyPanelBase
{
	public static System.Action LoginAction;
}
