using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Equipment picture built on gbd_comm.CommonEquip: cell 0 type background, 1 equipment,
/// 2 grade frame, 3 cover; stars on top. A tap runs HeadAct. An empty slot shows JianYing.
/// </summary>
public class EquipCommon : MonoBehaviour
{
    Goblin m_CardGoblin;
    List<Goblin> m_Stars = new List<Goblin>();
    OneEquipInfo m_EquipInfo;

    public Action HeadAct;
    public string JianYing;

    public Goblin CardGoblin { get { return m_CardGoblin; } }

    /// <summary>
    /// The level of the "EquipBG/type_{type}_{level}" background for a grade, as EquipBase picks it.
    /// </summary>
    public static int SelectBGLevel(int grade)
    {
        return EquipBase.SelectBGLevel(grade);
    }

    void Awake()
    {
        m_CardGoblin = Goblin.Create(transform, "equip", Vector3.zero, gbd_comm.CommonEquip);
        GoblinButton.Create(m_CardGoblin, () => { if (HeadAct != null) HeadAct(); }, 2);
    }

    public void Init(int orgEquipId, bool wantStar = true, bool wantBlack = false)
    {
        Init(GameInfoHelp.GetOneEquipInfo(orgEquipId), wantStar, wantBlack);
    }

    public void Init(OneEquipInfo equipInfo, bool wantStar = true, bool wantBlack = false)
    {
        m_EquipInfo = equipInfo;
        m_CardGoblin.SetCommon();
        for (int i = 0; i < 4; i++)
        {
            m_CardGoblin.SetCellColor(Color.white, i);
        }
        m_CardGoblin.SetCellColor(new Color(0, 0, 0, wantBlack ? 0.5f : 0f), 3);
        foreach (Goblin star in m_Stars)
        {
            Destroy(star.gameObject);
        }
        m_Stars.Clear();

        if (equipInfo == null)
        {
            if (string.IsNullOrEmpty(JianYing))
            {
                m_CardGoblin.SetCellColor(Color.clear, 0);
            }
            else
            {
                m_CardGoblin.SetCellTexture(JianYing, 0, 0, 0.5f);
            }
            m_CardGoblin.SetCellColor(Color.clear, 1);
            m_CardGoblin.SetCellColor(Color.clear, 2);
            return;
        }

        m_CardGoblin.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", equipInfo.Type, SelectBGLevel(equipInfo.Grade)), 0, 0, 0.5f);
        m_CardGoblin.SetCellTexture("Equips/" + equipInfo.Image, 1, 0, 0.5f);
        m_CardGoblin.SetCellTexture("CommonBg/lv_kuang_128_" + equipInfo.Grade, 2, 0, 0.5f);

        if (wantStar)
        {
            // One star per grade along the bottom edge, 4 units apart.
            for (int i = 0; i < equipInfo.Grade; i++)
            {
                m_Stars.Add(Goblin.CreateSimple(transform, new Vector3(-10f + i * 4, -10f, -1f), "comm/star_Main", null, GBE_Anchor.MiddleCenter));
            }
        }
    }

    /// <summary>
    /// True when the equipment is locked; a non-empty tip is then shown.
    /// </summary>
    public bool lockActionTip(string tip)
    {
        if (m_EquipInfo == null || !m_EquipInfo.LockState)
        {
            return false;
        }
        if (!string.IsNullOrEmpty(tip))
        {
            ComUICtrl.CreatePopTip(tip);
        }
        return true;
    }

    public void SetGray()
    {
        m_CardGoblin.SetGray();
        foreach (Goblin star in m_Stars)
        {
            star.SetGray();
        }
    }
}
