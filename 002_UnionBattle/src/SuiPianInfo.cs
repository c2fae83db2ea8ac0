/*
 * Pairs a count with an entry from GameDataMng.GameInfo.Equip, asserting the id exists before
 * caching it; the count defaults to one.
 */
using UnityEngine;

public class SuiPianInfo
{
    /// <summary>
    /// 碎片id
    /// </summary>
    public int ID;
    /// <summary>
    /// 碎片信息
    /// </summary>
    public EquipOrgAttr equipInfo;
    /// <summary>
    /// 碎片数量
    /// </summary>
    public int num;

    public SuiPianInfo(int id, int num = 1)
    {
        MyDebug.Assert(GameDataMng.GameInfo.Equip.ContainsKey(id), "Assert error!");

        ID = id;
        equipInfo = GameDataMng.GameInfo.Equip[id];
        this.num = num;
    }


}
