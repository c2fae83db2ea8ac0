using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 竞技场玩家信息
/// </summary>
public class PVPUserInfo
{
    /// <summary>
    /// 位置ID
    /// </summary>
    public int ID;

    /// <summary>
    /// 官阶
    /// </summary>
    public int MilitaryRank;

    /// <summary>
    /// 玩家昵称
    /// </summary>
    public string NickName;

    /// <summary>
    /// 等级
    /// </summary>
    public int Level;

    /// <summary>
    /// 雄魄
    /// </summary>
    public int Soul;

    /// <summary>
    /// 主卡ID
    /// </summary>
    public int MainCardID;

    /// <summary>
    /// key ：1强，2中等，3弱
    /// </summary>
    public Dictionary<int, int> CardGroupID;

    /// <summary>
    /// 好友数量
    /// </summary>
    public int FriendCount;

    /// <summary>
    /// Vip等级
    /// </summary>
    public int Vip;

    /// <summary>
    /// 经验
    /// </summary>
    public int Exp;

    /// <summary>
    /// 胜利次数
    /// </summary>
    public int PVPWin;

    /// <summary>
    /// 银两
    /// </summary>
    public int Gold;

    /// <summary>
    /// 单挑增加酒泡
    /// </summary>
    public int ZuiJiu;

    /// <summary>
    /// 玩家获得官职的功勋值
    /// </summary>
    public int winExploit;

    /// <summary>
    /// 玩家官职达到需要的全部功勋值
    /// </summary>
    public int allExploit;
}
