/*
 * Builds one selectable equipment row in a list, adding a select button, a fading hint text and an
 * attribute-difference label to what the EquipNodeBase part provides. EquipChooseNodeProxy creates
 * these nodes or reuses them, and calls ApplyCardSetting to push its stored equipment, callback,
 * label, grey flag and hint visibility onto the node. Start2 must run before the button and the
 * difference label exist; setters that touch them do nothing or rely on them being there. A click
 * either stops at a lock prompt or passes the row's equipInfo to chooseAct.
 */
using UnityEngine;
using System;

class EquipChooseNode : EquipNodeBase
{
    /// <summary>
    /// Called by the select button with this row's equipInfo. Init and ApplyCardSetting replace it
    /// each time they run.
    /// </summary>
    public Action<OneEquipInfo> chooseAct;

    /// <summary>
    /// Backing field for ExtraTip. It stays null until the property is first read.
    /// </summary>
    protected SpriteText extraTip;

    public TexButton selectButton;

    /// <summary>
    /// Setting this reads ExtraTip, so the hint object is created on first use even when the text
    /// is empty.
    /// </summary>
    public string ExtraText
    {
        set
        {
            ExtraTip.Text = value;
        }
    }

    /// <summary>
    /// Creates the green hint text under GB_Bg on first access and then keeps returning the same
    /// instance. Thai text is limited to 20 characters, against 100 otherwise, and gets its own
    /// offset.
    /// </summary>
    protected SpriteText ExtraTip
    {
        get
        {
            if (extraTip == null)
            {
                int maxSpriteTextLength;
                float x;
                float y;

                if (GameConfig.Language == LanguageType.TH)
                {
                    maxSpriteTextLength = 20;
                    x = -50.8f;
                    y = -4.11f;
                }
                else
                {
                    maxSpriteTextLength = 100;
                    x = -46.5365f;
                    y = -5f;
                }

                extraTip = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x, y, -6f), "ExtraTip", String.Empty, Color.green, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, maxSpriteTextLength, 0.0f, true);
                // English moves and scales the hint after creation, overriding the position passed
                // to CreatText.
                if (GameConfig.Language == LanguageType.EN)
                {
                    extraTip.transform.localPosition = new Vector3(-3f, -15f, -5f);
                    extraTip.transform.localScale = new Vector3(0.85f, 0.85f, 1.0f);
                }
                // FadeInAndOut is added once, when the hint is created, so the hint blinks
                // whenever it is active.
                extraTip.gameObject.AddComponent<FadeInAndOut>().speed = 2f;
            }
            return extraTip;
        }
    }

    /// <summary>
    /// Row to compare against. When it is set, ApplyCardSetting writes a signed attribute
    /// difference; when it is null, the difference label is left untouched.
    /// </summary>
    protected OneEquipInfo maskEquip = null; 
    protected SpriteText mEquipAttrContrast;

    /// <summary>
    /// Label for the select button and the key for the lock check. A later value only reaches the
    /// button through BtnText.
    /// </summary>
    protected string btnText = MLString.XUAN_ZE;
    public string BtnText
    {
        set
        {
            // Before Start2 creates the button this does nothing. The stored btnText field is then
            // what Start2 uses as the label.
            if (selectButton == null)
                return;
            selectButton.Text = value;
        }
    }

    public void Init(OneEquipInfo equipInfo, Action<OneEquipInfo> chooseAct, string btnText = "")
    {
        Init(equipInfo);
        this.chooseAct = chooseAct;

        // An empty or null label keeps the previous btnText, so a reused node whose proxy has no
        // label keeps its old caption.
        if (!String.IsNullOrEmpty(btnText))
        {
            this.btnText = btnText;
            BtnText = btnText; 
        }
    }

    public void Init(OneEquipInfo equipInfo, OneEquipInfo pMaskEquip, Action<OneEquipInfo> chooseAct, string btnText = "")
    {
        // The comparison row is assigned before the shared Init(equipInfo) runs.
        maskEquip = pMaskEquip;
        Init(equipInfo);
        this.chooseAct = chooseAct;

        if (!String.IsNullOrEmpty(btnText))
        {
            this.btnText = btnText;
            BtnText = btnText;
        }
    }

    public override void Start2()
    {
        base.Start2();
        // The click handler reads btnText and equipInfo when it is clicked, not when the button is
        // created. Later Init calls therefore change what it checks and sends.
        selectButton = ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(43.27246f, -8.402489f, z), () => 
        {
            // Only the LianHua label goes through mEquip.lockActionTip. A true result cancels the
            // choice.
            if (isLockCardEnable())
            {
                if (mEquip.lockActionTip(string.Format(MLString.LockTip, btnText)))
                {
                    return;
                }
            }
            chooseAct(equipInfo);

        }, btnText, "CommonBtnUI/button_H");
        // Placed one unit to the right of the attribute name's boundary, so the difference appears
        // just after that text.
        mEquipAttrContrast = ComUICtrl.CreatText(attrName.gameObject, new Vector3(attrName.boundary.x + 1.0f, 0.0f, 0.0f), "EquipAttributeContrast", 
            string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, 
            SpriteText.Alignment_Type.Left, 100, 0.0f, true); 
    }

    /// <summary>
    /// Creates a fresh node on its own GameObject and binds it to cip, which may be null, as the
    /// proxy passes.
    /// </summary>
    public static EquipChooseNode CreateItem(OneEquipInfo equipInfo, Action<OneEquipInfo> chooseAct, EquipChooseNodeProxy cip)
    {
        GameObject go = new GameObject("EquipChooseNodeItem");
        EquipChooseNode item = go.AddComponent<EquipChooseNode>();
        item.Init(equipInfo, chooseAct); 
        item.m_Proxy = cip;
        return item;
    }

    public static EquipChooseNode CreateItem(OneEquipInfo equipInfo, OneEquipInfo maskEquip, Action<OneEquipInfo> chooseAct, EquipChooseNodeProxy cip)
    {
        GameObject go = new GameObject("EquipChooseNodeItem");
        EquipChooseNode item = go.AddComponent<EquipChooseNode>();
        item.Init(equipInfo, maskEquip, chooseAct);
        item.m_Proxy = cip;
        return item;
    }

    public void ApplyCardSetting(EquipChooseNodeProxy cip)
    {
        // The three-argument Init does not touch maskEquip, so a comparison row set earlier stays
        // in effect across reuse.
        Init(cip.EquipInfo, cip.ChooseAct, cip.BtnText); 
        m_Proxy = cip; 

        // The grey state is applied only once Start2 has created the button.
        if (selectButton != null)
        {
            if (cip.isGray)
            {
                selectButton.SetGray();
            }
            else
            {
                selectButton.SetCommon();
            }
        }

        // Reading ExtraTip here creates the hint if needed, even when showExtra is false.
        ExtraTip.gameObject.SetActive(cip.showExtra);

        if (maskEquip != null)
        {
            // The cast truncates toward zero. For example, 120.7 against 95 gives green "(+25)",
            // 80 against 95 gives red "(-15)", and equal values give green "(+0)".
            int diff = (int)(equipInfo.Attribute - maskEquip.Attribute);
            string attrStr = string.Empty; 
            if (diff >= 0)
            {
                attrStr = "[#00ff00](+" + diff + ")";
            }
            else
            {
                attrStr = "[#ff0000](" + diff + ")";
            }
            mEquipAttrContrast.Text = attrStr;
        }
    }

    /// <summary>
    /// True only when the button label equals MLString.LianHua.
    /// </summary>
    bool isLockCardEnable()
    {

        if (MLString.LianHua == btnText)
        {
            return true;
        }
        else
        {
            return false;
        }

    }
}
