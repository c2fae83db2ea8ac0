using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Break-through of one card (ComN 4 and on): the awakening page's flow with one material, the
/// silver the card's grade asks for that step (GodCardJuexing) and the rebirth item's flag.
/// </summary>
public class TuPoPage : JueXingPage
{
    public OneCardInfo MainCardInfo;

    StateButton _zhuanShengDanBtn;

    public override void Start()
    {
        MainCard(MainCardInfo);
        base.Start();
        ComUICtrl.CreatText(gameObject, new Vector3(-30, -57, -1), "NeedYinLiang", MLString.TONG_QIAN + " " + NeedGold, Color.white, FontSize.SML);
        _zhuanShengDanBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(30, -57, -1), "CommonBtnUI/select_big", () =>
        {
            _zhuanShengDanBtn.SetButtonState(_zhuanShengDanBtn.getState() == 2 ? 1 : 2);
        }, MLString.zhuanshengdan);
    }

    protected override string HelpText { get { return MLString.TuPo_Help; } }

    protected override string HelpTipText { get { return MLString.TuPo_XuanZeSuCai; } }

    protected override string NoMainCardText { get { return MLString.TuPo_MeiYouZuKa; } }

    protected override string MainCardText { get { return MLString.TuPo; } }

    protected override string NoViceCardText { get { return MLString.TuPo_MeiYouFuJiang; } }

    protected override string FailureText { get { return MLString.TuPo_YinLiangBuZu; } }

    protected override int MaxViceCount { get { return 1; } }

    /// <summary>
    /// The silver for the next step: GodCardJuexing by grade, then by the card's ComN; none listed costs nothing.
    /// </summary>
    int NeedGold
    {
        get
        {
            Dictionary<int, int> juexing;
            int gold;
            if (MainCardInfo != null && GameDataMng.GameInfo.GodCardJuexing != null
                && GameDataMng.GameInfo.GodCardJuexing.TryGetValue(MainCardInfo.Grade - 1, out juexing)
                && juexing.TryGetValue(MainCardInfo.ComN, out gold) && gold > 0)
            {
                return gold;
            }
            return 0;
        }
    }

    /// <summary>
    /// The card is given by the card details; it is not picked here.
    /// </summary>
    protected override void Callback_MainCard()
    {
    }

    protected override bool CanSend()
    {
        if (MainCardInfo.Level < MainCardInfo.MaxLevel)
        {
            ComUICtrl.CreatePopTip(MLString.TuPo_WeiManJi);
            return false;
        }
        if (NeedGold > GameDataMng.UserInfo.Gold)
        {
            ComUICtrl.CreatePopTip(MLString.TuPo_YinLiangBuZu);
            return false;
        }
        return true;
    }

    protected override void Send(string cards, System.Action<JsonData> callback)
    {
        WebRequestHelper.JueXingCard_1(cards, 0, _zhuanShengDanBtn.getState() == 2 ? 1 : 0, callback);
    }

    protected override void ReturnPage(OneCardInfo card)
    {
        PagesRoot.CreatePageAtRoot<TuPoPage>().MainCardInfo = card;
    }
}
