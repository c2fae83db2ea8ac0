using System;

/// <summary>
/// The big card picture of the card pages; a tap on it runs HeadAct.
/// </summary>
public class Card317 : CardBig
{
    public Action HeadAct;

    protected override void Awake()
    {
        base.Awake();
        GoblinButton.Create(m_CardGoblin, () => { if (HeadAct != null) HeadAct(); }, 1);
    }

    public void Init(int orgCardId, bool wantStar)
    {
        Init(GameInfoHelp.GetOneCardInfo(orgCardId), wantStar);
    }

    public void Init(OneCardInfo cardInfo, bool wantStar)
    {
        Init(cardInfo, wantStar, false, false);
    }
}
