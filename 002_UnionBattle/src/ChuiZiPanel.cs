/*
 * Popup shown while an equipment appraisal plays out. A hammer animation and a progress bar run
 * first, then the result view shows the fate card's name, the skill with its level, and a
 * description scaled by that level. Tapping the result calls EndAct and closes the panel, and
 * equipInfo must be set before the bar finishes.
 */
using UnityEngine;
using System;
class ChuiZiPanel : MyPanelBase
{
    TextureAnimation chuiZi;
    ImageProgressBar pro;
    GameObject m_Root;
    public Action EndAct;
    public OneEquipInfo equipInfo;
    Goblin kuang;
    public override void Start()
    {
        base.Start();
        playSE();
        // Invoke looks the method up by name, so renaming playSE would silently stop the second
        // hammer sound one second later.
        Invoke("playSE", 1);
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.5f);
        kuang = Goblin.CreateSimple(transform, gbd_PopWin.bg_small, new Rect(0, 0, 450, 250), "Kuang");
        kuang.transform.localPosition = new Vector3(0, 0, -1);
        m_Root = ComUICtrl.CreateObj(kuang.gameObject, Vector3.zero, "Root", false);
        ComUICtrl.CreatText(m_Root.gameObject, new Vector3(0, 17.91629f, -1), "JianDingZhong", MLString.JianDing_Zhong, Color.white, FontSize.MID);
        chuiZi = ComUICtrl.CreateTexturesAnimation(m_Root.gameObject, new Vector3(0, 1.17485f, -1), "TextureAnimations/ChuiZi/cuizi", 15, 7, true);
        chuiZi.DelayFrame = 5;
        pro = ComUICtrl.CreatUIProgressBarBtn(m_Root.gameObject, new Vector3(0, -15.86032f, -1), "RenWu/jindu", 0, ProgressBarType.blue);
        // ProChanged drives the bar and calls SetInfo when it finishes, which turns the panel into
        // the result view.
        ProChanged p = gameObject.AddComponent<ProChanged>();
        p.Init(pro, 0, 1, 0.5f);
        p.EndAct = SetInfo;
    }

    //播放打铁音乐
    void playSE()
    {
        SEManager.playSE("jiandinging", false, false, null);
    }
    void SetInfo()
    {
        SEManager.playSE("jianding", false, false, null);
        // Removes the in-progress text, animation and bar in one step, since all of them hang
        // under m_Root.
        GameObject.Destroy(m_Root);
        // Without skill data there is nothing to show, so the panel closes without calling EndAct.
        if (equipInfo == null || equipInfo.SkillInfo == null)
        {
            DestroySelf();
            return;
        }

        var skill = equipInfo.SkillInfo;        
        ComUICtrl.CreatText(kuang.gameObject, new Vector3(0, 19.97223f, -1), "WnaCheng", MLString.JianDing_ChengGong, Color.white, FontSize.MID);
        float pos = -9f;
        GameObject equipGeneralObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 11.39574f, -1), "equipGeneralObj", false);
        GameObject equipSkillObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 2.8687f, -1), "equipSkillObj", false);
        ComUICtrl.CreatText(equipGeneralObj.gameObject, new Vector3(pos, 0, -1), "WuJiang", MLString.ZhuanJin_WuJiang, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);
        ComUICtrl.CreatText(equipGeneralObj.gameObject, new Vector3(0, 0, -1), "WuJiang", MLString.COMMON_YELLOW_3 + equipInfo.FateCard.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(equipSkillObj.gameObject, new Vector3(pos, 0, -1), "XiaoGuo", MLString.ZhuanJin_JI, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

        string color = ComUICtrl.SwitchSkillColor(equipInfo.SkillLevel);
        ComUICtrl.CreatText(equipSkillObj.gameObject, new Vector3(0, 0, -1), "XiaoGuo", color + skill.Name + string.Format(MLString.Xing, equipInfo.SkillLevel), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        Goblin bai = Goblin.CreateSimple(kuang.transform, new Vector3(0, -2.5344f, -1), "CommonBtnUI/BaiXian");
        bai.transform.localScale = new Vector3(0.7086737f, 0.3555409f, 1);
        // Both values grow linearly from the level-1 base: Pro 10 with growth 5 at level 3 gives
        // 10 + 2 * 5 = 20. They fill the two placeholders of Descr.
        int pro = skill.Pro + (equipInfo.SkillLevel - 1) * skill.ProGrowth;
        int effect = skill.Effect + (equipInfo.SkillLevel - 1) * skill.EffectGrowth;
        ComUICtrl.CreatText(kuang.gameObject, new Vector3(0, -13f, -1), "Descr", string.Format(skill.Descr, pro, effect), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 80f);
        ComUICtrl.CreateBlink(gameObject, () =>
        {
            if (EndAct != null)
            {
                EndAct();
            }
            DestroySelf();
        }, -60.46149f, -10f);
    }
}
