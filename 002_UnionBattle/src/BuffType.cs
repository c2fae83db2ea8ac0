// Union war buffs: for the player alone or for the whole group.
public enum BuffType
{
	Single,
	Group,
}
