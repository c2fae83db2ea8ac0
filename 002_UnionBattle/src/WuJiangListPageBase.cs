/*
 * Base for pages that show the player's cards in a scroll list. The title bar's left button opens
 * the sort dialog and its right button closes the page. Start applies the saved filter and
 * comparer, builds the title, and asks the subclass for the list. CreateList gathers the cards,
 * filters them with GetValidList, sorts them with Comparer, and adds one proxy per card over six
 * shared node implementations. It then scrolls to the selected card and links the rows shown from
 * there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武将列表基类
/// </summary>
public abstract class WuJiangListPageBase<T> : FilterAndTaxisProxy<OneCardInfo> where T : WuJiangNodeProxyBase
{
	private WuJiangFilterAndTaxisFactory _factory;
    protected UIEffectList ScrollList;

    protected OneCardInfo mSelectedCard;

    protected abstract UIEffectList CreateScrollList();

	protected abstract T CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp);

    protected virtual string Title
	{
		get { return string.Empty; }
	}

    protected virtual string RightText { get { return MLString.FAN_HUI; } }
    protected virtual Action RightButtonCallback { get { return FanHuiCallback; } }

    protected virtual string LeftText { get { return MLString.PAI_XU; } }
    protected virtual Action LeftButtonCallback
    {
        get {
            return PaiXuCallback;
        }
    }

    /// <summary>
    /// Created on first use, with this page as the filter and sort source.
    /// </summary>
    protected virtual WuJiangFilterAndTaxisFactory Factory
	{
      get
      {
        return _factory ?? (_factory = new WuJiangFilterAndTaxisFactory(this));
      }
	}

    public OneCardInfo SelectCard
    {
        get { return mSelectedCard; }
        set { mSelectedCard = value; }
    }

    public override void Start()
    {
        base.Start();

        // The filter and comparer are set up before CreateScrollList, so any list a subclass
        // builds already uses them.
        Factory.SetFilterAndComparer();

        ComUICtrl.CreateTitle2(gameObject, -200, Title, LeftText,
            LeftButtonCallback, RightText, RightButtonCallback, FontSize.TITLE);

        ScrollList = CreateScrollList();
    }

    private void PaiXuCallback()
    {
        var page = CreatePage<WuJiangFilterAndTaxisPage>(false);
        // On confirm the list is rebuilt and cleared, the subclass hook runs, and the list slides
        // in from the left.
        page.Init(this, () =>
        {
            CreateList(true);
            QueDingAct();
            ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
        });
    }

    protected virtual void QueDingAct()
    {
    }

    /// <summary>
    /// Rebuilt on every read. Cards whose OrgCardID is a key of CardCanRepeat are counted per
    /// OrgCardID and regrouped into new entries of at most five. Other cards are added as they are.
    /// When CardCanRepeat is null, no card is added.
    /// </summary>
    public List<OneCardInfo> _SelectCard
    {
        get
        {
            List<OneCardInfo> selectCard = new List<OneCardInfo>();

            Dictionary<int, int> repeatDic = new Dictionary<int, int>();

            foreach (var kv in GameDataMng.UserInfo.cards)
            {
                if (GameDataMng.GameInfo.CardCanRepeat != null)
                {
                    if (GameDataMng.GameInfo.CardCanRepeat.ContainsKey(kv.Value.OrgCardID))
                    {
                        if (repeatDic.ContainsKey(kv.Value.OrgCardID))
                        {
                            repeatDic[kv.Value.OrgCardID]++;
                        }
                        else
                        {
                            repeatDic.Add(kv.Value.OrgCardID, 1);
                        }
                    }
                    else
                    {
                        selectCard.Add(kv.Value);
                    }
                }
            }

            foreach (var kv in repeatDic)
            {
                // Example: 12 copies gives 12/5=2 with remainder 2, so the loop below makes three
                // entries of 5, 5 and 2. Exactly 10 copies takes this branch and makes two entries
                // of 5, with no empty third entry.
                if (kv.Value % 5 == 0)
                {
                    for(int i = 0; i < kv.Value/5; i++)
                    {
                        OneCardInfo info = GameInfoHelp.GetOneCardInfo(kv.Key);
                        info.setrepeat(5);
                        selectCard.Add(info);
                    }
                }
                else
                {
                    for (int i = 0; i < kv.Value / 5 + 1; i++)
                    {
                        OneCardInfo info = GameInfoHelp.GetOneCardInfo(kv.Key);
                        if (i == kv.Value / 5)
                        {
                            info.setrepeat(kv.Value % 5);
                        }
                        else
                        {
                            info.setrepeat(5);
                        }
                        selectCard.Add(info);
                    }
                }
            }
            return selectCard;
        }
    }

    protected virtual void CreateList(bool isClear = true)
    {
        if (isClear)
        {
            ScrollList.ClearList();
        }

        Dictionary<int, OneCardInfo> cards = new Dictionary<int, OneCardInfo>();
        // Dictionary keys are the list positions 0..n-1.
        for (int i = 0; i < _SelectCard.Count; i++)
        {
            cards.Add(i,_SelectCard[i]);
        }

        List<OneCardInfo> validCards;
        // The grouped list is used only when AllWuJiangPage.currentpage is true, and the flag is
        // reset so only this build uses it. Otherwise the player's card dictionary is filtered
        // directly.
        if (AllWuJiangPage.currentpage == true)
        {
            validCards = GetValidList(cards);
            AllWuJiangPage.currentpage = false;
        }
        else
        {
            validCards = GetValidList(GameDataMng.UserInfo.cards);
        }

        // Returns before the selection lookup below, which reads item 0.
        if (validCards.Count == 0)
        {
            ComUICtrl.CreatListNoItemTip(MLString.MEI_YOU_FU_HE_WU_JIANG, ScrollList);
            return;
        }

        validCards.Sort(Comparer);

        int num = 0;
        // Six implementations are shared in rotation: card number num uses slot num%6. The first
        // six proxies create nodes through the ref, and later ones reuse those nodes. Only the
        // first six are given an Index.
        IUIListObject[] array = new IUIListObject[6];
        int index = 0;

        foreach (var card in validCards)
        {
            var proxy = CreateOneNodes(card, ref array[num % 6]);
            if (num < 6)
            {
                proxy.GetImplement().Index = ScrollList.Count;
            }
            ScrollList.AddProxyItem(proxy);
            // index becomes the sorted position of the card whose ID matches the selection; with
            // no match or no selection it stays 0, the top of the list.
            if (SelectCard != null
                && card.ID == SelectCard.ID)
            {
                index = num;
            }

            num++;

        }

        IUIListObject targetItem = ScrollList.GetItem(index);

        // Converts the item's offset into a 0..1 scroll fraction. Example: y = -300 with an
        // unviewable area of 600 gives 0.5; anything past the end clamps to 1.
        float targetItemPos = -targetItem.localPosition.y / ScrollList.UnviewableArea;
        targetItemPos = Mathf.Clamp01(targetItemPos);
        ScrollList.ScrollListTo(targetItemPos);

        // Links at most six proxies starting at the selected row, one for each shared
        // implementation.
        for (var i = index; i < index + 6 && i < ScrollList.Count; i++)
        {
            var node = (T)ScrollList.GetItem(i);
            if (node != null)
            {
                node.LinktoImp();
            }
		}
    }

    protected virtual void FanHuiCallback()
    {
        DestroySelf();
    }
}
