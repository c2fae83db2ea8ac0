/*
 * Equipment slot node that adds a type label to the base choose node. An empty slot shows the
 * given type text, a filled one clears it, and tapping the image of a filled slot opens its
 * details.
 */
using System;
using UnityEngine;

class DressEquipNode : EquipChooseNode
{
    protected SpriteText equipType;
    protected string typeText;

    public void Init(OneEquipInfo equipInfo, Action<OneEquipInfo> chooseAct, string typeText, string btnText = "")
    {
        base.Init(equipInfo, chooseAct, btnText);
        this.typeText = typeText;
    }

    public override void aAwake()
    {
        base.aAwake();
        // Created in aAwake so the label exists before UpdateCtrl writes to it.
        equipType = ComUICtrl.CreatText(mEquip.gameObject, Vector3.back, "EquipType", string.Empty);
    }

    protected override void UpdateCtrl()
    {
        base.UpdateCtrl();

        if (equipInfo != null)
        {
            var fightCityReward = GameDataMng.GameInfo.Official[MainMenuMeths.CurAreaID];
            
            int attribute = (int)EquipInfo.Attribute;
            if (fightCityReward.EquipATN > 0)
            {
                switch (equipInfo.Type)
                {
                    case 1:
                        attribute = (int)equipInfo.Attribute + fightCityReward.EquipATN;
                        break;
                    case 2:
                        attribute = (int)equipInfo.Attribute + fightCityReward.EquipAHP;
                        break;
                    case 3:
                        attribute = (int)equipInfo.Attribute + fightCityReward.EquipDEF;
                        break;
                    case 4:
                        break;
                    case 5:
                        break;
                    default:
                        break;
                }
            }
        }
        // The type label only appears while the slot is empty.
        if (equipInfo != null)
        {
            equipType.Text = string.Empty;
        }
        else
        {
            equipType.Text = typeText;
        }
    }

    protected override void ImageBtnCallback()
    {
        if (equipInfo != null)
        {
            // Image taps on an empty slot do nothing.
            PagesRoot.CreatePage<EquipInfoUI>(false).Init(equipInfo, null);
        }
    }
}
