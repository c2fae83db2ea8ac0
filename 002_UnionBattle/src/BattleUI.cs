/// <summary>
/// The layer of the battle page above the field: round, skip button, skill banners and talk.
/// </summary>
public class BattleUI : MyPanelBase
{
}
