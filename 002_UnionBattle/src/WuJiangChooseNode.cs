/*
 * A list row that adds a tip label and one action button to the base card row; pressing the button
 * passes the row's card to a callback supplied by the caller. aAwake builds the tip under GB_Bg
 * and Start2 builds the button. Init and ApplyCardSetting update the card, the callback, the
 * caption, the tip text and the gray state, so one node can be rebound to different proxies. When
 * the caption equals MLString.LianHua, a press first calls MainGard.lockActionTip, and the
 * callback runs only if that call returns false.
 */
using System;
using UnityEngine;

/// <summary>
/// 选取武将列表条目控件 武将列表条目控件
/// </summary>
class WuJiangChooseNode : WuJiangNodeBase
{
    #region 私有成员

    protected Action<OneCardInfo> chooseAct;
    protected SpriteText jueXingTip;
    TexButton chooseBtn;

    /// <summary>
    /// Writes straight to the button, and does nothing before Start2 has created it; the btnText
    /// field keeps the caption so Start2 can use it then.
    /// </summary>
    public string BtnText
    {
        set
        {
            if (chooseBtn == null)
            {
                return;
            }
            chooseBtn.Text = value;
        }
    }

    #endregion

    #region 成员方法

    /// <summary>
    /// Caption used when the button is built and by isLockCardEnable. It starts as MLString.XUAN_ZE
    /// and is only ever replaced by a non-empty caption.
    /// </summary>
    string btnText = MLString.XUAN_ZE;
    public void Init(OneCardInfo cardInfo, Action<OneCardInfo> chooseAct, string btnText = "")
    {
		// Base Init stores the card and then either refreshes the controls or runs Start, so the
		// callback below is assigned after that refresh.
		Init(cardInfo);

        this.chooseAct = chooseAct;

        // A null or empty caption keeps the previous one, so a reused node keeps, for example, a
        // LianHua caption it was given earlier.
        if (!string.IsNullOrEmpty(btnText))
        {
            this.btnText = btnText;
            BtnText = btnText;
        }
    }

    public override void aAwake()
    {
        base.aAwake();

        jueXingTip = null;

        int fontsize;
        float x, y;

        // Thai gets font size 20 at (-50.8, -4.11); every other language gets 100 at (-49,
        // -7.104797).
        if (GameConfig.Language == LanguageType.TH)
        {
            fontsize = 20;
            x = -50.8f;
            y = -4.11f;
        }
        else
        {
            fontsize = 100;
            x = -49f;
            y = -7.104797f;
        }
        jueXingTip = ComUICtrl.CreatText(
                GB_Bg.gameObject,
                new Vector3(x, y, -6f),
                "juexing",
                string.Empty, Color.green, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left, fontsize);
        // English then moves the tip to its own position, overriding the values chosen above.
        if (GameConfig.Language == LanguageType.EN)
        {
            jueXingTip.transform.localPosition = new Vector3(-3f, -13f, -5f);
        }
        jueXingTip.gameObject.AddComponent<FadeInAndOut>().speed = 2;
    }

    public override void Start2()
    {
        base.Start2();

        float posX = 43.53871f;
        if (GameConfig.Language == LanguageType.EN) { posX = 45.84632f; }

        // The handler reads btnText and cardInfo when the button is pressed, so later Init calls
        // take effect without rebuilding the button.
        chooseBtn = ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(posX, -9.201233f, z),
            () => {
                // The LockTip format is filled with the current caption; a true result from
                // lockActionTip cancels the press.
                if (isLockCardEnable() && MainGard.lockActionTip(string.Format(MLString.LockTip, btnText)))
                {
                    return;
                }
                chooseAct(cardInfo);
            }, btnText);
    }

    /// <summary>
    /// Hides the base CreateItem. Init runs before m_Proxy is set, and the node's Index is left for
    /// the caller to set.
    /// </summary>
    public new static WuJiangChooseNode CreateItem(OneCardInfo cardInfo, Action<OneCardInfo> chooseAct, WuJiangNodeProxyBase cip, string btnText = "")
    {
        var go = new GameObject("WuJiangChooseItem");
        var c = go.AddComponent<WuJiangChooseNode>();

        c.Init(cardInfo, chooseAct, btnText);
        c.m_Proxy = cip;
        return c;
    }

    public void ApplyCardSetting(WuJiangChooseNodeProxy cip)
    {
        Init(cip.CardInfo, cip.ChooseAct, cip.BtnText);

        // Tip priority: canJueXing, when set and returning true, wins over CanTuPo. Otherwise the
        // tip is cleared, so a reused node does not keep the previous card's tip.
        if (cip.canJueXing != null && cip.canJueXing())
        {
            jueXingTip.Text = MLString.Ke_JueXing;
        }
        else if (cip.CanTuPo)
        {
            jueXingTip.Text = MLString.Ke_TuPo;
        }
        else
        {
            jueXingTip.Text = string.Empty;
        }

        // chooseBtn is still null before Start2, and in that case the gray state is not applied.
        if (chooseBtn != null)
        {
            if (cip.isGray)
            {
                chooseBtn.SetGray();
            }
            else
            {
                chooseBtn.SetCommon();
            }
        }

        m_Proxy = cip;
    }
    #endregion

    /// <summary>
    /// True only when the caption is exactly MLString.LianHua.
    /// </summary>
    private bool isLockCardEnable()
    {
        if( MLString.LianHua == btnText
        )
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
