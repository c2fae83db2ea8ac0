/*
 * Builds the guild transport screen in code: three status texts, a grid of buttons that each send
 * one server request, and a stack of overlays for robbing another guild. The status texts are
 * drawn only from the player's guild in GameDataMng.UserInfo, so the callbacks Refreshed and
 * Rewarded ignore most of the reply and redraw through FillState. Robbing chains three requests:
 * the guild list, one guild's cars, then one car. Each step adds an overlay under robObj, so
 * destroying robObj closes all of them at once. A rob that starts a fight hands control to the
 * battle page.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Guild transport screen; back returns to the guild home. It shows the guild's transport stage,
/// grain and qualification, starts, speeds up and finishes the player's transport, and leads to
/// robbing another guild's cars and to the transport ranking. The replies' UserInfo carries the
/// changed guild values.
/// </summary>
internal class UnionTransportPage : UnionPageBase
{
    private SpriteText stageText;
    private SpriteText yunLiangText;
    private SpriteText ziZhongText;
    private GameObject robObj;
    /// <summary>
    /// Index 0 is never shown, because FillState clamps the stage to 1 or 2 before indexing.
    /// </summary>
    private string[] stageNames = new string[] { string.Empty, MLString.UnionTransport_Rank_Primary, MLString.UnionTransport_Rank_Senior };

    public override string HelpStr { get { return MLString.UnionTransport_Help; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionTransport);
        // The texts start empty and are kept in fields so FillState can rewrite them; they must
        // exist before FillState runs further down in Start.
        stageText = ComUICtrl.CreatText(gameObject, new Vector3(0f, 70f, -1f), "Stage", string.Empty);
        yunLiangText = ComUICtrl.CreatText(gameObject, new Vector3(0f, 60f, -1f), "YunLiang", string.Empty);
        ziZhongText = ComUICtrl.CreatText(gameObject, new Vector3(0f, 50f, -1f), "ZiZhong", string.Empty);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-30f, 20f, -1f), () =>
            {
                WebRequestHelper.StartTransport(Refreshed, 1, 0);
            }, MLString.UnionTransport_YaYun_Start, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(30f, 20f, -1f), () =>
            {
                WebRequestHelper.FinishTransport(Rewarded);
            }, MLString.UnionTransport_LingJinag, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-30f, 5f, -1f), () =>
            {
                // Speeding up asks for confirmation first; the request is only sent from the
                // dialog's confirm button.
                PopWindowRoot.instance.MsgBox(MLString.UnionTransport_SpeedConfirm, MLString.QUE_DING, () =>
                    {
                        WebRequestHelper.QuickFinishTransport(Rewarded);
                    }, MLString.QU_XIAO);
            }, MLString.WAN_CHENG, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(30f, 5f, -1f), () =>
            {
                PopWindowRoot.instance.MsgBox(MLString.UnionTransport_WuGui_ConfirmImmediate, MLString.QUE_DING, () =>
                    {
                        WebRequestHelper.WuGuiBanYun(Rewarded);
                    }, MLString.QU_XIAO);
            }, MLString.UnionTransport_WuGuiKaiQiZhe, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-30f, -10f, -1f), () =>
            {
                WebRequestHelper.GetClickReward(Rewarded);
            }, MLString.UnionTransport_ZiZhong_Get, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(30f, -10f, -1f), () =>
            {
                WebRequestHelper.GetUnions(ShowUnions);
            }, MLString.Union_YunLiang_QiangDuo, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(0f, -25f, -1f), () =>
            {
                UnionPage.Inst.SwitchPanel(UnionPanel.TransRank);
            }, MLString.UnionRank, "CommonBtnUI/button_H");
        // Draws the cached guild values at once, so the texts are not blank while the request
        // below is pending; its reply then redraws them.
        FillState();
        WebRequestHelper.GetUnionTransportInfo(Refreshed, GameDataMng.UserInfo.Union.ID, 0);
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    private void FillState()
    {
        UnionInfo union = GameDataMng.UserInfo.Union;
        // Out-of-range stages fall back to the nearest name: TransStage 0 clamps to 1 and shows
        // the primary name, and 5 clamps to 2 and shows the senior one.
        stageText.Text = stageNames[Mathf.Clamp(union.TransStage, 1, 2)];
        yunLiangText.Text = MLString.Union_YunLiang + union.YunLiang;
        ziZhongText.Text = string.Format(MLString.UnionTransport_ZiZhong_Common, union.UnionZiZhong);
    }

    private void Refreshed(JsonData msg)
    {
        FillState();
    }

    /// <summary>
    /// A reply with a "Reward" opens it in the chest.
    /// </summary>
    private void Rewarded(JsonData msg)
    {
        FillState();
        // Without a reward the reply only redraws the texts.
        if (msg.ContainsKey("Reward"))
        {
            // The chest is placed at z -37, well in front of the page's other parts.
            MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0f, 0f, -37f)).SetData(GameDataMng.JsonToObject<bagReward>(msg["Reward"]));
        }
    }

    /// <summary>
    /// The guilds whose cars can be robbed, under "Unions", keyed by number; one's cars are its
    /// transport info's "Cars", the players driving them.
    /// </summary>
    private void ShowUnions(JsonData msg)
    {
        // Drops any earlier guild list, so pressing the rob button again replaces the overlay
        // instead of stacking a second one.
        Destroy(robObj);
        robObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 0f, -10f), "RobObj");
        ComUICtrl.CreatBlackBgFullScreen(robObj, Vector3.zero, 0.5f);
        ComUICtrl.CreatText(robObj, new Vector3(0f, 60f, -1f), "Tip", MLString.UnionTransport_SelectUnion);
        float y = 45f;
        foreach (UnionInfo union in GameDataMng.JsonToObject<Dictionary<int, UnionInfo>>(msg["Unions"]).Values)
        {
            // The ID is copied into a local inside the loop so each button's lambda sends its own
            // guild's ID.
            int unionID = union.ID;
            ComUICtrl.CreateTexButton(robObj, new Vector3(0f, y, -1f), () =>
                {
                    WebRequestHelper.GetUnionTransportInfo(ShowCars, unionID, 0);
                }, union.Name, "CommonBtnUI/button_H").gameObject.name = "Union_" + unionID;
            // Rows step down 14 units from 45: the first sits at 45, the fourth at 3, the eighth
            // at -53.
            y -= 14f;
        }
        ComUICtrl.CreateTexButton(robObj, new Vector3(0f, -60f, -1f), () => Destroy(robObj), MLString.FAN_HUI, "CommonBtnUI/button_H");
    }

    private void ShowCars(JsonData msg)
    {
        // The cars overlay is a child of robObj, so the guild list's back button also removes it.
        // Its own back button removes only this layer.
        GameObject carsObj = ComUICtrl.CreateObj(robObj, new Vector3(0f, 0f, -10f), "CarsObj");
        ComUICtrl.CreatBlackBgFullScreen(carsObj, Vector3.zero, 0.5f);
        ComUICtrl.CreatText(carsObj, new Vector3(0f, 60f, -1f), "Tip", MLString.UnionTransport_XuanZeLiangChe);
        float y = 45f;
        foreach (UnionMember car in GameDataMng.JsonToObject<Dictionary<int, UnionMember>>(msg["Cars"]).Values)
        {
            int userID = car.ID;
            ComUICtrl.CreateTexButton(carsObj, new Vector3(0f, y, -1f), () =>
                {
                    WebRequestHelper.GetCarInfo(ShowCar, userID);
                }, car.NickName, "CommonBtnUI/button_H").gameObject.name = "Car_" + userID;
            y -= 14f;
        }
        ComUICtrl.CreateTexButton(carsObj, new Vector3(0f, -60f, -1f), () => Destroy(carsObj), MLString.FAN_HUI, "CommonBtnUI/button_H");
    }

    /// <summary>
    /// The car's driver is the reply's "Car".
    /// </summary>
    private void ShowCar(JsonData msg)
    {
        UnionMember car = GameDataMng.JsonToObject<UnionMember>(msg["Car"]);
        // Also placed under robObj, at z -20, so it sits in front of the cars overlay at -10.
        // Closing the rob overlay closes it too.
        GameObject carObj = ComUICtrl.CreateObj(robObj, new Vector3(0f, 0f, -20f), "CarObj");
        ComUICtrl.CreatBlackBgFullScreen(carObj, Vector3.zero, 0.5f);
        ComUICtrl.CreatText(carObj, new Vector3(0f, 30f, -1f), "Name", car.NickName);
        ComUICtrl.CreatText(carObj, new Vector3(0f, 18f, -1f), "Level", string.Format(MLString.DENG_JI3, car.Level));
        // The lambda captures the deserialized driver and robs by that driver's ID.
        ComUICtrl.CreateTexButton(carObj, new Vector3(-25f, -10f, -1f), () => Rob(car.ID), MLString.Union_YunLiang_QiangDuo, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(carObj, new Vector3(25f, -10f, -1f), () => Destroy(carObj), MLString.FAN_HUI, "CommonBtnUI/button_H");
    }

    /// <summary>
    /// Error "1" means no robbery is left today and "2" that the last one's cooldown runs, which
    /// may be cleared; otherwise the reply is the fight, and the transport comes back after its
    /// result.
    /// </summary>
    private void Rob(int userID)
    {
        WebRequestHelper.TransQiangDuo(msg =>
            {
                // A reply without "error" gets an empty string, which matches neither code, so it
                // falls through to the fight.
                string error = msg.ContainsKey("error") ? (string)msg["error"] : string.Empty;
                if (error == "1")
                {
                    ComUICtrl.CreatePopTip(MLString.UnionTransport_QiangDuo_Exhaust);
                    return;
                }
                if (error == "2")
                {
                    // Clearing the cooldown only redraws the screen afterwards; the player has to
                    // press rob again to try the robbery.
                    PopWindowRoot.instance.MsgBox(MLString.UnionTrans_ClearQDCd, MLString.QUE_DING, () =>
                        {
                            WebRequestHelper.UnionTransClearQDCD(Refreshed);
                        }, MLString.QU_XIAO);
                    return;
                }
                // On success the whole reply is read as the fight's data, not a field of it.
                BattleInfo fightResult = GameDataMng.JsonToObject<BattleInfo>(msg);
                // The battle page is created with the fight type UnionTransQD. Its closing
                // callback switches the guild page to the YunLiang panel, which drops these
                // overlays.
                PagesRoot.CreatePage<BattlePage>(true).init(fightResult, () =>
                    {
                        UnionPage.Inst.SwitchPanel(UnionPanel.YunLiang);
                    }, FightFromType.UnionTransQD, true);
            }, userID, 1, 0);
    }
}
