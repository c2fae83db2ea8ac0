/*
 * Plain data holder with three public fields and no behavior.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 福神信息
/// </summary>
public class CaiShenData
{
    #region 变量

    public int Reward;
    public int LessNum;
    public Dictionary<int, string> Message;

    #endregion
}
