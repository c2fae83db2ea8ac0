/// <summary>
/// An equipment skill's row of the game data (GameInfo.EquipSkill); Pro and Effect grow per skill level.
/// </summary>
public class EquipSkillInfo
{
    public string Name;
    public string Descr;
    public int Pro;
    public int ProGrowth;
    public int Effect;
    public int EffectGrowth;
}
