/// <summary>
/// The boss of a campaign stage while it is fought (BossStageInfo.BossInfo).
/// </summary>
public class ZhanYiBoss
{
}
