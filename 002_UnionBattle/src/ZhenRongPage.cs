using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The line-up of one card group. Tapping a row's picture picks another card for that place; the
/// confirm button sends the line-up.
/// </summary>
public class ZhenRongPage : PageBase
{
    public int Group;

    List<OneCardInfo> lineUp;
    List<ZhenRongItem> items = new List<ZhenRongItem>();

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZHEN_RONG, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        // One row per card of the line-up, with its equipment slots; the group's row is scrolled to.
        UIScrollList list = CreateScrollList(new Vector3(0, -10, -1), "ZhenRongList", new Vector2(133, 150), false);
        lineUp = new List<OneCardInfo>(GameDataMng.UserInfo.usedCards);
        for (int i = 0; i < GameDataMng.UserInfo.usedCards.Count; i++)
        {
            ZhenRongItem item = ComUICtrl.CreateComponent<ZhenRongItem>(null, Vector3.zero);
            item.cardInfo = GameDataMng.UserInfo.usedCards[i];
            item.listIndex = i;
            item.changEquipAct = () => item.RedreshMainInfo(item.cardInfo);
            item.changeWuJiangAct = card => ChangeWuJiang(item);
            items.Add(item);
            list.AddItem(item);
        }
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -90, -2), Callback_QueDing, MLString.QUE_DING);
        if (Group < list.Count)
        {
            list.ScrollToItem(Group, 0);
        }
    }

    /// <summary>
    /// The card picked takes the row's place; a card already in the line-up swaps places with it.
    /// </summary>
    void ChangeWuJiang(ZhenRongItem item)
    {
        ChooseWuJiangPage choosePage = CreatePage<ChooseWuJiangPage>(false);
        choosePage.TitleText = MLString.XuanZe_GengHuan_Wujiang;
        choosePage.SelectCard = item.cardInfo;
        choosePage.Init(card =>
        {
            Destroy(choosePage.gameObject);
            int other = lineUp.IndexOf(card);
            if (other >= 0)
            {
                lineUp[other] = lineUp[item.listIndex];
                items[other].RedreshMainInfo(lineUp[other]);
            }
            lineUp[item.listIndex] = card;
            item.RedreshMainInfo(card);
        });
    }

    void Callback_QueDing()
    {
        string cards = string.Empty;
        foreach (OneCardInfo card in lineUp)
        {
            cards += (cards.Length > 0 ? "," : string.Empty) + card.ID;
        }
        WebRequestHelper.NewGroupConfirm(string.Empty, cards, msg =>
        {
            if ((string)msg["result"] == "Succeed")
            {
                MainMenuMeths.Inst.SetBtnMainZhuYe();
            }
        });
    }
}
