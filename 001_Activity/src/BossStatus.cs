/// <summary>
/// State of the player's boss (BossInfo.bossStatus).
/// </summary>
public enum BossStatus
{
    NOTOPEN,
    Undefeated,
    Fighting,
    Victory,
    Loss,
}
