/*
 * Awake builds the four-cell goblin and one button. The button's tap and long-press callbacks read
 * HeadAct and LongPressAction at press time, so those can be set later. Init first undoes what an
 * earlier Init or SetColor left behind: cell colours, stars, arm icon and combination text. It
 * then fills the cells for the given card or for an empty slot. lockActionTip checks the
 * m_CardInfo that Init keeps. SetColor, SetGray and SetCommon each reach the goblin, the stars and
 * the arm icon together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Card head picture built on gbd_comm.CommonCard: cell 0 background, 1 head, 2 grade frame,
/// 3 cover. Stars, arm icon and combination count sit on top. A tap runs HeadAct, a long press
/// LongPressAction. An empty card shows JianYing when IsSilhouette is set.
/// </summary>
public class CardCommon : MonoBehaviour
{
    Goblin m_CardGoblin;
    GoblinButton m_HeadBtn;
    Goblin m_ArmIcon;
    SpriteText m_CombPoint;
    /// <summary>
    /// Rebuilt on every Init; the old stars are destroyed first, so a reused card does not stack
    /// them.
    /// </summary>
    List<Goblin> m_Stars = new List<Goblin>();
    OneCardInfo m_CardInfo;

    public Action HeadAct;
    public Action LongPressAction;
    public bool HeadClicked;
    public bool IsSilhouette;
    /// <summary>
    /// Used only when the card is empty and IsSilhouette is set.
    /// </summary>
    public string JianYing = "Card/Head/wujiangjianying";
    public bool NotShowArms;
    public bool Selected;

    public Goblin CardGoblin { get { return m_CardGoblin; } }
    public OneCardInfo CardInfo { get { return m_CardInfo; } }

    void Awake()
    {
        m_CardGoblin = Goblin.Create(transform, "card", Vector3.zero, gbd_comm.CommonCard);
        m_HeadBtn = GoblinButton.Create(m_CardGoblin, () => { if (HeadAct != null) HeadAct(); }, 2);
        m_HeadBtn.LongPressCallback = () => { if (LongPressAction != null) LongPressAction(); };
    }

    public void Init(int orgCardId, bool wantStar = true, bool wantCombPoint = false, bool wantBlack = false)
    {
        // Looks the card up by id, then takes the same path as the OneCardInfo overload.
        Init(GameInfoHelp.GetOneCardInfo(orgCardId), wantStar, wantCombPoint, wantBlack);
    }

    public void Init(OneCardInfo cardInfo, bool wantStar = true, bool wantCombPoint = false, bool wantBlack = false)
    {
        m_CardInfo = cardInfo;
        m_CardGoblin.SetCommon();
        // All four cells go back to white, so a colour from an earlier SetColor does not carry
        // over.
        for (int i = 0; i < 4; i++)
        {
            m_CardGoblin.SetCellColor(Color.white, i);
        }
        // Cell 3, the cover, is then half-transparent black when wantBlack is set, and fully
        // transparent otherwise.
        m_CardGoblin.SetCellColor(new Color(0, 0, 0, wantBlack ? 0.5f : 0f), 3);

        foreach (Goblin star in m_Stars)
        {
            Destroy(star.gameObject);
        }
        m_Stars.Clear();
        if (m_ArmIcon != null)
        {
            // Destroyed and cleared, so a card without arms, or an empty slot, shows no icon left
            // from the last card.
            Destroy(m_ArmIcon.gameObject);
            m_ArmIcon = null;
        }
        if (m_CombPoint != null)
        {
            // Only blanked, not destroyed; the same text object is reused when a later card has a
            // combination count.
            m_CombPoint.Text = string.Empty;
        }

        if (cardInfo == null)
        {
            // An empty slot: a grade 0 frame with the silhouette, or nothing, in the head cell.
            m_CardGoblin.SetCellTexture("Card/Head/bb1", 0, 0, 0.5f);
            m_CardGoblin.SetCellTexture("CommonBg/lv_kuang_128_0", 2, 0, 0.5f);
            if (IsSilhouette)
            {
                m_CardGoblin.SetCellTexture(JianYing, 1, 0, 0.5f);
            }
            else
            {
                m_CardGoblin.SetCellColor(Color.clear, 1);
            }
            return;
        }

        m_CardGoblin.SetCellTexture("Card/Head/" + cardInfo.ImageBg, 0, 0, 0.5f);
        m_CardGoblin.SetCellTexture("Card/Head/" + cardInfo.Image, 1, 0, 0.5f);
        // The grade picks the frame: grade 3, for example, gives CommonBg/lv_kuang_128_3.
        m_CardGoblin.SetCellTexture("CommonBg/lv_kuang_128_" + cardInfo.Grade, 2, 0, 0.5f);

        if (wantStar)
        {
            // One star per grade along the bottom edge, 4 units apart.
            for (int i = 0; i < cardInfo.Grade; i++)
            {
                // For grade 3 the stars sit at x = -10, -6 and -2.
                Goblin star = Goblin.CreateSimple(transform, new Vector3(-10f + i * 4, -10f, -1f), "comm/star_Main", null, GBE_Anchor.MiddleCenter);
                m_Stars.Add(star);
            }
        }

        // The arm icon needs NotShowArms unset and OrgAttr present; its picture comes from the
        // CardArm entry keyed by ArmsID.
        if (!NotShowArms && cardInfo.OrgAttr != null)
        {
            m_ArmIcon = Goblin.CreateSimple(transform, new Vector3(-9f, 9f, -1f), "comm/ico_" + GameDataMng.GameInfo.CardArm[cardInfo.ArmsID].Image, null, GBE_Anchor.MiddleCenter);
        }

        if (wantCombPoint && cardInfo.ComN > 0)
        {
            if (m_CombPoint == null)
            {
                m_CombPoint = ComUICtrl.CreatText(gameObject, new Vector3(11f, 11f, -1f), "CombPoint", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Right);
            }
            m_CombPoint.Text = "+" + cardInfo.ComN;
        }
    }

    /// <summary>
    /// True when the card is locked; a non-empty tip is then shown.
    /// </summary>
    public bool lockActionTip(string tip)
    {
        // An empty card, or one that is not locked, returns false and shows nothing.
        if (m_CardInfo == null || !m_CardInfo.LockState)
        {
            return false;
        }
        // A null or empty tip still returns true, only without the popup.
        if (!string.IsNullOrEmpty(tip))
        {
            ComUICtrl.CreatePopTip(tip);
        }
        return true;
    }

    public void SetColor(Color col)
    {
        // Only cells 0 to 2 are tinted; the cover in cell 3 keeps the darkening that Init set.
        for (int i = 0; i < 3; i++)
        {
            m_CardGoblin.SetCellColor(col, i);
        }
        foreach (Goblin star in m_Stars)
        {
            star.SetCellColor(col);
        }
        if (m_ArmIcon != null)
        {
            m_ArmIcon.SetCellColor(col);
        }
    }

    public void SetGray()
    {
        m_CardGoblin.SetGray();
        foreach (Goblin star in m_Stars)
        {
            star.SetGray();
        }
        if (m_ArmIcon != null)
        {
            m_ArmIcon.SetGray();
        }
    }

    public void SetCommon()
    {
        m_CardGoblin.SetCommon();
        foreach (Goblin star in m_Stars)
        {
            star.SetCommon();
        }
        if (m_ArmIcon != null)
        {
            m_ArmIcon.SetCommon();
        }
    }
}
