/*
 * Hosts the boss event screen as a lazily created single page, with one child panel at a time
 * under a root that is destroyed on every switch. SwitchPanel takes a panel type and arguments
 * that depend on it: Battle needs the raw attack info JSON, Result needs a ResultConfig, and the
 * other types read none. The title's help button opens the rules panel. When that panel is already
 * open, the button returns to the last non-rule panel, fetching attack info again for Battle.
 */
using LitJson;
using System;
using UnityEngine;

public class BigBossPage : PageBase
{
    public enum PanelType
    {
        Battle,
        Prepare,
        Result,
        Rule,
    }

    /// <summary>
    /// Backing field for Inst.
    /// </summary>
    static BigBossPage _inst;

    private GameObject root;
    private BigBossHelpPanel helpPanel;

    /// <summary>
    /// Rule never writes this field, so it holds the panel that the help button returns to. Until a
    /// switch sets it, it is the enum default, Battle.
    /// </summary>
    private PanelType lastPanel;
    private BigBossResultPanel.ResultConfig lastResult;

    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override string BG_Name { get { return "BigBoss/bg"; } }


    public static BigBossPage Inst
    {
        get
        {
            if (_inst == null)
            {
                _inst = PagesRoot.CreatePageAtRoot<BigBossPage>();
                // Start is called at once so the title exists before the caller uses the page.
                // Start returns early when m_started is already true.
                _inst.Start();
            }
            return _inst;
        }
    }

    private GameObject CreateRootObj()
    {
        if (root)
            GameObject.Destroy(root);
        return root = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Root", false);
    }

    public override void Start()
    {
        if (m_started)
            return;

        base.Start();

        ComUICtrl.CreateTitle2(gameObject, -220, MLString.BigBoss_Title, MLString.QIU_ZHU, new Action(() =>
        {
            // helpPanel is set only when Rule opens. Once a later switch destroys its root,
            // Unity's bool test on the destroyed component turns false, so the button opens the
            // rules again.
            if (helpPanel)
            {
                if (lastPanel == PanelType.Battle)
                {
                    // Battle data is fetched again rather than reused, because the Battle case
                    // needs fresh JSON.
                    WebRequestHelper.BigBossGetAttackInfo(new Action<JsonData>((msg) =>
                    {
                        SwitchPanel(lastPanel, msg);
                    }));
                }
                else
                    SwitchPanel(lastPanel, lastResult);
            }
            else
            {
                SwitchPanel(PanelType.Rule);
            }
        }), MLString.FAN_HUI, new Action(MainMenuMeths.Inst.SetBtnMainNeiZheng), FontSize.TITLE);
    }

    public void SwitchPanel(PanelType panelType, params object[] param)
    {
        BigBossResultPanel.ResultConfig resultInfo = null;
        switch (panelType)
        {
            case PanelType.Battle:
                lastPanel = panelType;
                // param[0] must be JsonData. A missing argument throws and a wrong type fails the
                // cast.
                JsonData data = (JsonData)param[0];
                BigBossBattleInfo battleInfo = GameDataMng.JsonToObject<BigBossBattleInfo>(data);
                // When HP is zero or less, no battle panel is built. The reward is fetched and the
                // Result panel is shown in its callback, which sets lastPanel to Result.
                if (battleInfo.HpLeft <= 0)
                {
                    WebRequestHelper.BigBossGetReward(new Action<JsonData>((msg2) =>
                    {
                        resultInfo = GameDataMng.JsonToObject<BigBossResultPanel.ResultConfig>(msg2);
                        // Called through Inst, which is this same instance once it has been
                        // created.
                        Inst.SwitchPanel(PanelType.Result, resultInfo);
                    }));
                }
                else
                    MyPanelBase.CreatePanel<BigBossBattlePanel>(CreateRootObj().transform, Vector3.zero).Init(battleInfo);
                break;

            case PanelType.Prepare:
                lastPanel = panelType;
                MyPanelBase.CreatePanel<BigBossPreparePanel>(CreateRootObj().transform, Vector3.zero);
                break;

            case PanelType.Result:
                lastPanel = panelType;
                // Stored so the help button can reopen the same result without asking the server.
                resultInfo = lastResult = (BigBossResultPanel.ResultConfig)param[0];
                MyPanelBase.CreatePanel<BigBossResultPanel>(CreateRootObj().transform, Vector3.zero).Init(resultInfo);
                break;

            case PanelType.Rule:
                helpPanel = MyPanelBase.CreatePanel<BigBossHelpPanel>(CreateRootObj().transform, Vector3.zero);
                break;

            default:
                break;
        }
    }
}
