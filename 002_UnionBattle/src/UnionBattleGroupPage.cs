/*
 * Shows the union battle preparation map: one clickable marker per entry in the user's union city
 * table, placed in enumeration order at the fixed points in pos, plus a bottom strip for the
 * selected city and buttons for ranks, sign-up, analysis and review. Init must run before Start,
 * because CreateBottomPart and both view handlers read signUpInfo. Clicking a marker opens a
 * detail overlay and refreshes the bottom strip. The review handler keeps its panel in
 * showSynUnionsPanel, which BackCallback closes before it will leave for the Home panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnionBattle;
using LitJson;

internal class UnionBattleGroupPage : UnionPageBase
{
    private const string MainPath = "Union/Battle/";

    private UnionBattle.SignUpInfo signUpInfo;
    /// <summary>
    /// Starts empty and is filled at the end of Start, once the city loop has counted the conquered
    /// cities.
    /// </summary>
    private SpriteText textConquerNum;

    // Show Panel
    ShowSynUnionsPanel showSynUnionsPanel;

    // simple info part
    SpriteText textTarget;
    SpriteText textStatus;

    // detail info part
    SpriteText textConqueror;
    /// <summary>
    /// Null until the first city click; ShowCithInfo creates them and SetInfo writes through them.
    /// </summary>
    SpriteText textOutput;
    SpriteText textCityName;
    Goblin imageCity;

    /// <summary>
    /// The n-th city in Union.Citys goes to pos[n-1], so the map has seven slots.
    /// </summary>
    Vector3[] pos = new Vector3[]{
            new Vector3(-29.2899f, 57.48256f),
            new Vector3(43.65292f, 58.4029f),
            new Vector3(14.31447f, 6.692377f),
            new Vector3(49.6175f, 11.48034f),
            new Vector3(-36.3294f, 12.32209f),
            new Vector3(-5.012721f, 47.43978f),
            new Vector3(10.82513f, 34.87877f)
        };

    public override string HelpStr
    {
        get
        {
            return MLString.UnionBattle_GroupTip;
        }
    }

    public override void BackCallback()
    {
        // While the review panel is open, back closes only that panel and restores the preparation
        // title; once Unity has destroyed it, the field compares equal to null and back goes Home.
        if (showSynUnionsPanel != null)
        {
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Prepare);
            Destroy(showSynUnionsPanel.gameObject);
            return;
        }
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    public void Init(SignUpInfo signUpInfo)
    {
        this.signUpInfo = signUpInfo;
    }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionBattle_Prepare);
        // big bg
        Goblin.CreateSimple(transform, new Vector3(0f, 10.5f), "Union/Battle/groupbg");
        // title
        ComUICtrl.CreatText(gameObject, new Vector3(0f, 86.8f, -1f), "InternalTitle", MLString.UnionBattle_Prepare_Map);
        // X position of the group-count label: 45, or 36 when the language is English.
        float offset = 45;
        if (GameConfig.Language == LanguageType.EN)
        {
            offset = 36;
        }
        Goblin conqueredBG = Goblin.Create(transform, "txtback", new Vector3(-45, 75, -1), gbd_Msg.bg_tip);
        Goblin conquerNumBG = Goblin.Create(transform, "txtback", new Vector3(offset, 75, -1), gbd_Msg.bg_tip);
        // Group 1 shows the lower-group label; any other value shows the upper-group label.
        ComUICtrl.CreatText(conqueredBG.gameObject, new Vector3(3, 0, -1f), "Group", GameDataMng.UserInfo.Union.Group == 1 ? MLString.UnionBattle_GroupLower : MLString.UnionBattle_GroupUpper);
        textConquerNum = ComUICtrl.CreatText(conquerNumBG.gameObject, new Vector3(0, 0, -1f), "ConquerNum", string.Empty);

        // zhanying map
        GameObject map = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -1), "zhanlvetu");
        int index = 0;
        // Holds the city the bottom strip starts on; it runs only after CreateBottomPart has made
        // the texts it writes.
        System.Action action = null;
        int conquerCount = 0;
        foreach (var item in GameDataMng.UserInfo.Union.Citys)
        {
            UnionCityInfo cityInfo = item.Value;

            // The art comes from the level clamped to 0..3: level 5 uses city_3 and level -1 uses
            // city_0.
            Goblin cityBase = Goblin.CreateSimple(map.transform, pos[index], "Union/Battle/city_" + Mathf.Clamp(cityInfo.CityLevel, 0, 3));
            // Names are 1-based, so the first city becomes city_1 even though it uses pos[0].
            cityBase.name = "city_" + (index + 1);
            index++;

            Vector3 qiPos = new Vector3(3.922401f, 6.126076f, -1);
            Vector3 conqueredNamePos = new Vector3(3.418365f, 6.685562f, -2);
            // On level 1 and level 2 art the flag and initial sit higher; every other level keeps
            // the defaults set above.
            if (cityInfo.CityLevel == 1)
            {
                qiPos = new Vector3(3.516249f, 7.21154f, -1);
                conqueredNamePos = new Vector3(3.282948f, 7.867674f, -2);
            }
            else if (cityInfo.CityLevel == 2)
            {
                qiPos = new Vector3(3.51564f, 8.496593f, -1);
                conqueredNamePos = new Vector3(3.011605f, 9.171082f, -2);
            }
            var qiObj = Goblin.CreateSimple(cityBase.transform, qiPos, "Union/Battle/qi_01");
            qiObj.transform.localScale = new Vector3(0.8377323f, 0.8377323f, 1);
            SpriteText conqueredNameText = ComUICtrl.CreatText(cityBase.gameObject, conqueredNamePos, "ConquerName", string.Empty);
            // A city with no owner name is grayed out; otherwise only the first character of the
            // owner's name goes on the flag.
            if (string.IsNullOrEmpty(cityInfo.UnionName))
            {
                qiObj.SetGray();
                cityBase.SetGray();
            }
            else
            {
                conqueredNameText.Text = cityInfo.UnionName[0].ToString();
            }
            // A city whose reward waits shows the spinning glow, which its details can collect.
            GameObject arrow = CreateArrow(cityBase.gameObject, cityInfo);
            // cityInfo and arrow are declared inside the loop body, so each marker's closure keeps
            // its own city and arrow.
            GoblinButton.Create(cityBase, delegate
                {
                    ShowCithInfo(cityInfo, arrow);
                    SetBottomInfo(cityInfo);
                });
            // auto show last applied unionCity info, else the first city
            if (cityInfo.IsApplied() || action == null)
            {
                // Only the city is captured here; SetBottomInfo runs later, after the texts exist.
                action = delegate
                {
                    SetBottomInfo(cityInfo);
                };
            }

            if (cityInfo.IsConquered())
            {
                conquerCount++;
            }
        }
        CreateBottomPart();

        // bottom btn
        TexButton viewReward = ComUICtrl.CreateTexButton(gameObject, new Vector3(-45, -58, -2), this.viewReward, string.Empty, MainPath + "button");
        // The left button mirrors the right button's art by turning 180° about Y; its label is
        // turned back so it reads normally, and its z of 1 ends up in front once flipped.
        viewReward.Btn.transform.Rotate(0f, 180f, 0f);
        ComUICtrl.CreatText(viewReward.gameObject, new Vector3(4, 1, 1), "leftText", MLString.UnionBattle_ShowAnalysis, Color.white, FontSize.TITLE).transform.Rotate(0f, 180f, 0f);
        ImageButton viewHistory = ComUICtrl.CreateImageButton(gameObject, new Vector3(45, -58, -2), MainPath + "button", this.viewHistory, string.Empty);
        ComUICtrl.CreatText(viewHistory.gameObject, new Vector3(4, 1, -1), "rightText", MLString.UnionBattle_Review, Color.white, FontSize.TITLE);

        // Null only when the city table is empty, in which case the bottom strip stays blank.
        if (action != null)
        {
            action();
        }

        // For example, two conquered cities put 2 into the format.
        textConquerNum.Text = string.Format(MLString.UnionBattle_CurrentConquer, conquerCount);
    }

    /// <summary>
    /// Returns null when the city has nothing to collect, and ShowCithInfo then shows no collect
    /// button. The glow adds -360° on z every 30 seconds, linearly and looping.
    /// </summary>
    private GameObject CreateArrow(GameObject parent, UnionCityInfo cityInfo)
    {
        if (cityInfo.CanGetReward())
        {
            GameObject arrow = ComUICtrl.CreateObj(parent, Vector3.zero, "ArrowObj");
            Goblin gb = Goblin.CreateSimple(arrow.transform, new Vector3(0, 0, 0.5f), "GainCardInfo/guang");
            gb.transform.localScale = new Vector3(0.7f, 0.7f, 1);
            iTween.RotateAdd(gb.gameObject, iTween.Hash("z", -360, "time", 30, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
            return arrow;
        }
        return null;
    }
    /// <summary>
    /// Creates textTarget and textStatus, which SetBottomInfo writes to, and reads signUpInfo, so
    /// Init must have been called first.
    /// </summary>
    private void CreateBottomPart()
    {
        // simple city info
        ComUICtrl.CreatText(gameObject, new Vector3(0f, -22.5f, -1f), "CurTarget", MLString.UnionBattle_CurrentTarget);
        SpriteText textAttackTitle = ComUICtrl.CreatText(gameObject, new Vector3(-7f, -33f, -1f), "Attack", MLString.UnionBattle_Attack);
        textTarget = ComUICtrl.CreatText(gameObject, new Vector3(7f, -33f, -1f), "Target", string.Empty);
        textStatus = ComUICtrl.CreatText(gameObject, new Vector3(0, -40.6f, -1), "Status", string.Empty);
        // In English the heading and target move 5 units further apart.
        if (GameConfig.Language == LanguageType.EN)
        {
            textAttackTitle.transform.localPosition = new Vector3(-12f, -33f, -1f);
            textTarget.transform.localPosition = new Vector3(12f, -33f, -1f);
        }
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-45f, -35f, -2f), delegate
            {
                UnionPage.Inst.SwitchPanel(UnionPanel.Rank, UnionPanel.BattleGroup, true);
            }, MLString.UnionBattle_TodayRank, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(gameObject, new Vector3(45f, -35f, -2f), delegate
            {
                UnionPage.Inst.SwitchPanel(UnionPanel.BattleApply);
            }, MLString.UnionBattle_ApplyAttack, "CommonBtnUI/button_H");

        // Tip
        Goblin topTipBg = Goblin.CreateSimple(transform, new Vector3(0, -57.5f, -1), MainPath + "txt_bg");
        // Only the "jiesuan" result adds an image, and its path is built from that result, giving
        // txt_jiesuan.
        if (signUpInfo.LastResult == "jiesuan")
        {
            Goblin.CreateSimple(topTipBg.transform, new Vector3(0, 0, -1), MainPath + "txt_" + signUpInfo.LastResult);
        }
    }

    /// <summary>
    /// The conquered check comes first, so a conquered city shows the conquered text even if it was
    /// applied; the rank line shows only for applied cities that are not conquered.
    /// </summary>
    void SetBottomInfo(UnionCityInfo unionCityInfo)
    {
        textTarget.Text = unionCityInfo.CityName;

        if (unionCityInfo.IsConquered())
        {
            textStatus.Text = MLString.UnionBattle_HasConquered;
            return;
        }
        if (unionCityInfo.IsApplied())
        {
            textStatus.Text = string.Format(MLString.UnionBattle_MyApplyRank, unionCityInfo.MyUnionRank);
        }
        else
        {
            textStatus.Text = MLString.UnionBattle_NotApplied;
        }
    }

    /// <summary>
    /// Each call builds a fresh overlay and repoints the detail fields at it; closing destroys only
    /// that overlay. With the city's arrow still there, the overlay collects its reward, which
    /// removes the arrow.
    /// </summary>
    void ShowCithInfo(UnionCityInfo unionCityInfo, GameObject arrow)
    {
        // A z of -10 puts the overlay in front of the map and the bottom strip.
        GameObject infoObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -10), "InfoObj");
        // black bg
        ComUICtrl.CreatBlackBgFullScreen(infoObj, Vector3.zero, 0.5f);

        Goblin gb = Goblin.CreateSimple(infoObj.transform, gbd_ZhaoMu.Kuang, new Rect(0, 0, 558, 268), "GbBg");
        gb.transform.localPosition = new Vector3(0, 27, -1);
        ComUICtrl.CreateImageButton(gb.gameObject, new Vector3(55f, 25.5f, -1f), "ZhaoMuUI/botton_guanbi", delegate
            {
                Destroy(infoObj);
            }, string.Empty);
        imageCity = Goblin.CreateSimple(gb.transform, new Vector3(-34, 4f, -1f), "Union/Battle/cheng_1");
        textCityName = ComUICtrl.CreatText(gb.gameObject, new Vector3(-34, -9f, -1f), "Name", string.Empty, Color.white, FontSize.TITLE);
        ComUICtrl.CreatText(gb.gameObject, new Vector3(16, 14.5f, -1f), "ConquerTitle", MLString.UnionBattle_ConqueredUnion, Color.yellow);
        Goblin left = Goblin.Create(gb.transform, "back1", new Vector3(16, 2f, -1), gbd_Msg.bg_tip);
        Goblin right = Goblin.Create(gb.transform, "back2", new Vector3(16, -9.5f, -1), gbd_Msg.bg_tip);
        textConqueror = ComUICtrl.CreatText(left.gameObject, new Vector3(0, 0.15f, -1f), "Conquer", string.Empty, Color.white, FontSize.TITLE);

        float outputTitlePos = -24f;
        float outputValuePos = 23f;
        if (GameConfig.Language == LanguageType.EN)
        {
            outputTitlePos = -30.3441f;
            outputValuePos = 33.5737f;
        }
        ComUICtrl.CreatText(right.gameObject, new Vector3(outputTitlePos, 0.15f, -1f), "OutputTitle", MLString.UnionBattle_Output, Color.white, FontSize.TITLE, SpriteText.Anchor_Pos.Middle_Left);
        textOutput = ComUICtrl.CreatText(right.gameObject, new Vector3(outputValuePos, 0.15f, -1f), "Output", string.Empty, Color.white, FontSize.TITLE, SpriteText.Anchor_Pos.Middle_Right);
        if (arrow != null)
        {
            // The variable is declared before it is assigned so that the reply callback can
            // destroy this same button.
            TexButton getReward = null;
            getReward = ComUICtrl.CreateTexButton(gb.gameObject, new Vector3(16, -21f, -1f), delegate
                {
                    WebRequestHelper.GetCityReward(delegate(JsonData msg)
                        {
                            // A reply without "result" equal to "Succeed" changes nothing, so the
                            // arrow and the button stay and the player can press again.
                            if (!msg.ContainsKey("result") || (string)msg["result"] != "Succeed")
                            {
                                return;
                            }
                            // Marks the reward as collected in the local city record.
                            unionCityInfo.BattleRewardFlag = 0;
                            Destroy(arrow);
                            Destroy(getReward.gameObject);
                            if (msg.ContainsKey("Reward"))
                            {
                                // The reward box is a child of the overlay, so closing the overlay
                                // removes it too.
                                MyPanelBase.CreatePanel<BaoXiang>(infoObj.transform, new Vector3(0f, 0f, -37f)).SetData(GameDataMng.JsonToObject<bagReward>(msg["Reward"]));
                            }
                        }, unionCityInfo.ID);
                }, MLString.LING_QU, "CommonBtnUI/button_H");
        }
        // This runs last because it writes to the detail fields created just above.
        SetInfo(unionCityInfo);
    }

    void SetInfo(UnionCityInfo unionCityInfo)
    {
        // A UnionID of 0 shows the "nothing" text in place of an owner name.
        textConqueror.Text = unionCityInfo.UnionID == 0 ? MLString.NOTHING : unionCityInfo.UnionName;
        textCityName.Text = unionCityInfo.CityName;
        textOutput.Text = string.Format(MLString.UnionBattle_MedalX, unionCityInfo.Medal);
        // IDs cycle through seven slots and each pair of slots shares one image: IDs 1 and 8 give
        // index 1 and cheng_1, ID 4 gives index 4 and (4-1)/2+1 = 2, so cheng_2, and ID 7 gives
        // cheng_4. ID 0 gives index 0 and, with integer division, cheng_1.
        int pictureIndex = (unionCityInfo.ID - 1) % 7 + 1;
        imageCity.SetCellTexture("Union/Battle/cheng_" + ((pictureIndex - 1) / 2 + 1));
    }

    void viewReward()
    {
        // The "none" check comes before the settlement check, so a union that never applied gets
        // the not-applied tip even during settlement.
        if (signUpInfo.LastResult == "none")
        {
            ComUICtrl.CreatePopTip(MLString.UnionBattle_NotApply2);
        }
        else if (signUpInfo.Stage == BattleStage.Settlement)
        {
            ComUICtrl.CreatePopTip(MLString.UnionBattle_Settling2);
        }
        else
        {
            UnionBattle.Common.ShowAnalysis();
        }
    }

    void viewHistory()
    {
        // Uses the same two guards as viewReward before it asks for the union list.
        if (signUpInfo.LastResult == "none")
        {
            ComUICtrl.CreatePopTip(MLString.UnionBattle_NotApply2);
        }
        else if (signUpInfo.Stage == BattleStage.Settlement)
        {
            ComUICtrl.CreatePopTip(MLString.UnionBattle_Settling2);
        }
        else
        {
            UnionBattle.Common.GetUnionList(delegate(JsonData msg)
                {
                    // The reply's "UnionBattleInfo" node becomes a map of battle records with int
                    // keys.
                    Dictionary<int, UnionBattleInfo> unionBattleInfos = GameDataMng.JsonToObject<Dictionary<int, UnionBattleInfo>>(msg["UnionBattleInfo"]);
                    
                    // The panel is kept in this field so that BackCallback can close it and
                    // restore the title.
                    showSynUnionsPanel = MyPanelBase.CreatePanel<ShowSynUnionsPanel>(this.transform, new Vector3(0, 0, -195));
                    showSynUnionsPanel.Init(unionBattleInfos, true);
                    UnionPage.Inst.SetTitle(MLString.UnionBattle_Review);
                });
        }
    }
}
