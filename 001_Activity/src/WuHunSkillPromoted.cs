/// <summary>
/// Plain data record holding an id, skill_id and user_id with a level.
/// </summary>
public class WuHunSkillPromoted
{
	public int id;
	public int skill_id;
	public int user_id;
	public int level;
}
