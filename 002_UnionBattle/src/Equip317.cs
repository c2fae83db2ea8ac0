using UnityEngine;

/// <summary>
/// Big equipment picture on the same cells as the big card: cell 0 type background, 1 equipment,
/// 2 grade frame, 3 cover (kept clear).
/// </summary>
public class Equip317 : MonoBehaviour
{
    Goblin m_EquipGoblin;

    void Awake()
    {
        m_EquipGoblin = Goblin.Create(transform, "equip", Vector3.zero, gbd_comm.CommonCard_B);
        m_EquipGoblin.SetCellColor(Color.clear, 3);
    }

    public void Init(int orgEquipId)
    {
        Init(GameInfoHelp.GetOneEquipInfo(orgEquipId));
    }

    public void Init(OneEquipInfo equipInfo)
    {
        m_EquipGoblin.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", equipInfo.Type, EquipBase.SelectBGLevel(equipInfo.Grade)), 0, 0, 0.5f);
        m_EquipGoblin.SetCellTexture("Equips/" + equipInfo.Image, 1, 0, 0.5f);
        m_EquipGoblin.SetCellTexture("CommonBg/card_kuang_" + equipInfo.Grade, 2, 0, 0.5f);
    }
}
