/*
 * Shows the boss event waiting screen: the session boss's card art, a banner, a tip text, and a
 * button that opens the boss lineup. Once built, the panel polls the server for boss power every
 * three seconds. When the reply reports a boss, it refreshes session info if the session has
 * changed. It then fetches attack info and switches the page to the Battle panel.
 */
using UnityEngine;

public class VisualBossPreparePanel : PageBase
{
    /// <summary>
    /// Starts below zero so the first Update polls the server at once and does not wait three
    /// seconds.
    /// </summary>
    private float InfoDelay = -1f;
    private GameObject stageObj;
    private bool lastState;

    public override void Start()
    {
        base.Start();
        CreateUIs(gameObject);
        CreateInPrepareUI();
    }

    private void CreateUIs(GameObject parent)
    {
        // boss
        var partnerBg = Goblin.CreateSimple(parent.transform, new Vector3(0f, 38f, -1f), "Cards/" + GameDataMng.UserInfo.VisualBossSessionInfo.BossInfo.Image);
        partnerBg.gameObject.transform.localScale = new Vector3(1.68f, 1.68f, 1f);
        var bossBg = Goblin.CreateSimple(parent.transform, new Vector3(0, -3.1f, -1f),
            "WuHunTuBiao/jianbian-bg");
        bossBg.gameObject.transform.localEulerAngles = new Vector3(3.3f, 1.0f, 1.0f);
        Goblin.CreateSimple(parent.transform, new Vector3(0, -3.1f, -2), "WuHunTuBiao/font_shijie-boss");
        ComUICtrl.CreatText(parent, new Vector3(0f, -25.5f, -2f), "Tip", MLString.BigBoss_BattleEffect, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 70);
    }

    private void CreateInBattleUI()
    {
        if (stageObj)
        {
            Destroy(stageObj);
        }
        stageObj = ComUICtrl.CreateObj(gameObject, new Vector3(0.0f, 0.0f, -1.0f), "StageObj", false);

        ComUICtrl.CreateTexButton(stageObj, new Vector3(0f, -48.5f, -1f), () =>
        {
            WebRequestHelper.VisualBossGetAttackInfo((msg) => 
                VisualBossPage.Inst.SwitchPanel(VisualBossPage.PanelType.Battle, msg));
        }, MLString.BigBoss_Battle_JoinIn, "CommonBtnUI/button_H");
    }

    /// <summary>
    /// Rebuilds the stage object, destroying any earlier one first.
    /// </summary>
    private void CreateInPrepareUI()
    {
        if (stageObj)
        {
			Destroy(stageObj);
        }
        stageObj = ComUICtrl.CreateObj(gameObject, new Vector3(0.0f, 0.0f, -1.0f), "StageObj", false);

        // The lineup button is parented to the panel itself, not stageObj, so replacing stageObj
        // does not remove it.
        ComUICtrl.CreateTexButton(gameObject, new Vector3(45f, 77.8361f, -1f), () =>
        {
            VisualBossPage.Inst.SwitchPanel(VisualBossPage.PanelType.WuJiangLabel);
        }, MLString.VisualBossLabel, "CommonBtnUI/button_H");
    }

    protected override void Update()
    {
        base.Update();
        UpdateGetBossPowerInfo();
    }

    // 每个3秒刷新活动结束和UI显示
    private void UpdateGetBossPowerInfo()
    {
        // Example: at 60 frames per second, about 0.0167 is taken off each frame. The timer goes
        // below zero roughly every 180 frames, and each time it triggers one request and resets to
        // 3.
        InfoDelay -= Time.deltaTime;
        if (InfoDelay < 0)
        {
            InfoDelay = 3f;

            WebRequestHelper.VisualBossGetPower((msg) =>
            {
                var bossAction = (int)msg["BossAction"];
                var playerAction = (int)msg["PlayerAction"];
                var haveBoss = (int)msg["HaveBoss"];

                // Any value other than 1 leaves the screen unchanged until the next poll.
                if (haveBoss == 1)
                {
                    // When the session has changed, session info is refreshed before attack info
                    // is requested, so the battle screen builds from current session data.
                    if (GameDataMng.UserInfo.VisualBossSessionInfo.IsSessionChanged())
                    {
                        WebRequestHelper.VisuallBossGetSessionInfo((msg1) => VisualBossBtnCallback());
                    }
                    else
                    {
                        VisualBossBtnCallback();
                    }
                }
            });
        }
    }

    void VisualBossBtnCallback()
    {
        WebRequestHelper.VisualBossGetAttackInfo((msg) =>
            VisualBossPage.Inst.SwitchPanel(VisualBossPage.PanelType.Battle, msg));
    }
}
