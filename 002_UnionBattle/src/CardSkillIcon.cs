/// <summary>
/// Buff icons a battle card shows; the name is the icon's texture under BattlePage/skill_icon.
/// </summary>
public enum CardSkillIcon
{
    shan_0,
    zhun_0,
    nu_0,
    sha_0,
    hu_0,
    tao_0,
}
