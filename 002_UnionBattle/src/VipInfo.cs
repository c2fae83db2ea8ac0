/// <summary>
/// A VIP level's row of the game data (GameInfo.VipInfoList): the recharge it takes and what it grants.
/// </summary>
public class VipInfo
{
    public int Level;
    public int Rmb;
    public int Class;
    public int IsShowVIP;
    public int EnableDalaba;
    public int EnableYijianJingjiu;
    public int EnableRuchiRuzui;
    public int WujiangLanweiAddend;
    public int UnionHudunAddend;
    public int UnionBattleScoreAdd;
    public bagReward UnionBattleAdd;
}
