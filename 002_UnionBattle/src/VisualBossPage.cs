/*
 * Hosts the boss event screens under a single page and switches between them. Inst lazily creates
 * and starts the page, and other panels call Inst.SwitchPanel to move between screens. Each switch
 * destroys the previous root object, builds the requested panel under a new root, and rebuilds the
 * top bar. The top bar's extra button toggles the rules panel. lastPanel and lastResult remember
 * the Battle, Prepare or Result screen so the toggle can return to it.
 */
using System;
using UnityEngine;

public class VisualBossPage : PageBase
{
    /// <summary>
    /// Rule is the help panel. WuJiangLabel is the boss lineup; it returns to Prepare through the
    /// top bar. ZhaoHuan has no case in SwitchPanel and shows nothing.
    /// </summary>
    public enum PanelType
    {
        Battle,
        Prepare,
        Result,
        Rule,
        WuJiangLabel,
        ZhaoHuan,
    }

    private static VisualBossPage _inst;
    private GameObject root;

    /// <summary>
    /// Set only by the Battle, Prepare and Result cases, so leaving the rules panel goes back to
    /// the last of those three screens.
    /// </summary>
    PanelType lastPanel;
    VisualBossResultPanel.ResultConfig lastResult;

    SpriteText YLD_PageTip;

    /// <summary>
    /// When the root is replaced, this panel is destroyed and tests false under Unity's object
    /// comparison. A true test therefore means the rules panel is on screen.
    /// </summary>
    VisualBossHelpPanel helpPanel;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override string BG_Name
    {
        get
        {
            return "BigBoss/bg";
        }
    }

    /// <summary>
    /// Creates the page at the root and starts it on first access, so callers can switch panels
    /// right away.
    /// </summary>
    public static VisualBossPage Inst
    {
        get
        {
            if (_inst == null)
            {
                _inst = PagesRoot.CreatePageAtRoot<VisualBossPage>();
                _inst.Start();
            }
            return _inst;
        }
    }

    private GameObject CreateRootObj()
    {
        // 清除旧对象
        if (root)
        {
            UnityEngine.Object.Destroy(root);
        }
        return root = ComUICtrl.CreateObj(gameObject, Vector3.zero, "Root", false);
    }

    public override void Start()
    {
        // Inst calls Start directly, so this check stops a later Start call from running the base
        // setup twice.
        if (m_started)
            return;
        base.Start();
    }

    public void HelpCallback()
    {
        if (!string.IsNullOrEmpty(MLString.YLD_Help))
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.YLD_Help);
        }
    }

    private void TopTipChange(string tips, Action method)
    {
        // 清除旧顶条信息
        if (YLD_PageTip)
        {
            Destroy(YLD_PageTip.gameObject);
        }
        YLD_PageTip = ComUICtrl.CreateTitle2(gameObject, -220, tips, MLString.QIU_ZHU, () =>
            {
                if (helpPanel)
                {
                    // Returning to Battle asks the server for fresh attack info, not a stored
                    // copy; other screens are rebuilt from lastResult.
                    if (lastPanel == PanelType.Battle)
                    {
                        WebRequestHelper.VisualBossGetAttackInfo((msg) => SwitchPanel(lastPanel, msg));
                    }
                    else
                    {
                        SwitchPanel(lastPanel, lastResult);
                    }
                }
                else 
                {
                    SwitchPanel(PanelType.Rule);
                }
            }, MLString.FAN_HUI, method);
    }

    /// <summary>
    /// param depends on the panel: Battle expects the attack-info JsonData at param[0], and Result
    /// expects a ResultConfig at param[0]. The other cases ignore param.
    /// </summary>
    public void SwitchPanel(PanelType panelType, params object[] param)
    {
        VisualBossResultPanel.ResultConfig resultInfo = null;
        switch (panelType)
        {
            case PanelType.Battle:
                lastPanel = panelType;
                var msg = (LitJson.JsonData)param[0];
                var info = GameDataMng.JsonToObject<VisualBossBattleInfo>(msg);
                // A boss with no hp left skips the battle panel: the reward is requested and the
                // Result screen is shown once it arrives. The top bar below is still rebuilt right
                // away.
                if (info.HpLeft <= 0)
                {
                    WebRequestHelper.VisualBossGetReward((msg2) =>
                    {
                        resultInfo = GameDataMng.JsonToObject<VisualBossResultPanel.ResultConfig>(msg2);
                        Inst.SwitchPanel(PanelType.Result, resultInfo);
                    });
                }
                else
                {
                    MyPanelBase.CreatePanel<VisualBossBattlePanel>(CreateRootObj().transform, Vector3.zero).Init(info);
                }
                TopTipChange(MLString.VisualBossText, MainMenuMeths.Inst.SetBtnMainNeiZheng);
                break;
            case PanelType.Prepare:
                lastPanel = panelType;
                MyPanelBase.CreatePanel<VisualBossPreparePanel>(CreateRootObj().transform, Vector3.zero);
                TopTipChange(MLString.VisualBossText, MainMenuMeths.Inst.SetBtnMainNeiZheng);
                break;
            case PanelType.Result:
                lastPanel = panelType;
                resultInfo = lastResult = (VisualBossResultPanel.ResultConfig)param[0];
                MyPanelBase.CreatePanel<VisualBossResultPanel>(CreateRootObj().transform, Vector3.zero).Init(resultInfo);
                TopTipChange(MLString.VisualBossText, MainMenuMeths.Inst.SetBtnMainNeiZheng);
                break;
            case PanelType.WuJiangLabel:
                MyPanelBase.CreatePanel<VisualBossLabelPanel>(CreateRootObj().transform, Vector3.zero);
                TopTipChange(MLString.VisualBossLabel, () => SwitchPanel(PanelType.Prepare));
                break;
            case PanelType.Rule:
                helpPanel = MyPanelBase.CreatePanel<VisualBossHelpPanel>(CreateRootObj().transform, Vector3.zero);
                TopTipChange(MLString.VisualBossText, MainMenuMeths.Inst.SetBtnMainNeiZheng);
                break;
            default:
                break;
        }

    }
}
