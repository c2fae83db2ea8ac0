/*
 * Start builds the main card's image, name and pick button, the horizontal material list and the
 * confirm button, then hands the card set by MainCard to ResetMainCard. ResetMainCard is the one
 * place that empties and refills both the material list and _viceCards, so picking a new main card
 * drops every earlier pick. SetViceCardSelected toggles picks by list index, and Callback_QueDing
 * sends the main card and its materials and shows the gain from stats it saved before sending. The
 * virtual texts, MaxViceCount, CanSend, Send and ReturnPage let a subclass run the same flow for
 * another kind of request.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Awakening of one card, chosen through MainCard or picked on JueXingListPage: the material cards
/// (other cards of the same base card and grade) are picked from the list below, and the confirm button
/// sends them with the main card.
/// </summary>
public class JueXingPage : PageBase
{
    /// <summary>
    /// Null until a card is picked; MainCard must be called before Start for the page to open on a
    /// card, since Start reads it for the title and the first ResetMainCard.
    /// </summary>
    OneCardInfo mainCard;

    TexButton _mainCardBtn;
    CardCommon _mainCardImg;
    SpriteText _mainCardName;
    SpriteText _title;
    UIScrollList _viceScrollList;
    /// <summary>
    /// The picked materials; their order is the order of the IDs sent, and their count is kept at
    /// or below MaxViceCount.
    /// </summary>
    List<OneCardInfo> _viceCards = new List<OneCardInfo>();

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void MainCard(OneCardInfo card)
    {
        mainCard = card;
    }

    public override void Start()
    {
        base.Start();
        _title = ComUICtrl.CreateTitle2(gameObject, -200, mainCard != null ? mainCard.Name : MLString.ZhanLi_JueXing, MLString.QIU_ZHU, () =>
        {
            ComUICtrl.CreateDialogTip(gameObject, HelpText, null, null, string.Empty);
        }, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainQiangHua);

        _mainCardImg = ComUICtrl.CreateComponent<CardCommon>(transform, new Vector3(0, 50, -1));
        _mainCardImg.HeadAct = Callback_MainCard;
        _mainCardName = ComUICtrl.CreatText(gameObject, new Vector3(0, 25, -1), "BeforeName", string.Empty, Color.white, FontSize.SML);
        _mainCardBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(0, 15, -1), Callback_MainCard, NoMainCardText);
        ComUICtrl.CreatText(gameObject, new Vector3(0, 5, -1), "HelpTip", MLString.TIAOZHAN_ORANGE + HelpTipText, Color.white, FontSize.SML);

        _viceScrollList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, -20, -1), "CardList", new Vector2(133, 50), false, UIScrollList.ORIENTATION.HORIZONTAL, 0.5208f);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -71, -1), Callback_QueDing, MLString.QUE_DING);

        // With a null card this only empties the list, leaving the pick button on NoMainCardText.
        ResetMainCard(mainCard);
    }

    protected virtual string HelpText { get { return MLString.JueXingHelp; } }

    protected virtual string NoMainCardText { get { return MLString.QING_XUAN_ZE_JUE_XING_WU_JIANG; } }

    protected virtual string MainCardText { get { return MLString.Before_Juexing; } }

    protected virtual string NoViceCardText { get { return MLString.SuCai_BuZuo; } }

    protected virtual string FailureText { get { return MLString.TONG_QIAN_BU_ZU_TIP; } }

    protected virtual string HelpTipText { get { return MLString.JueXingHelpTip; } }

    /// <summary>
    /// How many materials one awakening takes at most: each raises ComN by one, up to 4.
    /// </summary>
    protected virtual int MaxViceCount { get { return 4 - mainCard.ComN; } }

    /// <summary>
    /// The list page opens with the current card marked; its callback closes the list page before
    /// resetting, so one list page stays open at a time.
    /// </summary>
    protected virtual void Callback_MainCard()
    {
        JueXingListPage selectPage = CreatePage<JueXingListPage>(false);
        selectPage.TitleText = MLString.XUAN_ZE_JUE_XING_WU_JIANG;
        selectPage.SelectCard = mainCard;
        selectPage.Init(card =>
        {
            Destroy(selectPage.gameObject);
            ResetMainCard(card);
        });
    }

    void ResetMainCard(OneCardInfo card)
    {
        mainCard = card;
        // Both the picks and the list are emptied first, so the node indexes counted below start
        // again at 0 and match the list positions.
        _viceCards.Clear();
        _viceScrollList.ClearList(true);
        if (card == null)
        {
            return;
        }
        _mainCardImg.Init(card, true, true);
        _mainCardName.Text = card.Name;
        _title.Text = card.Name;
        _mainCardBtn.Text = MainCardText;

        List<OneCardInfo> cardList = GetViceCards(card);
        if (cardList.Count == 0)
        {
            // With no material a placeholder of the main card's kind says so, as the refine page does.
            JueXingViceNode node = ComUICtrl.CreateComponent<JueXingViceNode>(null, Vector3.zero);
            // The placeholder shows the base card from OrgCardID with index 0 and a callback that
            // does nothing, so tapping it picks nothing.
            node.Init(GameInfoHelp.GetOneCardInfo(card.OrgCardID), 0, index => { });
            ComUICtrl.CreatText(node.gameObject, new Vector3(0, 10, -5), "yangpingka", NoViceCardText, Color.yellow, FontSize.SML);
            _viceScrollList.AddItem(node.gameObject);
            return;
        }
        // Each node gets its position in the scroll list, which SetViceCardSelected uses to find
        // it again with GetItem.
        int i = 0;
        foreach (OneCardInfo vice in cardList)
        {
            JueXingViceNode node = ComUICtrl.CreateComponent<JueXingViceNode>(null, Vector3.zero);
            node.Init(vice, i++, SetViceCardSelected);
            _viceScrollList.AddItem(node.gameObject);
            // As the refine page picks its first spare, the free materials are picked up to the most one step takes.
            if (!vice.IsShangZhen() && !vice.LockState && _viceCards.Count < MaxViceCount)
            {
                _viceCards.Add(vice);
                node.SetButtonState = 2;
            }
        }
    }

    /// <summary>
    /// The materials are the other owned cards of the main card's base card and grade (a break-through changes the name).
    /// </summary>
    List<OneCardInfo> GetViceCards(OneCardInfo card)
    {
        List<OneCardInfo> cardList = new List<OneCardInfo>();
        foreach (KeyValuePair<int, OneCardInfo> item in GameDataMng.UserInfo.cards)
        {
            // The main card itself is left out by ID; matching uses GetBaseID and Grade, not the
            // name.
            if (item.Value.ID != card.ID && item.Value.GetBaseID() == card.GetBaseID() && item.Value.Grade == card.Grade)
            {
                cardList.Add(item.Value);
            }
        }
        return cardList;
    }

    /// <summary>
    /// A tap picks a material or puts it back; a card in the line-up or locked is refused.
    /// </summary>
    void SetViceCardSelected(int index)
    {
        // The cast yields null for an item that is not a material node, and the tap is then
        // ignored.
        JueXingViceNode node = _viceScrollList.GetItem(index) as JueXingViceNode;
        if (node == null)
        {
            return;
        }
        OneCardInfo card = node.CardInfo;
        // Putting a card back comes first, so a picked card can always be dropped, even if it is
        // now in the line-up or locked.
        if (_viceCards.Contains(card))
        {
            _viceCards.Remove(card);
            node.SetButtonState = 1;
            return;
        }
        if (card.IsShangZhen())
        {
            ComUICtrl.CreatePopTip(MLString.KA_ZHU_BU_NENG_JUE_XING);
            return;
        }
        if (card.LockState)
        {
            ComUICtrl.CreatePopTip(MLString.LockTip_Source);
            return;
        }
        // The limit is checked last, so a refused card shows its own reason before the limit tip.
        if (_viceCards.Count >= MaxViceCount)
        {
            ComUICtrl.CreatePopTip(MLString.JueXing_ManJi);
            return;
        }
        _viceCards.Add(card);
        node.SetButtonState = 2;
    }

    void Callback_QueDing()
    {
        // The checks run in order: no main card, no material, then the subclass's CanSend.
        if (mainCard == null)
        {
            ComUICtrl.CreatePopTip(NoMainCardText);
            return;
        }
        if (_viceCards.Count == 0)
        {
            ComUICtrl.CreatePopTip(NoViceCardText);
            return;
        }
        if (!CanSend())
        {
            return;
        }
        // For main card 12 with materials 34 and 56 the string is "12,34,56".
        string cards = mainCard.ID.ToString();
        foreach (OneCardInfo vice in _viceCards)
        {
            cards += "," + vice.ID;
        }
        // The stats are saved before sending because the reply updates the main card's own values;
        // the gain is the new value minus the saved one.
        float att = mainCard.Attack;
        float def = mainCard.Defence;
        float hp = mainCard.HP;
        // The first picked material is the one shown on the result page.
        OneCardInfo viceCard = _viceCards[0];
        // The callback keeps this card, so a later change of mainCard does not change what the
        // reply is measured against.
        OneCardInfo card = mainCard;
        Send(cards, msg =>
        {
            if ((string)msg["result"] == "Succeed")
            {
                // The reply's UserInfo has already raised the main card; the page shows the difference.
                int addAtt = card.Attack - (int)att;
                int addDef = card.Defence - (int)def;
                int addHp = card.HP - (int)hp;
                PagesRoot.CreatePageAtRoot<JueXingResult>().Init(card, viceCard, () =>
                {
                    PagesRoot.CreatePageAtRoot<GainWuJiangPage_JueXing>().JueXingInit(card, addAtt, addDef, addHp, () =>
                    {
                        ReturnPage(card);
                    });
                }, att, def, hp, addAtt, addDef, addHp);
            }
            else if ((string)msg["result"] == "Failure")
            {
                // The OK button of the failure box goes back to the enhancement menu.
                PopWindowRoot.instance.MsgBox(FailureText, MLString.QUE_DING, MainMenuMeths.Inst.SetBtnMainQiangHua, string.Empty);
            }
            else
            {
                // Any other result is only logged and the page stays as it is.
                MyDebug.Log("JueXingCard Eorr");
            }
        });
    }

    /// <summary>
    /// By default every request may be sent.
    /// </summary>
    protected virtual bool CanSend()
    {
        return true;
    }

    protected virtual void Send(string cards, System.Action<JsonData> callback)
    {
        WebRequestHelper.JueXingCard(cards, 0, callback);
    }

    protected virtual void ReturnPage(OneCardInfo card)
    {
        // A new page opens at the root on the same card, so its materials are read again from the
        // updated cards.
        PagesRoot.CreatePageAtRoot<JueXingPage>().MainCard(card);
    }
}
