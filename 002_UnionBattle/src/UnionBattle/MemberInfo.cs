namespace UnionBattle
{
    /// <summary>
    /// One guild member's guild-war record.
    /// </summary>
    public class MemberInfo
    {
        public string Name = string.Empty;
        public int Win;
        public int Lose;
        public int VictoryPoint;
    }
}
