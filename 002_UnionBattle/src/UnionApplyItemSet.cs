using System.Collections.Generic;

/// <summary>
/// Reply listing the players applying to join the guild.
/// </summary>
public class UnionApplyItemSet
{
    public Dictionary<int, UnionMember> PlayerInfo = new Dictionary<int, UnionMember>();
}
