/*
 * List item that wraps a card head created on first access, with an optional glow and a selection
 * cover. Every read of CardCommon also rebuilds or removes the glow according to WantGuang.
 * Setting Selected lazily builds a cover matching the card's scale, shows or hides it through its
 * alpha, and turns on a fade only for an empty, unselected, glittering slot.
 */
using UnityEngine;
using System;

public class UnionBossItem_head : UIListItemContainer
{
    #region 属性

    /// <summary>
    /// 卡牌头像
    /// </summary>
    private CardCommon _cardBase;

    public CardCommon CardCommon
    {
        get
        {
            // The card head is created on the first read and reused after that.
            if (_cardBase == null)
            {
                _cardBase = ComUICtrl.CreateComponent<CardCommon>(transform, Vector3.zero);
            }
            #region *

            // With WantGuang set, every read destroys any existing glow and creates a new one with
            // a punch-scale animation, so repeated reads restart the effect. When the tween
            // completes, it calls DestroyObj on this object with the glow as the parameter.
            if (WantGuang)
            {
                if (guang != null)
                {
                    Destroy(guang.gameObject);
                }
                guang = Goblin.CreateSimple(_cardBase.transform, new Vector3(0, 0, 5), "GainCardInfo/guang");
                guang.transform.localScale = new Vector3(1.225195f, 1.225195f, 1);
                iTween.PunchScale(guang.gameObject, iTween.Hash("x", 2, "y", 2, "time", 1.5f,
                    "onComplete", "DestroyObj", "onCompleteTarget", gameObject, "onCompleteParams", guang.gameObject));
            }
            else
            {
                if (guang != null)
                {
                    Destroy(guang.gameObject);
                }
            }
            #endregion
            return _cardBase;
        }
    }

    /// <summary>
    /// 是否选中（当前出站阵容）
    /// </summary>
    public bool Selected
    {
        set
        {
            // Until CardCommon has been read once, setting Selected has no effect.
            if (_cardBase == null) return;
            if (_blackCover == null)
            {
                _blackCover = Goblin.CreateSimple(transform,
                    gbd_Union.HighLight, gbd_comm.CommonCard.Cells[2].SizeRect);
                _blackCover.transform.localScale = _cardBase.transform.localScale;
                _blackCover.transform.localPosition = new Vector3(0, 0
                    , ComUICtrl.CreateZOrder(gbd_Union.HighLight, WndLayer.WL_0));
                _coverFadeInAndOut = _blackCover.gameObject.AddComponent<FadeInAndOut>();
            }
            // The fade runs only when the card has no CardInfo, the slot is not selected and
            // IsGlitter is true.
            _coverFadeInAndOut.IsExecute = _cardBase.CardInfo == null && !value && IsGlitter;
            // When not selected, the cover stays in place with zero alpha rather than being
            // destroyed.
            _blackCover.SetCellColor(value ? Color.white : new Color(1, 1, 1, 0));
        }
    }

    private Goblin _blackCover;
    private FadeInAndOut _coverFadeInAndOut;
    public bool IsGlitter = false;
    #endregion

    #region 方法
    private Goblin guang;
    public bool WantGuang=false;
    private void DestroyObj(GameObject obj)
    {
        if (obj != null)
        {
            UnityEngine.Object.Destroy(obj);
        }
    }
    #endregion
}
