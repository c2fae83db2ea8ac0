using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Appraisal of one piece of equipment: its fate card and the fate rule that says which cards the
/// appraisal can give; the auto button sets the cards and skill level an auto appraisal aims for.
/// </summary>
public class JianDingPage : PageBase
{
    /// <summary>
    /// The skill-level choices of the auto appraisal, lowest first.
    /// </summary>
    public string[] Labels = new string[] {
        MLString.JianDing_LevelThreshold1, MLString.JianDing_LevelThreshold2, MLString.JianDing_LevelThreshold3,
        MLString.JianDing_LevelThreshold4, MLString.JianDing_LevelThreshold5 };

    OneEquipInfo equipInfo;
    System.Action retAct;
    Dictionary<int, OneCardInfo> autoTargets;
    int autoLevel = 1;
    SpriteText autoText;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    /// <summary>
    /// The cards appraisal can give for this equipment (its fate rule); showSuy tells whether it has one.
    /// </summary>
    public static string GetRangCard(OneEquipInfo equipInfo, ref bool showSuy)
    {
        showSuy = equipInfo.EquipOrgAttr != null && equipInfo.EquipOrgAttr.Fate != null;
        return equipInfo.FateRuleDesc;
    }

    public void Init(OneEquipInfo equipInfo, System.Action retAct)
    {
        this.equipInfo = equipInfo;
        this.retAct = retAct;
    }

    public override void Start()
    {
        base.Start();
        CreateTitle2(gameObject, -200, MLString.JIAN_DING, string.Empty, null, MLString.FAN_HUI, Close);
        ComUICtrl.CreatText(gameObject, new Vector3(0, 60, -5), "Equip", equipInfo.Name, Color.white, FontSize.MID);
        if (equipInfo.FateCard != null)
        {
            ComUICtrl.CreateWuJiang(gameObject, equipInfo.FateCard, new Vector3(0, 30, -5));
        }
        bool showSuy = false;
        ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -5), "Fate", GetRangCard(equipInfo, ref showSuy), Color.white);
        autoText = ComUICtrl.CreatText(gameObject, new Vector3(0, -20, -5), "Auto", string.Empty, Color.white);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -60, -10), () =>
        {
            AutoJianDingPage page = CreatePage<AutoJianDingPage>(false);
            page.EquipInfo = equipInfo;
            page.Page = this;
            page.LevelThreshold = autoLevel;
            page.TargetCards = autoTargets;
        }, MLString.JianDing_Auto, "CommonBtnUI/button_H");
    }

    /// <summary>
    /// From the auto-appraisal dialog: the aimed-at cards and skill level; null cards cancel it.
    /// </summary>
    public void SetAutoTarget(Dictionary<int, OneCardInfo> targets, int levelThreshold)
    {
        autoTargets = targets;
        autoLevel = levelThreshold;
        autoText.Text = targets == null ? MLString.JianDing_AutoCanceled : Labels[levelThreshold - 1];
    }

    void Close()
    {
        DestroySelf();
        if (retAct != null)
        {
            retAct();
        }
    }
}
