using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every card the player holds, as a list; a row's button opens the card's details. Back closes it.
/// Below the cards come the card shards held, each exchanged for its card once there are enough,
/// and the equipment scraps. In the choose-to-sell mode (ChuShou) the rows pick the cards to
/// dismiss, and the sell button sends them.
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

    protected override void CreateList(bool isClear = true)
    {
        base.CreateList(isClear);
        if (ChuShou)
        {
            return;
        }
        foreach (KeyValuePair<int, int> shred in GameDataMng.UserInfo.userCardShred)
        {
            CardOrgAttr orgCard;
            if (shred.Value > 0 && GameDataMng.GameInfo.CardAllInfo.TryGetValue(shred.Key, out orgCard) && orgCard != null)
            {
                ScrollList.AddItem(CreateShredRow(orgCard, shred.Value));
            }
        }
        foreach (KeyValuePair<int, int> scrap in GameDataMng.UserInfo.EquipScrap)
        {
            if (scrap.Value > 0 && GameDataMng.GameInfo.Equip.ContainsKey(scrap.Key))
            {
                ScrollList.AddItem(CreateSuiPianRow(new SuiPianInfo(scrap.Key, scrap.Value)));
            }
        }
    }

    /// <summary>
    /// A card's shards, with the count its card takes (CShred) and the button that exchanges them for it.
    /// </summary>
    UIListItemContainer CreateShredRow(CardOrgAttr orgCard, int num)
    {
        UIListItemContainer row = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin.CreateSimple(row.transform, Vector3.zero, "ListSource/liebiao_item");
        CardCommon cardImg = ComUICtrl.CreateComponent<CardCommon>(row.transform, new Vector3(-45, 0, -1));
        cardImg.Init(orgCard.ID);
        cardImg.transform.localScale = new Vector3(0.6f, 0.6f, 1);
        ComUICtrl.CreatText(row.gameObject, new Vector3(-25, 8, -1), "Name", orgCard.Name + MLString.SUI_PIAN, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(row.gameObject, new Vector3(-25, -6, -1), "ShredNum", num + "/" + orgCard.CShred, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreateTexButton(row.gameObject, new Vector3(40, -6, -2), () =>
        {
            if (num < orgCard.CShred)
            {
                ComUICtrl.CreatePopTip(MLString.WU_HUN_BU_ZU);
                return;
            }
            WebRequestHelper.DuihuanWujiangUseWuhun(orgCard.ID, msg =>
            {
                if ((string)msg["result"] == "Succeed")
                {
                    ComUICtrl.CreatePopTip(MLString.DuiHuan_ChengGong);
                    CreateList(true);
                }
            });
        }, MLString.DuiHuan);
        return row;
    }

    /// <summary>
    /// An equipment's scraps, with the count its grade takes (EquipScrapNum) where the table has it.
    /// </summary>
    UIListItemContainer CreateSuiPianRow(SuiPianInfo info)
    {
        UIListItemContainer row = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin.CreateSimple(row.transform, Vector3.zero, "ListSource/liebiao_item");
        ComUICtrl.CreateEquipScrap(row.gameObject, info.equipInfo, new Vector3(-45, 0, -1), info.num);
        int need;
        if (GameDataMng.GameInfo.EquipScrapNum.TryGetValue(info.equipInfo.Grade, out need))
        {
            ComUICtrl.CreatText(row.gameObject, new Vector3(-25, -6, -1), "ScrapNum", info.num + "/" + need, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        }
        return row;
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
