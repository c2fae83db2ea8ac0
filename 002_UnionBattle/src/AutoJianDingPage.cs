/*
 * Popup that sets up automatic re-rolling for one piece of equipment. It lists the used cards that
 * pass the equipment's fate rules and the faction tied to the chosen item, lets the player toggle
 * target cards, and offers a row of skill level thresholds. EquipInfo, Page and, if used, ItemID
 * and TargetCards must be assigned before Start, because Start builds the card list and level
 * buttons from them. Toggles and level picks only change _targetCards and LevelThreshold. The
 * confirm button hands both to Page.SetAutoTarget, cancel hands it null and level 1, and either
 * button then destroys the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// 自动洗练弹出页面
/// </summary>
class AutoJianDingPage : PageBase
{
    public OneEquipInfo EquipInfo = null;    //当前洗练的装备

    public int LevelThreshold = 1;  //洗练等级

    /// <summary>
    /// Faction required by the chosen item, set through ItemID; NONE turns off the faction check in
    /// CheckCard.
    /// </summary>
    ZhenYingType _zhengYing = ZhenYingType.NONE;   //要求阵营

    /// <summary>
    /// List index of the card last selected or scrolled to; it stays -1 until AddItem meets a
    /// preselected card or SelectItem runs.
    /// </summary>
    private int _selectedIndex = -1;    //选中卡牌的列表下标

    /// <summary>
    /// Keyed by list index, not card ID, so each key must match the position SelectItem uses when
    /// it toggles a card off.
    /// </summary>
    private Dictionary<int, OneCardInfo> _targetCards = new Dictionary<int, OneCardInfo>(); //洗练指定的卡牌列表

    /// <summary>
    /// Read only while AddItem builds the list, to preselect cards whose ID appears among its
    /// values.
    /// </summary>
    private Dictionary<int, OneCardInfo> _tempCards = new Dictionary<int, OneCardInfo>();   //临时回退用的卡牌数据(列表数量不一致时)

    public JianDingPage Page;  //父界面

    private Goblin _leftArrow = null, _rightArrow = null; //卡牌列表的左右箭头

    private List<StateButton> _btns = new List<StateButton>();  //洗练等级单选按钮

    private UIScrollList _list = null;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    /// <summary>
    /// 洗练道具ID，19金/20银/21铜
    /// </summary>
    public int ItemID
    {
        // Write-only: maps each of the four re-roll items to a faction, and any other ID clears
        // the requirement. It has an effect only if set before Start builds the list.
        set
        {
            if (value == (int)ItemIds.ITEM_JD_JIN)
            {
                _zhengYing = ZhenYingType.WEI;
            }
            else if (value == (int)ItemIds.ITEM_JD_YIN)
            {
                _zhengYing = ZhenYingType.SHU;
            }
            else if (value == (int)ItemIds.ITEM_JD_TONG)
            {
                _zhengYing = ZhenYingType.WU;
            }
            else if (value == (int)ItemIds.ITEM_JD_QUN)
            {
                _zhengYing = ZhenYingType.OTHER;
            }
            else
            {
                _zhengYing = ZhenYingType.NONE;
            }
        }
    }

    /// <summary>
    /// 临时回退用的卡牌数据(列表数量不一致时)
    /// </summary>
    public Dictionary<int, OneCardInfo> TargetCards
    {
        // Write-only; the previous targets go into _tempCards rather than _targetCards, so AddItem
        // rebuilds _targetCards with fresh list indices.
        set { _tempCards = value; }
    }

    public override void Start()
    {
        base.Start();

        //创建背景        
        Goblin contentBg = Goblin.CreateSimple(transform, new Vector3(0, 11, -1), "CommonBg/MsgBoxBg_Big");

        ComUICtrl.CreatText(contentBg.gameObject, new Vector3(0, 60.85f, -1), "Title", MLString.JianDing_Auto);

        CreateCardUIs(contentBg.gameObject);

        CreateLevelUIs(contentBg.gameObject);

        ComUICtrl.CreateTexButton(contentBg.gameObject, new Vector3(-25, -53.35f, -1), () =>
        {
            // Hands over the live dictionary together with the 1-based level threshold.
            Page.SetAutoTarget(_targetCards, LevelThreshold);
            DestroySelf();
        }, MLString.QUE_DING, "CommonBtnUI/button_H");


        ComUICtrl.CreateTexButton(contentBg.gameObject, new Vector3(25, -53.35f, -1), () =>
        {
            Page.SetAutoTarget(null, 1);
            DestroySelf();
        }, MLString.QU_XIAO, "CommonBtnUI/button_H");
    }

    private void CreateCardUIs(GameObject parent)
    {
        ComUICtrl.CreatText(parent, new Vector3(0, 48, -1), "TargetCard", MLString.JianDing_AutoTargetCard2);

        var scrollListObj = ComUICtrl.CreateObj(parent, new Vector3(0, 28, -1), "ListObj");
        scrollListObj.transform.localScale = new Vector3(0.9f, 0.9f, 1);

        _list = ComUICtrl.CreateScrollList(scrollListObj, Vector3.zero, "List", new Vector2(110, 25), false, UIScrollList.ORIENTATION.HORIZONTAL, 2.5f);
        _list.spacingAtEnds = false;
        _list.snap = true;

        _list.AddItemSnappedDelegate(ItemSnapDelegate);

        Goblin black = Goblin.Create(scrollListObj.transform, "black", new Vector3(0, 0, 0.5f), gbd_comm.JDAutoBg);
        black.transform.localScale = new Vector3(1.1f, 0.8f, 1);

        // Adds the list's offset to its parent's so the hole rectangle is in the popup's own
        // space; the hole spans 110 wide and 20 tall around the list.
        float listPosY = scrollListObj.transform.localPosition.y + parent.transform.localPosition.y;

        Vector2 pos1 = new Vector2(-55, listPosY + 10);
        Vector2 pos2 = new Vector2(55, listPosY - 10);

        //挖空
        ComUICtrl.DigSizeHole(gameObject, "CommonBg/MsgBoxBg_Big", new Vector3(0, 0, -10), new Rect(0, 0, 575, 629), pos1, pos2, false, true, true, false);
        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, -9), new Rect(0, 0, 640, 960), pos1, pos2, false, true, true, false, 0f, true);

        // Counter that AddItem advances only for cards it adds, so it stays equal to _list.Count
        // and to each new item's index.
        int curIndex = 0;

        foreach (var item in GameDataMng.UserInfo.usedCards)
        {
            AddItem(item, ref curIndex);
        }

        if (_list.Count == 0)
        {
            ComUICtrl.CreatText(scrollListObj, new Vector3(0, 0, -1), "EmptyTip", MLString.JianDing_AutoEmpty);
        }
        else
        {
            // With fewer than five cards the list would sit left-aligned, so it is shifted right
            // by half the empty slots, treating the viewable width as five slots: with a width of
            // 110 and 3 cards, 110 / 5 * 2 / 2 = 22.
            if (_list.Count <= 5)
            {
                Vector3 pos = _list.transform.localPosition;
                pos.x += _list.viewableArea.x / 5 * (5 - _list.Count) / 2;
                _list.transform.localPosition = pos;
            }

            _leftArrow = Goblin.CreateSimple(scrollListObj.transform, new Vector3(-59.5f, 0, -10), "CommonBtnUI/jiantou_small");
            _leftArrow.transform.Rotate(0, 0, 180);
            _leftArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

            _rightArrow = Goblin.CreateSimple(scrollListObj.transform, new Vector3(59.5f, 0, -10), "CommonBtnUI/jiantou_small");
            _rightArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

            // If no card was preselected, the first card is toggled on so there is a target;
            // otherwise the view just scrolls to the first preselected card.
            if (_selectedIndex == -1)
            {
                SelectItem(0);
            }
            else
            {
                _list.ScrollToItem(_selectedIndex, 0);
            }
        }
    }

    /// <summary>
    /// Runs whenever the list snaps to an item, and greys or starts the arrows; it treats the
    /// snapped item as the middle of five visible slots.
    /// </summary>
    private void ItemSnapDelegate(IUIListObject item)
    {
        MoveUpDown leftUD = _leftArrow.GetComponent<MoveUpDown>();
        MoveUpDown rightUD = _rightArrow.GetComponent<MoveUpDown>();

        // The left arrow is idle when everything fits or fewer than three items lie left of the
        // middle: with 8 cards, indices 0 to 2 grey it.
        if (_list.Count <= 5 || item.Index <= 2)
        {
            leftUD.isStop = true;
            _leftArrow.SetGray();
        }
        else
        {
            leftUD.BeStart = true;
            _leftArrow.SetCommon();
        }

        // Mirrors the left test at the other end: with 8 cards, snapping to index 5 or later greys
        // the right arrow.
        if (_list.Count <= 5 || item.Index >= item.GetScrollList().Count - 3)
        {
            rightUD.isStop = true;
            _rightArrow.SetGray();
        }
        else if (rightUD != null)
        {
            rightUD.BeStart = true;
            _rightArrow.SetCommon();
        }

        // When both arrows move, the right one is placed and driven as the mirror of the left, so
        // they bob in step.
        if (leftUD.isStop == false && rightUD.isStop == false)
        {
            Vector3 pos = leftUD.transform.localPosition;
            pos.x = -pos.x;
            rightUD.transform.localPosition = pos;

            rightUD.speed = -leftUD.speed;
        }
    }

    /// <summary>
    /// 添加列表项
    /// </summary>
    /// <param name="cardInfo">卡牌数据</param>
    /// <param name="cnt">标记次序</param>
    private void AddItem(OneCardInfo cardInfo, ref int cnt)
    {
        //检查产品是否满足此卡牌
        if (CheckCard(cardInfo.BaseCard))
        {
            // Taken before the item is added, so it is this card's list index, and the tap handler
            // below captures it.
            int index = _list.Count;    //当前数组所在的下标

            //添加一个卡牌上去
            UIListItemContainer lic = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            CardCommon cc = ComUICtrl.CreateComponent<CardCommon>(lic.transform, Vector3.zero);

            // Preselection matches on card ID; because cnt equals index here, the _targetCards key
            // agrees with the index SelectItem later removes.
            if (_tempCards != null && _tempCards.Count > 0 && _tempCards.Any(item => item.Value.ID == cardInfo.ID))
            {
                cc.Selected = true;
                _targetCards.Add(cnt, cardInfo);
            }

            // Keeps the first preselected card as the one to scroll to.
            if (cc.Selected && _selectedIndex == -1)
            {
                _selectedIndex = index;
            }
                        
            cc.Init(cardInfo, true, false, false);

            if (cc.Selected)
            {
                cc.SetCommon();
            }
            else
            {
                cc.SetGray();
            }

            cc.transform.localScale = new Vector3(0.706f, 0.706f, 1);

            cc.HeadAct = () =>
            {
                SelectItem(index);
            };

            _list.AddItem(lic);

            cnt++;
        }
    }

    /// <summary>
    /// 检查卡牌是否满足指定卡牌
    /// </summary>
    /// <returns>满足/不满足</returns>
    private bool CheckCard(CardOrgAttr cardInfo)
    {
        // Cards with no base data never qualify.
        if (cardInfo == null) return false;

        // Equipment with no fate rules accepts any card, before the faction check is reached.
        if (EquipInfo.EquipOrgAttr.Fate == null)
        {
            return true;
        }

        if (_zhengYing != ZhenYingType.NONE && cardInfo.ZhengYing != _zhengYing)
        {
            return false;
        }

        // Every fate entry must be met. An entry passes when its Params values contain the card's
        // grade, arm AID, faction or ID, chosen by Type, and unknown types are ignored.
        foreach (var item in EquipInfo.EquipOrgAttr.Fate)
        {
            var yuan = item.Value;

            switch (yuan.Type)
            {
                case 1:                                         //等级
                    if (!yuan.Params.ContainsValue(cardInfo.Grade))
                        return false;
                    break;
                case 2:                                         //兵种
                    if (!yuan.Params.ContainsValue(GameDataMng.GameInfo.CardArm[cardInfo.ArmsID].AID))
                        return false;
                    break;
                case 3:                                         //阵营
                    if (!yuan.Params.ContainsValue((int)cardInfo.ZhengYing))
                        return false;
                    break;
                case 4:                                         //卡牌
                    if (!yuan.Params.ContainsValue(cardInfo.ID))
                        return false;
                    break;
                default:
                    break;
            }
        }

        return true;
    }

    /// <summary>
    /// 选择某条目
    /// </summary>
    /// <param name="index"></param>
    private void SelectItem(int index)
    {
        // Out-of-range indices do nothing, and so does any call on an empty list.
        if (index < 0 || index > _list.Count - 1)
            return;

        // Records the tapped item and scrolls to it before toggling it.
        _list.ScrollToItem(_selectedIndex = index, 1f);

        for (int i = 0; i < _list.Count; i++)
        {
            var listObj = _list.GetItem(i) as UIListItemContainer;

            if (listObj != null)
            {
                var ccs = listObj.GetComponentsInChildren<CardCommon>(true);

                if (ccs != null && ccs.Length > 0)
                {
                    var cc = ccs[0];

                    if (i == index)
                    {
                        if (cc.Selected)
                        {
                            // Refuses to deselect the last remaining target and shows a tip
                            // instead, so at least one target stays selected.
                            if (_targetCards.Count == 1)
                            {
                                ComUICtrl.CreatePopTip(MLString.JianDing_OneGeneralChooseLeast);
                            }
                            else
                            {
                                cc.Selected = false;
                                _targetCards.Remove(index);
                                cc.SetGray();
                            }
                        }
                        else
                        {
                            cc.Selected = true;
                            cc.SetCommon();
                            _targetCards.Add(index, cc.CardInfo);
                        }

                        // Only the tapped item changes, so the loop stops here.
                        break;
                    }
                }
            }
        }
    }

    private void CreateLevelUIs(GameObject parent)
    {
        ComUICtrl.CreatText(parent, new Vector3(0, 9.1228f, -1), "TargetLevel", MLString.JianDing_SkillLevel);

        float posx = -26.95f;
        float posy = -7.1455f;

        // Lays the buttons out three per row: the first row starts at -26.95 and later rows at
        // -24, with 37 between columns and 16 between rows.
        for (int i = 0; i < Page.Labels.Length; i++)
        {
            _btns.Add(CreateOneLevel(parent, i, new Vector3(posx, posy, -1)));

            if ((i % 3) == 2)
            {
                posx = -24f;
                posy -= 16f;
            }
            else
            {
                posx += 37f;
            }
        }

        // LevelThreshold is 1-based, while button indices start at 0.
        SelectLevel(LevelThreshold - 1);
    }

    private StateButton CreateOneLevel(GameObject parent, int index, Vector3 pos)
    {
        // index is a parameter of this call, so each button's handler keeps its own value.
        var btn = ComUICtrl.CreateStateButton(parent, pos, "CommonBtnUI/Select", () =>
            {
                SelectLevel(index);
            }, string.Empty);

        var label = ComUICtrl.CreatText(btn.gameObject, new Vector3(-6.6f, 0), "BtnText", Page.Labels[index], Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

        ComUICtrl.CreateFadeBg(label.gameObject, 21.29f, 7).transform.localPosition = new Vector3(-6.6f,0);

        return btn;
    }

    private void SelectLevel(int index)
    {
        // Stores the 1-based threshold and highlights only the matching button.
        LevelThreshold = index + 1;

        for (int i = 0; i < _btns.Count; i++)
        {
            var button = _btns[i];

            button.SetButtonState(i == index ? (int)StateButton.BUTTON_STATE.HIGHLIGHT : (int)StateButton.BUTTON_STATE.NORMAL);
        }
    }
}
