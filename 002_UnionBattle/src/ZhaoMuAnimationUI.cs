/*
 * Page that plays a recruit animation and then hands the recruited cards to a gain-card page.
 * recuritInfo and houseType must be set before Start. Start picks the highest card Grade and
 * creates the animation from it. Update polls until the animation stops, then destroys it and
 * calls PopCard.
 */
using UnityEngine;

public class ZhaoMuAnimationUI :PageBase
{
    public bool canSkip = false;
    public ZhaoMuItem.RecuritRet recuritInfo;
    public int houseType;
    zhaomuanim m_ZhaomuAnim;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();

        int grade = 0;
        foreach (int cardId in recuritInfo.Card.Values)
        {
            int tempGrade = GameDataMng.UserInfo.cards[cardId].Grade;

            if (tempGrade > grade) { grade = tempGrade; }
        }

        m_ZhaomuAnim = zhaomuanim.Create(transform,houseType,grade);
    }

    protected override void Update()
    {
        base.Update();

        if (m_ZhaomuAnim != null && !m_ZhaomuAnim.IsAnimPlaying)
        {
            Object.Destroy(m_ZhaomuAnim.gameObject);
            // Clearing the field stops later frames from destroying the animation again or
            // repeating PopCard.
            m_ZhaomuAnim = null;

            PopCard();
        }
    }

    GainCardPage gainCardPage;
    GainCardPage GaincCardPage
    {
        get
        {
            // The page is created on first access. Later calls in PopCard reuse the same instance.
            if (gainCardPage == null)
            {
                gainCardPage = this.CreatePage<GainCardPage>(true);
                GainWuJiangPage.s_IsNormalDelay = false;
            }
            return gainCardPage;
        }
    }

    void PopCard()
    {
        // Any HuFu entries are added before the cards, and only when the collection is non-empty.
        if (recuritInfo.HuFu != null && recuritInfo.HuFu.Count > 0)
        {
            GaincCardPage.AddHuFuDic(recuritInfo.HuFu);
        }
        foreach (var kv in recuritInfo.Card)
        {
            GaincCardPage.AddOneCard(kv.Value);
        }
        GaincCardPage.ReturnAct = MainMenuMeths.Inst.SetBtnMainBazaar;
        GaincCardPage.canSkip = canSkip;
    }
}
