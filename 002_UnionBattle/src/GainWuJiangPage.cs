using System;
using UnityEngine;

/// <summary>
/// Shows a card just gained, with its attack, defence and HP; confirming closes it and runs the return action.
/// </summary>
public class GainWuJiangPage : PageBase
{
    /// <summary>
    /// While true the confirm button comes after a short delay, so the card is seen first.
    /// </summary>
    public static bool s_IsNormalDelay = true;

    protected OneCardInfo cardInfo;
    protected SpriteText gongJiLi;
    protected SpriteText fangYuLi;
    protected SpriteText shengMingZhi;
    Action retAct;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void Init(OneCardInfo cardInfo, Action retAct = null)
    {
        this.cardInfo = cardInfo;
        this.retAct = retAct;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateWuJiang(gameObject, cardInfo.OrgAttr, new Vector3(0, 40, -5));
        ComUICtrl.CreatText(gameObject, new Vector3(0, 10, -5), "Name", cardInfo.Name, Color.white, FontSize.MID);
        gongJiLi = ComUICtrl.CreatText(gameObject, new Vector3(-40, -10, -5), "GongJi", MLString.GONG_JI + cardInfo.Attack, Color.white);
        fangYuLi = ComUICtrl.CreatText(gameObject, new Vector3(0, -10, -5), "FangYu", MLString.FANG_YU + cardInfo.Defence, Color.white);
        shengMingZhi = ComUICtrl.CreatText(gameObject, new Vector3(40, -10, -5), "ShengMing", MLString.SHENG_MING + cardInfo.HP, Color.white);
        if (s_IsNormalDelay)
        {
            Invoke("CreateOkButton", 1f);
        }
        else
        {
            CreateOkButton();
        }
    }

    void CreateOkButton()
    {
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -60, -10), Close, MLString.QUE_DING, "CommonBtnUI/button_H");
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
