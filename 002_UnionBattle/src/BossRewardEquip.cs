/*
 * Builds a list row for one piece of equipment in two steps. SetEquipIDInfo saves the equipment
 * and two flags, and Start2 later draws the optional background, the equipment icon at 1.2 scale
 * and two text lines. equipInfo is read without a null check, so the setter must run first.
 */
using System;
using UnityEngine;

public class BossRewardEquip : UIListItemContainer
{
	private OneEquipInfo equipInfo;
	private bool isScrap;
	private bool needBg = true;

	public void SetEquipIDInfo(OneEquipInfo equipInfo, bool needBg = true, bool isScrap = false)
	{
		this.equipInfo = equipInfo;
		this.needBg = needBg;
		this.isScrap = isScrap;
	}

	public override void Start2()
	{
		base.Start2();
		if (needBg)
		{
			Goblin.Create(this.transform, "TiaoZhanBGWuJiang", new Vector3(0f, 0f, 1f), gbd_TiaoZhan.SouYeWuJiang);
		}
		EquipCommon equip = ComUICtrl.CreateComponent<EquipCommon>(this.transform, new Vector3(-40, 0, 1));
		equip.Init(equipInfo, true, false);
		equip.transform.localScale = new Vector3(1.2f, 1.2f, 1);
		// deltY is passed as the name line's last argument: 100 by default, 49 for EN.
		float deltY = 100;
		if (GameConfig.Language == LanguageType.EN)
		{
			deltY = 49;
		}
		ComUICtrl.CreatText(this.gameObject, new Vector3(5, 12, -4), "Name", OneEquipExt.GetTypeColor(equipInfo) + OneEquipExt.GetEquipType(equipInfo) + " [#ffffff]" + equipInfo.Name + (isScrap ? " " + MLString.SUI_PIAN : string.Empty),
		                                       Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, deltY);
		// The attribute format for the equipment type receives AttributeMax in white, followed by
		// the orange tag, so the text after it turns orange again.
		ComUICtrl.CreatText(this.gameObject, new Vector3(5, 3, -4), "Attribute", "[#ffb910]" + string.Format(EquipEffect.GetAttrStr_Format(equipInfo.Type), "[#ffffff]" + equipInfo.AttributeMax + "[#ffb910]"),
		                                       Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
	}
}
