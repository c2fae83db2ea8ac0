using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every card the player holds, as a list; a row's button opens the card's details. Back closes it.
/// In the choose-to-sell mode (ChuShou) the rows pick the cards to dismiss, and the sell button
/// sends them.
/// </summary>
public class AllWuJiangPage : ChooseWuJiangPage
{
    /// <summary>
    /// Tells the next card list built that it is this page's list.
    /// </summary>
    public static bool currentpage;

    public MyPanelBase LastPage;

    public bool ChuShou;

    List<OneCardInfo> chuShouCards = new List<OneCardInfo>();
    SpriteText cardNum;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        if (ChuShou)
        {
            TitleText = MLString.XUAN_ZE_CHU_SHOU_WU_JIANG;
            Init(ChooseChuShou);
            base.Start();
            cardNum = ComUICtrl.CreatText(gameObject, new Vector3(-40, -75, -10), "CardNum", string.Empty, Color.white, FontSize.SML);
            ComUICtrl.CreateTexButton(gameObject, new Vector3(30, -75, -10), Callback_ChuShou, MLString.WuJiang_ChuShou);
            ShowCardNum();
            return;
        }
        currentpage = true;
        TitleText = MLString.WU_JIANG;
        Init(card => PagesRoot.CreatePage<CardInfoPage>(false).Init(card));
        base.Start();
    }

    /// <summary>
    /// Cards in the line-up and locked cards are not offered for sale.
    /// </summary>
    protected override bool OtherFilterCondition(OneCardInfo cardInfo)
    {
        return ChuShou && (cardInfo.IsShangZhen() || cardInfo.LockState);
    }

    protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        if (!ChuShou)
        {
            return base.CreateOneNodes(cardInfo, ref imp);
        }
        return WuJiangChooseNodeProxy.CreateItem(cardInfo, BtnCallback, ref imp, chuShouCards.Contains(cardInfo) ? MLString.UnionPost_Selected : MLString.XUAN_ZE);
    }

    /// <summary>
    /// A row's button picks its card or puts it back, and says which.
    /// </summary>
    void ChooseChuShou(OneCardInfo card)
    {
        if (!chuShouCards.Remove(card))
        {
            chuShouCards.Add(card);
        }
        for (int i = 0; i < ScrollList.Count; i++)
        {
            WuJiangChooseNodeProxy proxy = ScrollList.GetItem(i) as WuJiangChooseNodeProxy;
            WuJiangChooseNode node = proxy != null ? proxy.GetImplement() as WuJiangChooseNode : null;
            if (node != null && proxy.CardInfo.ID == card.ID)
            {
                node.BtnText = chuShouCards.Contains(card) ? MLString.UnionPost_Selected : MLString.XUAN_ZE;
            }
        }
    }

    void ShowCardNum()
    {
        cardNum.Text = GameDataMng.UserInfo.cards.Count + "/" + GameDataMng.UserInfo.MaxCardNum;
    }

    void Callback_ChuShou()
    {
        if (chuShouCards.Count == 0)
        {
            return;
        }
        string cards = string.Empty;
        foreach (OneCardInfo card in chuShouCards)
        {
            cards += (cards.Length > 0 ? "," : string.Empty) + card.ID;
        }
        WebRequestHelper.QiansanWujiang(cards, msg =>
        {
            if ((string)msg["result"] == "Succeed")
            {
                chuShouCards.Clear();
                SelectCard = null;
                CreateList(true);
                ShowCardNum();
            }
        });
    }
}
