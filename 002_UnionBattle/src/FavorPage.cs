/*
 * Builds a title bar, a scroll list of the player's cards and a strip of gift buttons, and
 * rebuilds both lists from the user data in Refresh. The chosen card lives in _selectCard, and its
 * look is kept on the state buttons gathered in _selectBtns. A gift tap first checks the card's
 * favour level, then sends the gift request. Only a "Succeed" reply redraws the page.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// The favour screen, opened alone from the main menu; its back button returns to the main page.
/// It lists the cards with their favour, picks one, and gives it one of the general-gift items held.
/// </summary>
public class FavorPage : PageBase
{
    UIScrollList _cardList;
    GameObject _giftObj;
    OneCardInfo _selectCard;
    /// <summary>
    /// Holds only the current rows' buttons, since Refresh clears it before rebuilding; each select
    /// callback walks it to set every button's look.
    /// </summary>
    List<StateButton> _selectBtns = new List<StateButton>();

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.Favor, MLString.QIU_ZHU, () =>
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.Favor_Help, null, null, string.Empty);
        }, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);
        ComUICtrl.CreatText(gameObject, new Vector3(0, 75, -1), "TopTip", MLString.Favor_TopTip, Color.white, FontSize.SML);
        _cardList = CreateScrollList(70, -40, "CardList", 133, false);
        _giftObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, -60, -1), "GiftObj");
        // Preselects the first card the dictionary yields. With no cards _selectCard stays null,
        // and gift taps then return without doing anything.
        foreach (OneCardInfo card in GameDataMng.UserInfo.cards.Values)
        {
            _selectCard = card;
            break;
        }
        Refresh();
    }

    void Refresh()
    {
        _cardList.ClearList(true);
        _selectBtns.Clear();
        foreach (OneCardInfo card in GameDataMng.UserInfo.cards.Values)
        {
            _cardList.AddItem(CreateCardRow(card));
        }
        // Removes the earlier gift buttons or tip before the new ones are laid out.
        for (int i = _giftObj.transform.childCount - 1; i >= 0; i--)
        {
            Destroy(_giftObj.transform.GetChild(i).gameObject);
        }
        float x = -45;
        foreach (KeyValuePair<int, int> item in GameDataMng.UserInfo.userItem)
        {
            OneItemInfo itemInfo;
            // Skips items held at zero or less, items missing from the game data, and items that
            // are not general gifts.
            if (item.Value <= 0 || !GameDataMng.GameInfo.Item.TryGetValue(item.Key, out itemInfo) || !UserInfoUtils.isGeneralGift(itemInfo))
            {
                continue;
            }
            int itemID = item.Key;
            ComUICtrl.CreateTexButton(_giftObj, new Vector3(x, 0, 0), () => Callback_Gift(itemID), itemInfo.Name + " x" + item.Value);
            // Buttons step 45 to the right: -45, 0, 45 and so on.
            x += 45;
        }
        // x still at its start value means no gift button was made, so the empty tip shows
        // instead.
        if (x == -45)
        {
            ComUICtrl.CreatText(_giftObj, Vector3.zero, "NoneGiftTip", MLString.NoneGiftTip, Color.white, FontSize.SML);
        }
    }

    UIListItemContainer CreateCardRow(OneCardInfo card)
    {
        UIListItemContainer row = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin.CreateSimple(row.transform, Vector3.zero, "ListSource/liebiao_item");
        CardCommon cardImg = ComUICtrl.CreateComponent<CardCommon>(row.transform, new Vector3(-45, 0, -1));
        cardImg.Init(card);
        cardImg.transform.localScale = new Vector3(0.6f, 0.6f, 1);
        ComUICtrl.CreatText(row.gameObject, new Vector3(-25, 8, -1), "Name", card.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(row.gameObject, new Vector3(-25, -2, -1), "FavorLevel", MLString.FavorLevel + card.Flevel, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(row.gameObject, new Vector3(-25, -12, -1), "Favor", MLString.Favor + card.Favorability, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        // Declared before it is assigned so the callback can compare each button against its own.
        StateButton selectBtn = null;
        selectBtn = ComUICtrl.CreateStateButton(row.gameObject, new Vector3(45, 0, -2), "CommonBtnUI/select_big", () =>
        {
            _selectCard = card;
            foreach (StateButton btn in _selectBtns)
            {
                // The tapped row's button gets state 2 and every other button state 1, the same
                // pair used for the starting state below.
                btn.SetButtonState(btn == selectBtn ? 2 : 1);
            }
        });
        selectBtn.SetButtonState(card == _selectCard ? 2 : 1);
        _selectBtns.Add(selectBtn);
        return row;
    }

    /// <summary>
    /// A card whose favour level is the last one SysFavorConfig lists takes no more gifts.
    /// </summary>
    void Callback_Gift(int itemID)
    {
        if (_selectCard == null)
        {
            return;
        }
        // Flevel is checked against the number of favour config entries; with 5 entries, a card at
        // level 5 or above is refused. A null config lets the gift through.
        if (GameDataMng.GameInfo.SysFavorConfig != null && _selectCard.Flevel >= GameDataMng.GameInfo.SysFavorConfig.Count)
        {
            ComUICtrl.CreatePopTip(MLString.FavorabilityFull);
            return;
        }
        WebRequestHelper.GiftGeneral(itemID, _selectCard.ID, msg =>
        {
            // Any result other than "Succeed" leaves the page as it was.
            if ((string)msg["result"] == "Succeed")
            {
                Refresh();
            }
        });
    }
}
