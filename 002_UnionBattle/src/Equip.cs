/*
 * Panel that draws an equipment card face from static card data. SetEquipD fills the cells of one
 * lazily created sprite with a portrait, an arm icon, a grade frame and an optional dark overlay,
 * and scales the panel by card size.
 */
using UnityEngine;

public class Equip : MyPanelBase
{
    public Goblin m_CardGoblin;
    public bool selectIcon = false;
    public int EquipdOrgID;
    public Goblin[] stars = new Goblin[7];
    public Goblin[] CombinationPoint = new Goblin[GameDataMng.GameInfo.ComNMax];

    public override void Start()
    {
        base.Start();
    }

    public void SetCardInfo(OneEquipInfo equipInfo, CardType cardType,
        bool wantStar = false, bool wantCombPoint = false)
    {
        // Only the original attribute ID and the card type are forwarded.
        SetEquipD(equipInfo.EquipOrgAttr.ID, cardType);
    }

    /// <summary>
    /// 设置卡片通用的
    /// </summary>
    /// <param name="EquipOrgID">卡片的初始ID</param>
    /// <param name="cardType">卡片的种类S M B</param>
    /// <param name="WantBlack">需要黑屏效果</param>
    public void SetEquipD(int EquipOrgID, CardType cardType, bool WantBlack = false, int StarNum = 0, int CombPointNum = -1)
    {
        // Created once and reused, so repeated calls repaint the same sprite.
        if (m_CardGoblin == null)
            m_CardGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, -0.5f), gbd_comm.lv_kuang_0);
        EquipdOrgID = EquipOrgID;
        var CardInfo = GameDataMng.GameInfo.CardAllInfo[EquipOrgID];
        //是否黑屏
        m_CardGoblin.SetCellColor(new Color(0, 0, 0, WantBlack ? 0.5f : 0.0f), 7);
        //缩放
        transform.localScale = cardType == CardType.S ? Vector3.one : Vector3.one * 0.61627907f;

        // Cell 0 takes the portrait, cell 6 the arm icon, and cells 1 to 5 the frame.
        m_CardGoblin.SetCellTexture("CardHead/" + CardInfo.Image, 0, 0, 0.5f);

        m_CardGoblin.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[CardInfo.ArmsID].Image, 6, 0, 0.5f);
        string fileHead = "comm/kuang_";
        // Grades above 5 reuse the grade-5 frame: grade 7 loads comm/kuang_5, and grade 3 loads
        // comm/kuang_3.
        if (CardInfo.Grade <= 5)
        {
            fileHead += CardInfo.Grade;
        }
        else
        {
            fileHead += 5;
        }
        m_CardGoblin.SetCellTexture(fileHead, 1, 0, 0.5f);
        m_CardGoblin.SetCellTexture(fileHead, 2, 0, 0.5f);
        m_CardGoblin.SetCellTexture(fileHead, 3, 0, 0.5f);
        m_CardGoblin.SetCellTexture(fileHead, 4, 0, 0.5f);
        m_CardGoblin.SetCellTexture(fileHead, 5, 0, 0.5f);
    }
}
