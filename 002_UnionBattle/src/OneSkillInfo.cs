/// <summary>
/// A card skill's row of the game data (GameInfo.CardSkill); Pro and Effect grow per skill level.
/// </summary>
public class OneSkillInfo
{
    public int ID;
    public string Name;
    public string Desc;
    public int LevelCap;
    public int Pro;
    public int ProGrowth;
    public int Effect;
    public int EffectGrowth;
}
