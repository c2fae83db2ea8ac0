using UnityEngine;

/// <summary>
/// The novice guide. CurGuideType is the step the guide stands on; a page asks CheckGuide at each
/// place a step can happen. With no guide running, or at another step, the check answers false.
/// </summary>
public class GuidePage : PageBase
{
    /// <summary>
    /// The guide steps, numbered chapter by chapter so that a range of steps is a range of numbers.
    /// </summary>
    public enum GuideType
    {
        ZhuYe_HuanYing = 1001,
        ZhuYe_RenWu_Head,
        ZhuYe_RenWu,
        Zhang_Jie,
        ZhuYe_ZhaoMu,
        ZhaoMu_ShiLianZhao,
        GenJu,
        TuJian_FenJieOver,
        TuJian_clickBack,
        Main_clickBack,
        MoreCard,
        TiShi_ZhuJiang,
        ZhuYe_TiShiZhuJiang,
        ZhangJie_lingqu,
        RenWu_PVE,
        RenWu_HuoDeWuJiang,
        RenWu_touxiang,
        TuJian_3CardForChuang,
        MoreEquip,
        Equip_Chuang,
        Equip_Type,
        WuQi_Select,
        Chuang_Battle,
        Victory,
        Challenge_1_1_2_Over,
        Zhanli,
        BianduiZhanli,
        Qiang_Hua,
        XunLian_SelectMainCard,
        XunLian_SelectViceCard,
        XunLian_UseDouble,
        QiangHua_FuKa_XuanZe,
        QiangHua_FuKa_QiangHua,
        Three_Level_Reward,
        Three_Level_Task,
        GoRewardTwice,
        ZhuYe_JingJiChang,
        ZhuYe_ChiBi,
        PVP_Begin,
        GongCheng_TaoFa,
        GoRefinePage,
        DestBoxDesc,
        FunctionPanelDesc,
        XiLianDesc,
        GuideMysticalShop,
        Favor_Enter,
        Favor_RelativeUnion,
        GoDailySign = 2301,
        EnterFreeGold = 2303,
        ClickSign = 2305,
        ClickSignRewardBlank = 2307,
        SignDesc,
        ClickFreeGeneral = 2501,
        EnterCottage,
    }

    public static bool isGuiding;
    public static int CurGuideType;
    public static bool mUpgradePageLv3;

    public const float AddArrowDefaultY = 20f;
    public const float ERWEI_CHUANGGUAN_OFFSET = 5f;

    /// <summary>
    /// Moves the guide to the step and tells the server (NewGuideOpen), so that a later sign-in starts there.
    /// </summary>
    public static void NextGuideType(GuideType type)
    {
        CurGuideType = (int)type;
        WebRequestHelper.NewGuideOpen(type, null);
    }

    /// <summary>
    /// After sign-in: the guide starts at the player's step, unless the step is the last one (EnterCottage, which
    /// no check takes on from) or none, when the guide is done.
    /// </summary>
    public static void StartAt(int step)
    {
        CurGuideType = step;
        isGuiding = step >= (int)GuideType.ZhuYe_HuanYing && step < (int)GuideType.EnterCottage;
    }

    /// <summary>
    /// When the guide stands on this step: points an arrow at the button, if one is given, runs act and
    /// answers true. A step that runs an act moves the guide to the next step first: the checks nested in
    /// an act stand one step on.
    /// </summary>
    public static bool CheckGuide(PageBase page, GuideType type, UIButton btn = null, System.Action act = null)
    {
        if (!isGuiding || CurGuideType != (int)type)
        {
            return false;
        }
        if (btn != null)
        {
            AddArrowToButton(btn.transform.parent, btn, 0, AddArrowDefaultY);
        }
        if (act != null)
        {
            NextGuideType((GuideType)(CurGuideType + 1));
            act();
        }
        return true;
    }

    /// <summary>
    /// A bobbing arrow above the button, under parent; it goes when the button is tapped.
    /// </summary>
    public static void AddArrowToButton(Transform parent, UIButton btn, float x, float y)
    {
        Goblin arrow = Goblin.CreateSimple(parent, btn.transform.localPosition + new Vector3(x, y, -5), "Guide/arrow");
        arrow.gameObject.AddComponent<MoveUpDown>().BeStart = true;
        btn.AddInputDelegate((ref POINTER_INFO ptr) =>
        {
            if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && arrow != null)
            {
                Destroy(arrow.gameObject);
            }
        });
    }
}
