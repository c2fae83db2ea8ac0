/*
 * An equipment row that builds its background, picture and three texts once in aAwake and fills
 * them from the held OneEquipInfo in UpdateCtrl. Init stores the info. If the row has already
 * started, Init refreshes it at once; otherwise Init calls Start, and Start2 also refreshes.
 * Subclasses handle taps on the picture by overriding ImageBtnCallback.
 */
using UnityEngine;

/// <summary>
/// Equipment list row: picture, name, level and main attribute of one item.
/// </summary>
public class EquipNodeBase : UIEffectListItem
{
    /// <summary>
    /// Text positions: x_1 is for name and attribute, x_2 for level, y_1 the upper row and y_2 the
    /// lower. z = -1 puts the texts in front of the background, which sits at 0.
    /// </summary>
    protected float x_1 = -30, x_2 = 22.62605f, y_1 = 12.68964f, y_2 = 3.82756f, z = -1;

    protected OneEquipInfo equipInfo;
    protected EquipCommon mEquip;
    protected SpriteText name, level, attrName;
    protected EquipNodeProxyBase m_Proxy;

    public OneEquipInfo EquipInfo { get { return equipInfo; } }

    /// <summary>
    /// Before Start has run, calling Start builds the controls; after that only the texts are
    /// refreshed.
    /// </summary>
    public void Init(OneEquipInfo equipInfo)
    {
        this.equipInfo = equipInfo;
        if (m_started)
        {
            UpdateCtrl();
        }
        else
        {
            Start();
        }
    }

    public override void aAwake()
    {
        base.aAwake();
        GB_Bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small");
        mEquip = ComUICtrl.CreateComponent<EquipCommon>(GB_Bg.transform, new Vector3(-50.74603f, 0.7657318f, z));
        mEquip.transform.localScale = new Vector3(0.8088f, 0.8088f, 1f);
        mEquip.HeadAct = ImageBtnCallback;
        name = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_1, y_1, z), "Name", string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        level = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_2, y_1, z), "DengJi", string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        attrName = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_1, y_2, z), "Attribute", string.Empty, Color.white, FontSize.BETWEEN,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
    }

    public override void Start2()
    {
        base.Start2();
        UpdateCtrl();
    }

    /// <summary>
    /// Runs when the equipment picture is tapped.
    /// </summary>
    protected virtual void ImageBtnCallback() { }

    protected virtual void UpdateCtrl()
    {
        // A null info blanks the three texts but leaves the picture showing whatever it last had.
        if (equipInfo == null)
        {
            name.Text = string.Empty;
            level.Text = string.Empty;
            attrName.Text = string.Empty;
            return;
        }
        name.Text = equipInfo.Name;
        level.Text = MLString.DENG_JI + ": " + equipInfo.Level;
        // The attribute label is looked up from the equip's Type and followed by its Attribute
        // value.
        attrName.Text = EquipEffect.GetAttrStr_1(equipInfo.Type) + ": " + equipInfo.Attribute;
        mEquip.Init(equipInfo);
    }
}
