using System.Collections.Generic;

/// <summary>
/// A guild post from the game data: its effect texts and the permissions (UnionMember.PType values) it grants.
/// </summary>
public class UnionPositionInfo
{
    public string Effect1;
    public string Effect2;
    public Dictionary<int, int> Permission;
}
