/// <summary>
/// A war soul skill: its id, icon and description.
/// </summary>
public class WuHunSkillLevelUp
{
    public int id;
    public string image;
    public string desc;
}
