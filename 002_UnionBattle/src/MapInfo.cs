using System.Collections.Generic;

namespace UnionBattle
{
    /// <summary>
    /// The union battle map: how many strongholds it has, keyed 0 to StrongholdNum-1.
    /// </summary>
    public class MapInfo
    {
        public int StrongholdNum;
        public Dictionary<int, StrongholdInfo> Strongholds;
    }
}
