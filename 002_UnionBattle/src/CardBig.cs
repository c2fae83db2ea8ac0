using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Big card picture on gbd_comm.CommonCard_B: cell 0 background, 1 picture, 2 grade frame, 3 cover.
/// Stars and the combination count sit on top. An empty card shows the silhouette.
/// </summary>
public class CardBig : MonoBehaviour
{
    protected Goblin m_CardGoblin;
    List<Goblin> m_Stars = new List<Goblin>();
    SpriteText m_CombPoint;

    protected virtual void Awake()
    {
        m_CardGoblin = Goblin.Create(transform, "card", Vector3.zero, gbd_comm.CommonCard_B);
    }

    public void Init(OneCardInfo cardInfo, bool wantStar, bool wantCombPoint, bool wantBlack)
    {
        foreach (Goblin star in m_Stars)
        {
            Destroy(star.gameObject);
        }
        m_Stars.Clear();
        if (m_CombPoint != null)
        {
            m_CombPoint.Text = string.Empty;
        }
        m_CardGoblin.SetCellColor(new Color(0, 0, 0, wantBlack ? 0.5f : 0f), 3);

        if (cardInfo == null)
        {
            // The same silhouette and background that OneCardInfo falls back to without a card row.
            m_CardGoblin.SetCellTexture("CardBG/bb1", 0, 0, 0.5f);
            m_CardGoblin.SetCellTexture("Cards/wujiangjianying", 1, 0, 0.5f);
            m_CardGoblin.SetCellTexture("CommonBg/card_kuang_0", 2, 0, 0.5f);
            return;
        }
        m_CardGoblin.SetCellTexture("CardBG/" + cardInfo.ImageBg, 0, 0, 0.5f);
        m_CardGoblin.SetCellTexture("Cards/" + cardInfo.Image, 1, 0, 0.5f);
        m_CardGoblin.SetCellTexture("CommonBg/card_kuang_" + cardInfo.Grade, 2, 0, 0.5f);

        if (wantStar)
        {
            for (int i = 0; i < cardInfo.Grade; i++)
            {
                m_Stars.Add(Goblin.CreateSimple(transform, new Vector3(-30.39709f + 7.56874f * i, -30.27364f, -5f), "CardGroupItem/Star2"));
            }
        }
        if (wantCombPoint && cardInfo.ComN > 0)
        {
            if (m_CombPoint == null)
            {
                m_CombPoint = ComUICtrl.CreatText(gameObject, new Vector3(30f, 40f, -5f), "CombPoint", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Right);
            }
            m_CombPoint.Text = "+" + cardInfo.ComN;
        }
    }
}
