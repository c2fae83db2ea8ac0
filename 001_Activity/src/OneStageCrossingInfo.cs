using UnityEngine;

/// <summary>
/// 玩家跨服挑战关卡信息
/// </summary>
public class OneStageCrossingInfo
{
    /// <summary>
    /// 玩家ID
    /// </summary>
    public int ID;

    /// <summary>
    /// 城市ID
    /// </summary>
    public int MapInfoID;

    /// <summary>
    /// 关卡是否关闭如果Complete是50的时候说明不能强攻了
    /// </summary>
    public int Complete;

    /// <summary>
    /// (宿命卡)搜索标志(1为找到已经搜索到地方), 全部搜完，通关成功
    /// </summary>
    public int Find1;

    /// <summary>
    /// (完美宿命卡)搜索标志(1为找到已经搜索到地方), 全部搜完，通关成功
    /// </summary>
    public int Find2;

    /// <summary>
    /// (魔将卡)搜索标志(1为找到已经搜索到地方), 全部搜完，通关成功
    /// </summary>
    public int Find3;

    /// <summary>
    /// 是否正在揽回中
    /// </summary>
    public int IsRecovery;

    /// <summary>
    /// 关卡次数(连续成功次数)
    /// </summary>
    public int Count;

    /// <summary>
    /// 通关 
    /// </summary>
    public int BossDefeated;

    /// <summary>
    /// Boss stage: the stage is at 100 completion and the boss is not yet marked defeated.
    /// </summary>
    public bool IsBossState()
    {
        return Complete == 100 && BossDefeated != 1;
    }
}
