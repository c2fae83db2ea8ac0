using UnityEngine;

/// <summary>
/// 玩家关卡信息
/// </summary>
/// <remarks>int* : 为0的时候关卡未解锁，为1的时候关卡已经解锁但是还没有完成，为2的时候关卡完成</remarks>
public class UserFuBen
{
    /// <summary>
    /// 完成
    /// </summary>
    public int Complete;

    /// <summary>
    /// 随机事件
    /// </summary>
    public int Event;

    /// <summary>
    /// 城市ID 主键
    /// </summary>
    public int ID;

    /// <summary>
    /// 名字
    /// </summary>
    public string Name;

    /// <summary>
    /// 消耗
    /// </summary>
    public int  Consume;

    /// <summary>
    /// 数量
    /// </summary>
    public int Number;

    /// <summary>
    /// 是否已攻破
    /// </summary>
    public int  Arms;

    /// <summary>
    /// 传说颜色卡牌
    /// </summary>
    public int Color;

    /// <summary>
    /// 等级
    /// </summary>
    public int Level;

    /// <summary>
    /// 我方兵力值
    /// </summary>
    public int MyTroops;

    /// <summary>
    /// 敌方兵力值
    /// </summary>
    public int EnemyTroops;

    /// <summary>
    /// 我方当前兵力值
    /// </summary>
    public int MyTotalTroops;

    /// <summary>
    /// 敌方当前兵力值
    /// </summary>
    public int EnemyTotalTroops;
    /// <summary>
    /// 战斗奖励
    /// </summary>
    public bagReward BagReward;
}
