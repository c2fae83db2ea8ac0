using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Equipment picture on gbd_comm.CommonEquip: cell 0 type background, 1 equipment, 2 grade frame,
/// with one star per grade below.
/// </summary>
public class EquipBase : MyPanelBase
{
    Goblin m_EquipGoblin;
    List<Goblin> m_Stars = new List<Goblin>();

    /// <summary>
    /// The level of the "EquipBG/type_{type}_{level}" background for a grade.
    /// </summary>
    public static int SelectBGLevel(int grade)
    {
        return grade;
    }

    public void Init(OneEquipInfo equipInfo)
    {
        if (m_EquipGoblin == null)
        {
            m_EquipGoblin = Goblin.Create(transform, "equip", Vector3.zero, gbd_comm.CommonEquip);
            m_EquipGoblin.SetCellColor(Color.clear, 3);
        }
        foreach (Goblin star in m_Stars)
        {
            Destroy(star.gameObject);
        }
        m_Stars.Clear();

        m_EquipGoblin.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", equipInfo.Type, SelectBGLevel(equipInfo.Grade)), 0, 0, 0.5f);
        m_EquipGoblin.SetCellTexture("Equips/" + equipInfo.Image, 1, 0, 0.5f);
        m_EquipGoblin.SetCellTexture("CommonBg/lv_kuang_128_" + equipInfo.Grade, 2, 0, 0.5f);
        for (int i = 0; i < equipInfo.Grade; i++)
        {
            m_Stars.Add(Goblin.CreateSimple(transform, new Vector3(-10f + i * 4, -10f, -1f), "comm/star_Main", null, GBE_Anchor.MiddleCenter));
        }
    }
}
