/*
 * Holds the per-row settings for a choose node (card, callback, caption, gray flag and the two tip
 * conditions), so list rows can be bound onto shared node instances. CreateItem builds the proxy
 * and fills an empty caller slot with a new node. OnPrepareItem pushes the stored settings onto
 * whichever node is attached.
 */
using System;
using UnityEngine;

public class WuJiangChooseNodeProxy : WuJiangNodeProxyBase
{
    protected Action<OneCardInfo> m_ChooseAct;
    public Action<OneCardInfo> ChooseAct { get { return m_ChooseAct; } }
    protected string btnText;
    public string BtnText { get { return btnText; } }
    public Func<bool> canJueXing;
    public bool CanTuPo = false;

    public bool isGray = false;

    public static WuJiangChooseNodeProxy CreateItem(OneCardInfo cardInfo, Action<OneCardInfo> chooseAct, ref IUIListObject imp, string btnText = "", bool isGrey = false, Func<bool> canJueXing = null, bool canTuPo = false)
    {
        WuJiangChooseNodeProxy cip = new WuJiangChooseNodeProxy
        {
            m_CardInfo = cardInfo,
            m_ChooseAct = chooseAct,
            btnText = btnText,
            isGray = isGrey,
            canJueXing = canJueXing,
            CanTuPo = canTuPo,
        };

        // A node is created only when the ref slot is null and is written back into it, so later
        // proxies sharing the slot reuse that node. Index is set to -1 here; CreateList assigns
        // real indices to the first six.
        if (imp == null)
        {
            imp = WuJiangChooseNode.CreateItem(cardInfo, chooseAct, null, btnText);
			imp.Index = -1;
        }

        cip.SetImplement(imp);

        return cip;
    }

    protected override void OnPrepareItem()
    {
        // The implementation must be a WuJiangChooseNode; any other type throws
        // InvalidCastException.
        WuJiangChooseNode c = (WuJiangChooseNode)m_UIListObjImp;

        c.ApplyCardSetting(this);
    }
}
