using UnityEngine;

/// <summary>
/// An equipment card for the refine scene: the equipment picture with its name and level below.
/// </summary>
public class Xunliancard : MyPanelBase
{
    public void Init(OneEquipInfo equip)
    {
        EquipCommon head = ComUICtrl.CreateComponent<EquipCommon>(transform, Vector3.zero);
        head.Init(equip);
        ComUICtrl.CreatText(gameObject, new Vector3(0, -24f, -1), "Name", equip.Name, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreatText(gameObject, new Vector3(0, -31f, -1), "Level", string.Format(MLString.DENG_JI3, equip.Level), Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }
}
