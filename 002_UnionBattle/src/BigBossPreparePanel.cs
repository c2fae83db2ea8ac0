/*
 * Shows the boss image and, depending on whether a session is running, either a join button or the
 * next start time with a live countdown. Start builds the fixed parts and the part for the current
 * stage. Each Update checks the battle state again and rebuilds only the stage part when the state
 * flips, using lastState to remember the previous value. The join button fetches attack info and
 * passes it to the page's Battle panel.
 */
using LitJson;
using System;
using UnityEngine;

class BigBossPreparePanel : PageBase
{
    GameObject stageObj;
    /// <summary>
    /// The battle state seen at the last check. Comparing against it lets ChangeStage rebuild only
    /// on a change.
    /// </summary>
    bool lastState;
    readonly string timeColor = ComUICtrl.ColorTransform(254, 233, 0);

    SpriteText nextTime;
    SpriteText prepareTime;

    /// <summary>
    /// A public value read only by execute, where it is added to the start of the current day.
    /// </summary>
    public int time;


    public override void Start()
    {
        base.Start();

        CreateUIs(gameObject);
        lastState = GameDataMng.UserInfo.BigBossSessionInfo.IsInBattle();
        if (lastState)
            CreateInBattleUI();
        else
            CreateInPrepareUI();
    }


    private void CreateUIs(GameObject parent)
    {
        //背景
        Goblin boss = Goblin.CreateSimple(parent.transform, new Vector3(0, 38, -1), "Cards/" + GameDataMng.UserInfo.BigBossSessionInfo.BossInfo.Image);
        boss.transform.localScale = new Vector3(1.68f, 1.68f, 1);
        // For Korean the boss image is halved, from 1.68 to 0.84.
        if (GameConfig.Language == LanguageType.KR)
        {
            boss.transform.localScale = boss.transform.localScale / 2;
        }
        Goblin.CreateSimple(parent.transform, new Vector3(0, -3.1f, -2), "BigBoss/font_boss", null, GBE_Anchor.MiddleCenter);

        ComUICtrl.CreatText(parent, new Vector3(0, -25.5f, -2), "Tip", MLString.BigBoss_BattleEffect, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 70, 0, true);
    }

    private void ChangeStage()
    {
        bool state = GameDataMng.UserInfo.BigBossSessionInfo.IsInBattle();
        // Only a change of state rebuilds anything. Otherwise the current stage object is kept.
        if (!lastState && state)
            CreateInBattleUI();
        else if (lastState && !state)
            CreateInPrepareUI();

        // Runs every frame. It returns at once when no next-time text has been created.
        SetNextTime();

        lastState = state;
    }



    //进行中
    private void CreateInBattleUI()
    {
        // Both stage builders share stageObj, so entering one stage destroys the other stage's
        // widgets.
        if (stageObj)
            GameObject.Destroy(stageObj);
        stageObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -1), "StageObj", false);
        ComUICtrl.CreateTexButton(stageObj, new Vector3(0f, -48.5f, -1), new Action(() =>
        {
            WebRequestHelper.BigBossGetAttackInfo(new Action<JsonData>((msg) =>
            {
                BigBossPage.Inst.SwitchPanel(BigBossPage.PanelType.Battle, msg);
            }));
        }), MLString.BigBoss_Battle_JoinIn, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);  
    }

    //备战中
    private void CreateInPrepareUI()
    {
        if (stageObj)
            GameObject.Destroy(stageObj);
        stageObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -1), "StageObj", false);

        nextTime = ComUICtrl.CreatText(stageObj, new Vector3(0, -42f, -1), "KaiZhanShiJian", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        prepareTime = ComUICtrl.CreatText(stageObj, new Vector3(0, -53.5f, -1), "PrepareTime", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        SetNextTime();
    }

    private void SetNextTime()
    {
        if (nextTime == null)
            return;
        // A negative second countdown selects tomorrow's format.
        string time = GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown2 < 0 ? MLString.BigBoss_Battle_TimeTomFormat : MLString.BigBoss_Battle_TimeFormat;
        // Picks the start time by the same rule as the help panel: StartTime while the first
        // countdown is positive or the second is negative, and StartTime2 otherwise.
        var t = GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown > 0 || GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown2 < 0 ? GameDataMng.GameInfo.BigBossGameInfo.StartTime : GameDataMng.GameInfo.BigBossGameInfo.StartTime2;
        string text = ChangeTimeForm.SetTimeInfo2(t);
        // The color code is placed in front of the formatted text.
        nextTime.Text = ComUICtrl.ColorTransform(254, 54, 0) + string.Format(time, text);
    }

    protected override void Update()
    {
        base.Update();

        ChangeStage();

        if (prepareTime != null)
        {
            int time = GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown;
            // A negative first countdown means it has passed, so the second is used. If that has
            // passed too, adding 86400 to the first countdown gives the time to tomorrow's first
            // session; for example, -3600 becomes 82800.
            if (time < 0)
            {
                time = GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown2;
                time = time >= 0 ? time : GameDataMng.UserInfo.BigBossSessionInfo.StartCountdown + 86400;
            }               
            // Refreshed every frame from the chosen countdown in seconds.
            prepareTime.Text = timeColor + ChangeTimeForm.SetTimeInfo(time);
        }
    }

    [ContextMenu("Execute")]
    private void execute()
    {
        // With integer division, adding TimeOffset hours, dividing and multiplying by 86400, then
        // subtracting the offset again snaps CurrentTime to the start of its day, and time is then
        // added. With offset 0 and time 3600, any moment of a day becomes one hour after that
        // day's start.
        GameDataMng.UserInfo.CurrentTime = (GameDataMng.UserInfo.CurrentTime + GameDataMng.GameInfo.TimeOffset * 3600) / 86400 * 86400 - (GameDataMng.GameInfo.TimeOffset * 3600) + time;
        MyDebug.LogError("today = " + GameDataMng.UserInfo.TodayTime);
    }
    
}
