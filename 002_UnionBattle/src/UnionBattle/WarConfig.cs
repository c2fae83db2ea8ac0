namespace UnionBattle
{
    /// <summary>
    /// Guild war settings from the game data.
    /// </summary>
    public class WarConfig
    {
        public int OpenLevel;
        public int ApplyNum;
        public int StartTime;
        public int EndTime;
        public int CoolingCost;
        public int HudunCost;
        public WarBuffInfo SingleBuff = new WarBuffInfo();
        public WarBuffInfo GroupBuff = new WarBuffInfo();
    }

    /// <summary>
    /// A guild war buff: its price and its effect in percent.
    /// </summary>
    public class WarBuffInfo
    {
        public int Cost;
        public int BuffEffect;
    }
}
