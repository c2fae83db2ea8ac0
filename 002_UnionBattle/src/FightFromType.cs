/// <summary>
/// Where a battle was started from; the result page words itself after it.
/// </summary>
public enum FightFromType
{
    ChuangGuanBoss,
    ChuangGuanBossDemo1,
    ChuangGuanBossDemo2,
    TiaoZhanBoss,
    BossWithoutResult,
    WanJiaQieCuo,
    UnionBattle,
    UnionTransQD,
    TaoFa,
    Arena,
}
