/// <summary>
/// The sub-panels of the guild page that UnionPage.SwitchPanel opens.
/// </summary>
public enum UnionPanel
{
    Null,
    Create,
    FindUnion,
    Home,
    Member,
    Affairs,
    Apply,
    Appoint,
    Notice,
    Rank,
    Shop,
    Temple,
    Chat,
    YunLiang,
    TransRank,
    UnionBattle,
    Battle,
    BattleApply,
    BattleCityInfo,
    BattleGroup,
    BattleOpponent,
    BattleRank,
    BattleResult,
    BattleReward,
    BattleSignUp,
    ShowAnalysis,
    ShowEnemy,
}
