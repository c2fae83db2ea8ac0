namespace UnionBattle
{
    /// <summary>
    /// Phase of the guild war as the war-stage reply names it.
    /// </summary>
    public enum BattleStage
    {
        Apply,
        Wait,
        Match,
        Settlement,
    }
}
