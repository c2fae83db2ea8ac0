using System.Collections.Generic;

namespace UnionBattle
{
    /// <summary>
    /// Reply of the war point ranking: members' records by rank.
    /// </summary>
    public class RankList : Dictionary<int, MemberInfo>
    {
    }
}
