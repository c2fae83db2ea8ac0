using System.Collections.Generic;

namespace UnionBattle
{
    /// <summary>
    /// Reply of the enemy guild's member list.
    /// </summary>
    public class OpponentList : Dictionary<int, MemberInfo>
    {
    }
}
