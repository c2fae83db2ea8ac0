/// <summary>
/// The local reminder (alarm) service; the settings page switches it on and off.
/// </summary>
public class AlarmerBase
{
	public bool Enable;
}
