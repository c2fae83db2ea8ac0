/*
 * Shows one candidate vice card as a list row with a name and level caption and a select toggle;
 * tapping the card or the toggle reports the row's index through _selectAction. Init with an index
 * and action is meant to run before Start2 builds the visuals, while Init with only a card
 * reinitializes the card image of a row that is already built.
 */
using System;
using UnityEngine;

public class JueXingViceNode : UIListItemContainer
{
    OneCardInfo _cardInfo;
    public OneCardInfo CardInfo { get { return _cardInfo; } }

    CardCommon cardImg = null;
    Action<int> _selectAction;
    StateButton _selectBtn = null;
    /// <summary>
    /// Write-only; the first assignment creates the toggle, and later ones only change its state.
    /// </summary>
    public int SetButtonState
    {
        set
        {
            if (_selectBtn == null)
            {
                _selectBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(7.397091f, 0.8218994f, -10), "CommonBtnUI/select_big", () =>
                {
                    _selectAction(index);
                });
                _selectBtn.transform.localScale = new Vector3(0.7579838f, 0.7579838f, 1);
            }
            _selectBtn.SetButtonState(value);
        }
    }

    public void Init(OneCardInfo cardInfo)
    {
        _cardInfo = cardInfo;
        // An already built row only refreshes its card image; otherwise Start is called to build
        // it.
        if (m_started)
        {
            cardImg.Init(cardInfo, false, false, false);
        }
        else
        {
            Start();
        }
    }

    public void Init(OneCardInfo cardInfo, int index, Action<int> selectAction)
    {
        _cardInfo = cardInfo;
        _selectAction = selectAction;
        this.index = index;
    }

    public override void Start2()
    {
        base.Start2();
        cardImg = ComUICtrl.CreateComponent<CardCommon>(transform, new Vector3(0, 8.344635f));
        cardImg.Init(_cardInfo, false ,false, false);
        cardImg.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        // A card tap sets the toggle to state 1 before reporting the index.
        GoblinButton.Create(cardImg.CardGoblin, () => { SetButtonState = 1; _selectAction(index); });
       
        string namelv = _cardInfo.Name;
        // Maxed cards show Man_Ji; others show the next level, with JI before the number in
        // English (level 3 gives JI then 4) and after it otherwise.
        if (_cardInfo.Level == _cardInfo.MaxLevel)
        {
            namelv = namelv + "\n" + MLString.Man_Ji;
        }
        else
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                namelv = namelv + "\n" + MLString.JI + (_cardInfo.Level + 1);
            }
            else
            {
                namelv = namelv + "\n" + (_cardInfo.Level + 1) + MLString.JI;
            }
        }
        ComUICtrl.CreatText(gameObject, new Vector3(0, -4.845261f, 0), "ViceDescr", namelv, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 100, 0, true);
        
        // Every row starts with its toggle in state 1.
        SetButtonState = 1;
    }

}
