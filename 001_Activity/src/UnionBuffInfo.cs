/// <summary>
/// A guild buff from the game data (UnionConfig.BuffConfig), which a mission can give.
/// </summary>
public class UnionBuffInfo
{
}
