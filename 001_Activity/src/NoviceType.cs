/// <summary>
/// Kind of a newcomer task (NoviceCondition.Type), which picks the screen it leads to.
/// </summary>
public enum NoviceType
{
    ZhuPage = 1,
    NeiZhengPage,
    NeiZheng,
    Bazaar1,
    Bazaar2,
    Bazaar3,
    Strength,
    GongChengZhan,
    LiuNian,
    JinJiChang,
    YaoQing,
    SheZhi,
}
