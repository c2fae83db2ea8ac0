/*
 * Single page that hosts the union boss panels and swaps one of them into a root object at a time.
 * Inst creates and starts the page on first use. SwitchPanel destroys the previous root, creates
 * the panel for the requested type and rebuilds the title bar through TopTipChange. lastPanel and
 * lastParam record where the title bar's help button should return after the help panel. Battle
 * expects JsonData in param[0] and Result expects a ResultConfig there.
 */
using UnityEngine;
using System;

/// <summary>
/// 联盟首领主界面
/// </summary>
public class UnionBossPage : PageBase
{
    #region 枚举

    public enum PanelType
    {
        Battle,
        Prepare,
        Result,
        Rule,

        TiaoZhanrecord,

        ZhaoHuan,
    }

    private static UnionBossPage _inst;

    public static UnionBossPage Inst
    {
        get
        {
            // The page is started directly here, and the m_started guard in Start keeps a later
            // engine Start call from initialising it again.
            if (!_inst)
            {
                _inst = PagesRoot.CreatePageAtRoot<UnionBossPage>();
                _inst.Start();
            }
            return _inst;
        }
    }
    #endregion
    public override string BG_Name
    {
        get { return "BigBoss/bg"; }
    }
    #region 属性

    /// <summary>
    /// 根节点对象，来控制所有ChildPanel中的所有widget
    /// </summary>
    private GameObject root;
    private PanelType lastPanel;
    private SpriteText YLD_PageTip;
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    private UnionBossHelpPanel helpPanel;
    /// <summary>
    /// It starts as an empty array, so returning to a panel before any Result call still passes a
    /// non-null parameter list.
    /// </summary>
    private object[] lastParam = new object[0];
    #endregion

    /// <summary>
    /// //更换root
    /// </summary>
    /// <returns></returns>
    private GameObject CreateRootObj()
    {
        // Each panel hangs under root, so destroying it removes the previous panel before the new
        // one is made.
        if (root) GameObject.Destroy(root);
        return root = ComUICtrl.CreateObj(gameObject, Vector3.zero);
    }

    /// <summary>
    /// 显示时为了即时更新数据（因为只初始化一次）
    /// </summary>
    public override void Start()
    {
        if (m_started) return;//只让 面板 初始化一次，初始化时的加载值可能有旧的。
        base.Start();
    }

    public void HelpCallback()
    {
        // The dialog is shown only when the help text is non-empty.
        if (!string.IsNullOrEmpty(MLString.YLD_Help))
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.YLD_Help, null, null, string.Empty);
        }
    }

    /// <summary>
    /// 创建top文字区域
    /// </summary>
    /// <param name="tips"></param>
    /// <param name="method"></param>
    private void TopTipChange(string tips, Action method)
    {
        if (YLD_PageTip) Destroy(YLD_PageTip.gameObject);
        YLD_PageTip = ComUICtrl.CreateTitle2(gameObject, -220, tips, MLString.QIU_ZHU, () =>
        {

            // While the help panel exists, the button returns to the last panel, except Battle,
            // which does nothing. Otherwise it opens the Rule panel.
            if (helpPanel)
            {
                if (lastPanel == PanelType.Battle)
                {

                }
                else
                {
                    // Only the Result case updates lastParam, so returning to Prepare passes
                    // whatever Result last stored.
                    SwitchPanel(lastPanel, lastParam);
                }
            }
            else SwitchPanel(PanelType.Rule);
        }, MLString.FAN_HUI, method, FontSize.TITLE);
    }

    /// <summary>
    /// 切换界面
    /// </summary>
    /// <param name="panelType"></param>
    /// <param name="param"></param>
    public void  SwitchPanel(PanelType panelType, params object[] param)
    {
        switch (panelType)
        {
            case PanelType.Battle:   //战斗
                lastPanel=panelType;
                // param[0] must be a JsonData, or this cast throws.
                var msg = (LitJson.JsonData) param[0];
                UnionBossBattleInfo info = GameDataMng.JsonToObject<UnionBossBattleInfo>(msg);
                // No hp left sends the page to Prepare instead. That sets lastPanel to Prepare and
                // builds its title, and then the TopTipChange below replaces that title with
                // UnionBossBack.
                if (info.HpLeft <= 0)
                {           
                   Inst.SwitchPanel(PanelType.Prepare);
                }
                else
                {
                    MyPanelBase.CreatePanel<UnionBossBattlePanel>(CreateRootObj().transform, Vector3.zero)
                        .Init(info);
                }
                TopTipChange(MLString.UnionBossBack,MainMenuMeths.Inst.gotoUnion);
                break;
            case PanelType.Prepare:  //准备
                lastPanel=panelType;
                MyPanelBase.CreatePanel<UnionBossPreparePanel>(CreateRootObj().transform, Vector3.zero);
                TopTipChange(MLString.YingLingDian,MainMenuMeths.Inst.gotoUnion);
                break;
            case PanelType.Result:   //战斗结果
                lastPanel=panelType;
                lastParam = param;
                var arg = (UnionBossResultPanel.ResultConfig) param[0];
                MyPanelBase.CreatePanel<UnionBossResultPanel>(CreateRootObj().transform, Vector3.zero)
                    .Init(arg);
                break;
            case PanelType.TiaoZhanrecord:  //挑战记录
                // The record, ZhaoHuan and Rule cases leave lastPanel and lastParam unchanged.
                MyPanelBase.CreatePanel<UnionBossRecordPanel>(CreateRootObj().transform, Vector3.zero);
                TopTipChange(MLString.TiaoZhanJiLu,() => { SwitchPanel(PanelType.Prepare); });
                break;
            case PanelType.ZhaoHuan: //召唤界面
                MyPanelBase.CreatePanel<UnionBossCallPanel>(CreateRootObj().transform, Vector3.zero);
                TopTipChange(MLString.UnionBossCallTip,MainMenuMeths.Inst.gotoUnion);
                break;  
            case PanelType.Rule:
                helpPanel = MyPanelBase.CreatePanel<UnionBossHelpPanel>(CreateRootObj().transform, Vector3.zero);
                TopTipChange(MLString.YingLingDian,MainMenuMeths.Inst.gotoUnion);
                break;
            default:
                break;
        }
    }
}
