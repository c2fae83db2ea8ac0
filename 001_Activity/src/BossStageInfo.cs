using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// boss战副本战关信息
/// </summary>
public class BossStageInfo
{
    /// <summary>
    /// Boss战关卡信息主键
    /// </summary>
	public int ID;

    /// <summary>
    /// 当前BOSS副本号
    /// </summary>
    public int BigID;

    /// <summary>
    /// 当前BOSS副本层数
    /// </summary>
    public int Floor;

    /// <summary>
    /// 0密到50出到100完成
    /// </summary>
    public int Complete;

    /// <summary>
    /// 需要体力
    /// </summary>
    public int ActionPoint;

    /// <summary>
    /// 战斗中魔将信息
    /// </summary>
    public ZhanYiBoss BossInfo;

    /// <summary>
    ///  随机事件(0，无事件
    ///  1，战斗事件
    ///  2，武功学习(NewSkillID) 
    ///  3，门客招募(NewCardID) 
    ///  4，遗忘奇功(NewSkillID,EquipID) 
    ///  5，侠客赠宝(ToolID) 
    ///  6，遭遇匪人(战斗，无损武运)
    ///  7，偶遇劲敌(战斗，有损武运) 
    ///  9，绝世高手(战斗，不掉血) 
    ///  12，宿敌强袭(战斗，清除娃娃，掉落入魔之种) 
    ///  14，失散盟友(战斗，概率得无极宿命卡 ) 
    ///  20，幽灵回廊(战斗，掉落娃娃;玩家血量 &lt;= 15时必掉落娃娃) 
    ///  21，暗沼(战斗，掉落入魔之种)
    /// 22，暴走的布偶(50%入魔)
    /// 23，魔将的侵袭(战斗，清除布偶,全额掉落银两，级别越高银两越多)
    /// )
    /// </summary>
	public int Event;

    /// <summary>
    /// 是否解锁 1:未通关关卡解锁 2:已通关关卡解锁 3:有解锁 0:未解锁
    /// </summary>
	public int Unlock;

    /// <summary>
    /// 上一关的关卡ID
    /// </summary>
    public int LastMap;

    /// <summary>
    /// 战盟好友个数：1：剩余可派遣的个数 2：可派遣上限个数 0或者为空：轻击
    /// </summary>
    public Dictionary<int, int> PeopleNum;

    /// <summary>
    /// 扫荡进入战斗次数 可能存一个空0，最好分析数据才进行计算
    /// </summary>
    public Dictionary<int, Dictionary<int, int>> RewardGain;

    /// <summary>
    /// 银两集合
    /// </summary>
    public int RGold;

    /// <summary>
    /// 战斗副本MAP的次数
    /// </summary>
    public int RCount;
}
