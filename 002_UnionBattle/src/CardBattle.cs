using UnityEngine;

/// <summary>
/// The health bar drawn beside a battle card's picture, green for the own side and red for the
/// enemy. The bar follows the rect BattleCard hands it, in pixels, its bottom at (x, y).
/// </summary>
public class CardBattle : MonoBehaviour
{
    const float PixelToLocal = 0.20833333f;
    Goblin m_HpBar;

    public void Init(OneCardInfo cardInfo, bool isMyCard, int battleIdx)
    {
        Goblin hpBg = Goblin.CreateSimple(transform, new Vector3(44 * PixelToLocal, -60 * PixelToLocal, -2f), "blackwhite/black", new Rect(0, 0, 6, 105), GBE_Anchor.LowerLeft);
        hpBg.transform.Rotate(-BattleField.RotationX, 0f, 0f);
        m_HpBar = Goblin.CreateSimple(hpBg.transform, new Vector3(0, 0, -0.5f), "blackwhite/white", new Rect(0, 0, 6, 105), GBE_Anchor.LowerLeft);
        m_HpBar.SetCellColor(isMyCard ? Color.green : Color.red);
    }

    public void setHpRect(Rect hpRect)
    {
        Transform bg = m_HpBar.transform.parent;
        bg.localPosition = new Vector3(hpRect.x * PixelToLocal, hpRect.y * PixelToLocal, bg.localPosition.z);
        m_HpBar.transform.localScale = new Vector3(hpRect.width / m_HpBar.SizeRect.width, hpRect.height / m_HpBar.SizeRect.height, 1);
    }

    public void SetGray()
    {
        foreach (Goblin gb in GetComponentsInChildren<Goblin>())
        {
            gb.SetGray();
        }
    }
}
