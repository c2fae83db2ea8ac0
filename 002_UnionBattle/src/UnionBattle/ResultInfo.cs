using System.Collections.Generic;

namespace UnionBattle
{
    /// <summary>
    /// Reply of the war history: both guilds, the members' records and the bombs thrown.
    /// </summary>
    public class ResultInfo
    {
        public class UnionResult
        {
            public string Name = string.Empty;
            public bool IsWinner;
            public int VictoryPoint;
            public int Member;
        }

        public UnionResult UnionOne = new UnionResult();
        public UnionResult UnionTwo = new UnionResult();
        public Dictionary<int, MemberInfo> RankList = new Dictionary<int, MemberInfo>();
        public Dictionary<int, BombInfo> BombList = new Dictionary<int, BombInfo>();
    }
}
