/*
 * Pairs a count with an entry from GameDataMng.GameInfo.CardAllInfo, asserting the id exists
 * before caching it; the count defaults to one.
 */
using UnityEngine;

public class HuFuInfo
{
    /// <summary>
    /// 虎符id
    /// </summary>
    public int ID;
    /// <summary>
    /// 虎符信息
    /// </summary>
    public CardOrgAttr cardInfo;
    /// <summary>
    /// 虎符数量
    /// </summary>
    public int num;

    public HuFuInfo(int id, int num = 1)
    {
        MyDebug.Assert(GameDataMng.GameInfo.CardAllInfo.ContainsKey(id), "Assert error!");

        ID = id;
        cardInfo = GameDataMng.GameInfo.CardAllInfo[id];
        this.num = num;
    }


}
