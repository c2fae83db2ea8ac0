/*
 * Builds two union boss panels. The first lets a union member spend one of two hunshi kinds to
 * summon a boss. On a button press it checks the member's post and the held count against the
 * configured cost. It then sends the call request and, on success, switches the parent page to the
 * summon panel. The second panel requests the union's boss data when a tab changes and groups
 * player entries by a time key. It shows one boss head per group in a horizontal list and fills a
 * rank list with UnionBossRecordItem rows for the selected group.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class UnionBossPreparePanel : PageBase
{
    /// <summary>
    /// Session data for the held hunshi counts; the counts are formatted into labels once when the
    /// UI is built, while the click handlers read them again on each press.
    /// </summary>
    UnionBossSessionInfo unionbossinfos = GameDataMng.UserInfo.UnionBossSessionInfo;

    /// <summary>
    /// Parent of the two hunshi sprites; CreateInPrepareUI destroys any previous one before
    /// creating it again.
    /// </summary>
    GameObject stageObj;
    /// <summary>
    /// Parent of the two summon buttons and, through them, their cost labels.
    /// </summary>
    GameObject zhaohuanObj;

    public override void Start()
    {
        base.Start();
        CreateInPrepareUI();
    }

    void CreateInPrepareUI()
    {
        // Destroying the old stage first leaves only one pair of hunshi sprites under the stage if
        // the UI is built again.
        if (stageObj)
        {
            Destroy(stageObj);
        }
        stageObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 0f, -1f), "StageObj", false);

        ComUICtrl.CreatText(gameObject, new Vector3(-11.8432f, 62.5587f, -1f), "instruction",
                                                      MLString.YLD_Tip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //挑战记录按钮
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-43.81f, 77.8361f, -1f),
                () => UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.TiaoZhanrecord), MLString.TiaoZhanJiLu, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
                FontSize.None, 30, true, 1f, -1.5f);

        //背景框
        ComUICtrl.CreateWallBg(gameObject, new Vector3(2.8446f, 49.0365f, 0f), false, 420f).transform.localScale = new Vector3(0.96f, 0.96f, 1f);
        ComUICtrl.CreateWallBg(gameObject, new Vector3(2.8446f, -30.6482f, 0f), true, 380f).transform.localScale = new Vector3(0.96f, 0.96f, 1f);

        // The two hunshi sprites are mirrored at x = ±28.762, and the name and held-count labels
        // are parented to them, so the labels move with the sprites.
        Goblin hunshi1 = Goblin.CreateSimple(stageObj.transform, new Vector3(-28.762f, 47.3731f, -1f), "UnionBoss/hunshi_0");
        Goblin hunshi2 = Goblin.CreateSimple(stageObj.transform, new Vector3(28.762f, 47.3731f, -1f), "UnionBoss/hunshi_1");
        // For English, both sprites are lowered from y 47.3731 to 45, and their child labels
        // follow.
        if (GameConfig.Language == LanguageType.EN)
        {
            // 修改起始点
            hunshi1.transform.localPosition = new Vector3(-28.762f, 45f, -1f);
            hunshi2.transform.localPosition = new Vector3(28.762f, 45f, -1f);
        }
        //"魂石1"
        ComUICtrl.CreatText(hunshi1.gameObject, new Vector3(0.6768f, -20f, -1f), "hunshi", MLString.HunShi, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        //"高级魂石1"
        ComUICtrl.CreatText(hunshi2.gameObject, new Vector3(1.3535f, -20f, -1f), "seniorhunshi", MLString.SeniorHunShi, Color.magenta, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //持有魂石
        ComUICtrl.CreatText(hunshi1.gameObject, new Vector3(2.0303f, -29.1422f, -1f), "hold_hunshi",
                                                        string.Format(MLString.HoldHunShi, unionbossinfos.Hunshi1), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(hunshi2.gameObject, new Vector3(-1.015f, -29.1422f, -1f), "hold_seniorhunshi",
                                                        string.Format(MLString.HoldHunShi, unionbossinfos.Hunshi2), Color.magenta, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        zhaohuanObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 0f, -1f), "zhaohuanObj", false);

        // The post level is read once here and captured by both handlers, so a post change after
        // the panel is built is not seen until the UI is rebuilt.
        int plevel = GameDataMng.UserInfo.Union.UnionMember.PLevel;
        //召唤
        var button1 = ComUICtrl.CreateImageButton(zhaohuanObj, new Vector3(-28.762f, -20f, -1f), "UnionBoss/zhaohuantanzi_0", () =>
        {
            // Members with the Normal post only get the CallLimit tip; any other post may summon.
            // Example: with Hunshi1 = 2 and HunshiCost1 = 3 the LackHunShi tip shows; with Hunshi1
            // = 3 the request goes out with hunshi type 1 and summon type 1.
            if (plevel != (int)UnionMember.PostType.Normal)
            {
                if (GameDataMng.GameInfo.UnionBossGameInfo == null) return;
                if (unionbossinfos.Hunshi1 < GameDataMng.GameInfo.UnionBossGameInfo.HunshiCost1)
                {
                    ComUICtrl.CreatePopTip(MLString.LackHunShi);
                }
                else
                {
                    SendBossCallWebrequest(1, 1);
                }
            }
            else
            {
                ComUICtrl.CreatePopTip(MLString.CallLimit);
            }
        }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
        var button2 = ComUICtrl.CreateImageButton(zhaohuanObj, new Vector3(28.762f, -20f, -1f), "UnionBoss/zhaohuantanzi_1", () =>
        {
            // Same checks as the first button, but against Hunshi2 and HunshiCost2, with its own
            // tip, and it sends hunshi type 2.
            if (plevel != (int)UnionMember.PostType.Normal)
            {
                if (GameDataMng.GameInfo.UnionBossGameInfo == null) return;
                if (unionbossinfos.Hunshi2 < GameDataMng.GameInfo.UnionBossGameInfo.HunshiCost2)
                {
                    ComUICtrl.CreatePopTip(MLString.LackSeniorHunShi);
                }
                else
                {
                    SendBossCallWebrequest(2, 1);
                }
            }
            else
            {
                ComUICtrl.CreatePopTip(MLString.CallLimit);
            }
        }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);

        SpriteText useHunshiText1 = ComUICtrl.CreatText(button1.gameObject, new Vector3(2.0303f, -29.1422f, -1f), "use_hunshi",
                                                            string.Empty, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 49f, 0f, true);
        SpriteText useHunshiText2 = ComUICtrl.CreatText(button2.gameObject, new Vector3(2.0303f, -29.1422f, -1f), "use_seniorhunshi",
                                                            string.Empty, Color.magenta, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 49f, 0f, true);
        // Cost labels stay empty when the boss config has not loaded. The click handlers read the
        // same config and do nothing while it is missing.
        if (GameDataMng.GameInfo.UnionBossGameInfo != null)
        {
            useHunshiText1.Text = string.Format(MLString.UseHunShi, GameDataMng.GameInfo.UnionBossGameInfo.HunshiCost1);
            useHunshiText2.Text = string.Format(MLString.UseSeniorHunShi, GameDataMng.GameInfo.UnionBossGameInfo.HunshiCost2);
        }
    }

    /// <summary>
    /// Sends the summon request for the chosen hunshi type and summon type; the response decides
    /// whether the page moves on.
    /// </summary>
    void SendBossCallWebrequest(int hunshitype, int zhaohuantype)
    {
        //召唤
        WebRequestHelper.UnionBossCall((msg) =>
        {
            //已达上限
            if (msg.ContainsKey("error"))
            {
                string errotype = (string)msg["error"];
                // The cast expects the error value to be a JSON string. An error of "1" keeps the
                // member on this panel with an empty pop tip. A response without an error key, or
                // with any other error value, falls through to the summon panel.
                if (errotype.Equals("1"))
                {
                    ComUICtrl.CreatePopTip(string.Empty);
                    return;
                }
            }
            UnionBossPage.Inst.SwitchPanel(UnionBossPage.PanelType.ZhaoHuan);
        }, hunshitype, zhaohuantype);
    }


    protected override void Update()
    {
        base.Update();
    }
}

/// <summary>
/// One row of the boss record list: four cell backgrounds side by side carry the rank, the attack
/// total, the name and a member-info button, all filled by SetInfo.
/// </summary>
public class UnionBossRecordItem : UIListItemContainer
{
    SpriteText rankText;
    SpriteText HitNumText;
    SpriteText nameText;
    SpriteText serverText;
    Goblin bg1;
    Goblin bg2;
    Goblin bg3;
    Goblin bg4;

    UnionBossRecordPanel.MsgFormat playerInfo;

    public override void Start2()
    {
        base.Start2();

        // All four cells share height t; their widths and x offsets line them up with the header
        // labels that UnionBossRecordPanel places at x -55, -27.5, 9 and 50.
        float t = 40.416f;
        bg1 = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 119, t), "bg2");
        bg1.transform.localPosition = new Vector3(-54.8f, 0, 0);
        bg1.setShader("Custom/TransparentAdd");

        bg2 = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 138.5f, t), "bg2");
        bg2.transform.localPosition = new Vector3(-27.7f, 0, 0);
        bg2.setShader("Custom/TransparentAdd");

        bg3 = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 212.85f, t), "bg3");
        bg3.transform.localPosition = new Vector3(9, 0, 0);
        bg3.setShader("Custom/TransparentAdd");

        bg4 = Goblin.CreateSimple(transform, gbd_Union.ResultCell, new Rect(0, 0, 169f, t), "bg4");
        bg4.transform.localPosition = new Vector3(49.1f, 0, 0);
        bg4.setShader("Custom/TransparentAdd");

        // Rows alternate by list index: even indexes use the red cell texture and odd ones the
        // blue, so index 0 is red and index 1 is blue.
        string bc = index % 2 == 0 ? "Union/Battle/result_cell_red" : "Union/Battle/result_cell_blue";
        bg1.SetCellTexture(bc, 0, 0, 0.5f);
        bg2.SetCellTexture(bc, 0, 0, 0.5f);
        bg3.SetCellTexture(bc, 0, 0, 0.5f);
        bg4.SetCellTexture(bc, 0, 0, 0.5f);

        //排名
        rankText = ComUICtrl.CreatText(bg1.gameObject, new Vector3(0, 0, -1f), "RankText" + index, string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //积分
        HitNumText = ComUICtrl.CreatText(bg2.gameObject, new Vector3(0, 0, -1f), "ScoreText" + index, string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        //名字
        nameText = ComUICtrl.CreatText(bg3.gameObject, new Vector3(0, 0, -1f), "NameText" + index, string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    /// <summary>
    /// Null clears the three labels and adds no button. Otherwise a rank of 0 shows the NOTHING
    /// text instead of a number, and a member-info button is created on the fourth cell.
    /// </summary>
    public void SetInfo(UnionBossRecordPanel.MsgFormat playerInfo)
    {
        this.playerInfo = playerInfo;

        if (playerInfo == null)
        {
            rankText.Text = string.Empty;
            HitNumText.Text = string.Empty;
            nameText.Text = string.Empty;
        }
        else
        {
            rankText.Text = playerInfo.rank == 0 ? MLString.NOTHING : playerInfo.rank.ToString();
            HitNumText.Text = playerInfo.attack.ToString();
            nameText.Text = playerInfo.name;
            // The handler captures playerInfo, so a press fetches that player's details by id and
            // passes the reply to LookPlayerInfo.
            var texbtn = ComUICtrl.CreateTexButton(bg4.gameObject, new Vector3(0, 0, -1f), () => WebRequestHelper.GetPlayerInfo(playerInfo.id, LookPlayerInfo),
               MLString.UnionMemberInfo, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
            // The button is shrunk to half size, and its text is scaled up by 1.3 so the label
            // stays readable.
            texbtn.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            texbtn.spriteText.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
        }
    }

    /// <summary>
    /// Converts the reply to LookPlayerInfoMsg, opens a LookPlayerInfoPage on the page that owns
    /// this row and hands it the result part.
    /// </summary>
    void LookPlayerInfo(JsonData msg)
    {
        LookPlayerInfoMsg result = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage page = PageBase.getParentPage(gameObject).CreatePage<LookPlayerInfoPage>(false);
        page.lookPlayerInfoMsg = result.result;
    }
}

public class UnionBossRecordPanel : PageBase
{
    /// <summary>
    /// One player entry in the server reply: the boss it belongs to, the player id used for the
    /// info request, the rank, the name and the attack total.
    /// </summary>
    public class MsgFormat
    {
        public int bossid;
        public int id;
        public int rank;
        public string name;
        public int attack;
    }

    UIScrollEffectList rankList;
    SpriteText UnionBossHitTime;

    /// <summary>
    /// Selected tab. Starting at -1 makes the first SwitchTab(0) differ from it, so the initial
    /// data request always goes out.
    /// </summary>
    int curIndex = -1;

    //表1数据
    List<string> BossDiedTime = new List<string>();
    //表2数据
    List<int> BossInfo = new List<int>();

    /// <summary>
    /// Horizontal list of boss heads; it stays null until killboss builds it, and killboss uses
    /// that null check to build it only once.
    /// </summary>
    UIScrollList scrollList = null;
    /// <summary>
    /// The single highlight border on the selected boss head.
    /// </summary>
    Goblin bosshead_select;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    List<MsgFormat> msgformat = new List<MsgFormat>();

    List<TexStateButton> tabBtnList = new List<TexStateButton>();

    int maxNum
    {
        get
        {
            return curIndex == 0 ? 51 : 50;
        }
    }

    public override void Start()
    {
        base.Start();

        // The head list must exist before a reply reaches ResetList, which adds heads to
        // scrollList.
        killboss();

        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0f, -19.6f, 1f), "Union/Battle/result_bg3");
        Goblin titleBg = Goblin.CreateSimple(bg.transform, new Vector3(0f, 70f, -220f), "HuoDong/OverServer/top");
        Goblin bg2 = Goblin.CreateSimple(bg.transform, new Vector3(0f, 81.6f, -220f), "CommonBg/tiaotiao_bg");

        //总伤害时间
        UnionBossHitTime = ComUICtrl.CreatText(bg2.gameObject,
        new Vector3(-30f, 0.21f, -1f), "UnionBossHitTime", string.Empty, Color.red, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        // The header labels share the y offset off and sit at x -55, -27.5, 9 and 50, matching the
        // cell columns of UnionBossRecordItem.
        float off = 0.53f;
        ComUICtrl.CreatText(titleBg.gameObject, new Vector3(-55f, off, -1f), "RankTop", MLString.OverServer_RankText, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(titleBg.gameObject, new Vector3(-27.5f, off, -1f), "ScoreTop", MLString.UnionBossHitOut, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(titleBg.gameObject, new Vector3(9f, off, -1f), "NameTop", MLString.OverServer_NameText, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(titleBg.gameObject, new Vector3(50f, off, -1f), "ServerTop", MLString.UnionBossMember, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        rankList = CreateScrollEffectList<UIScrollEffectList>(46f, -70f, "RankList", 133.3f, true, 0f);

        SwitchTab(0);
    }

    /// <summary>
    /// Builds the snapping horizontal head list and the page-background setup around it, then
    /// scrolls to the first item; later calls do nothing because scrollList is already set.
    /// </summary>
    void killboss()
    {
        if (scrollList == null)
        {
            GameObject obj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 78.76389f), "SelectObj", false);
            scrollList = ComUICtrl.CreateScrollList(obj, new Vector3(0, 0), "ScrollList", new Vector2(132f, 20f), true, UIScrollList.ORIENTATION.HORIZONTAL, 1.5f);
            scrollList.snap = true;
            scrollList.spacingAtEnds = false;

            ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0f, 0f, -50f), new Rect(0, 0, 700, 960), new Vector2(-52.47394f, 88f),
                              new Vector2(52.47393f, 68f), false, true, true, false, 0f, BG_Black);
            scrollList.ScrollToItem(0, 0f);
        }
    }

    /// <summary>
    /// Moves the highlight by destroying the previous border and creating a new one under the given
    /// head, so at most one head is marked.
    /// </summary>
    void bosshead_change(Transform obj)
    {
        if (bosshead_select)
        {
            Destroy(bosshead_select.gameObject);
        }
        bosshead_select = Goblin.CreateSimple(obj, gbd_CommonBg.HighLightBorder, new Rect(0, 0, 120, 120), "bosshead_change");
        bosshead_select.transform.localPosition = new Vector3(-9.92f, 0f, -220f);
    }

    /// <summary>
    /// Builds four tab buttons 33.3 apart starting at x -50, giving -50, -16.7, 16.6 and 49.9. temp
    /// copies i because otherwise every lambda would share the for loop variable and see its final
    /// value 4.
    /// </summary>
    void CreateTabs(GameObject parent)
    {
        GameObject obj = ComUICtrl.CreateObj(parent, new Vector3(0f, -63f, -220f), "TabObj", false);
        for (int i = 0; i < 4; ++i)
        {
            int temp = i;
            tabBtnList.Add(ComUICtrl.CreateTexStateButton(obj, new Vector3(-50f + 33.3f * i, 0f),
                                                                "CommonBtnUI/button_yellow", () => SwitchTab(temp), "paihang_" + i, FontSize.None, 100, 0f, false));
        }
    }

    /// <summary>
    /// Selecting the current tab again does nothing. A new index is stored, the buttons are
    /// restyled, and the union's boss data is requested by union id with ResetList as the callback.
    /// </summary>
    void SwitchTab(int idx)
    {
        if (curIndex != idx)
        {
            SetBtnState(curIndex = idx);
            //显示表2数据
            WebRequestHelper.UnionBossGetInfo(ResetList, GameDataMng.UserInfo.Union.ID);
        }
    }

    /// <summary>
    /// Highlights the button at position index and sets all others to normal; an index outside the
    /// list leaves every button normal.
    /// </summary>
    void SetBtnState(int index)
    {
        for (int i = 0; i < tabBtnList.Count; ++i)
        {
            if (i == index)
                tabBtnList[i].SetButtonState(StateButton.BUTTON_STATE.HIGHLIGHT);
            else
                tabBtnList[i].SetButtonState(StateButton.BUTTON_STATE.NORMAL);
        }
    }

    /// <summary>
    /// Parses the reply as a map from a time key to a map of player entries keyed by int.
    /// </summary>
    void ResetList(JsonData msg)
    {
        ResetList(GameDataMng.JsonToObject<Dictionary<string, Dictionary<int, MsgFormat>>>(msg));
    }

    void ResetList(Dictionary<string, Dictionary<int, MsgFormat>> players)
    {
        BossDiedTime.Clear();
        rankList.ClearList(true);

        // BossDiedTime collects keys in the order the dictionary yields them. Only players under
        // the first key, BossDiedTime[0], are added to the rank list now, so the first group shows
        // before any head is pressed.
        foreach (KeyValuePair<string, Dictionary<int, MsgFormat>> keyPairBossDiedTime in players)
        {
            BossDiedTime.Add(keyPairBossDiedTime.Key);
            foreach (KeyValuePair<int, MsgFormat> keyPairPlayers in keyPairBossDiedTime.Value)
            {
                if (keyPairBossDiedTime.Key == BossDiedTime[0])
                {
                    // On the first tab, only the first row added gets the highlight border,
                    // because rankList is empty only before that row.
                    AddOneItem(keyPairPlayers.Value, curIndex == 0 && rankList.Count == 0);
                }
            }
        }

        // Each group contributes one boss id, taken from the first player entry it yields. A group
        // with no players adds nothing.
        for (int i = 0; i < BossDiedTime.Count; i++)
        {
            bool isFirst = false;
            foreach (KeyValuePair<int, MsgFormat> keyPairPlayers in players[BossDiedTime[i]])
            {
                if (!isFirst)
                {
                    BossInfo.Add(keyPairPlayers.Value.bossid);

                    isFirst = true;
                }
            }
        }

        // One boss head per collected id. Pressing a head moves the highlight to it, clears the
        // rank rows, refills them from the group at the same position and shows that group's time;
        // pressing the second head, for example, shows players[BossDiedTime[1]].
        for (int i = 0; i < BossInfo.Count; i++)
        {
            UIListItemContainer listitem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            // idx copies i so each head's delegate keeps its own position rather than the loop
            // variable's final value.
            int idx = i;
            CardCommon cardcommon = ComUICtrl.CreateComponent<CardCommon>(listitem.transform, new Vector3(-10, 0, -220));
            OneCardInfo cardinfo = GameInfoHelp.GetOneCardInfo(BossInfo[i]);
            cardcommon.Init(cardinfo);
            cardcommon.HeadAct = delegate ()
            {
                bosshead_change(listitem.transform);
                rankList.ClearList(true);

                foreach (KeyValuePair<int, MsgFormat> keyPairPlayers in players[BossDiedTime[idx]])
                {
                    AddOneItem(keyPairPlayers.Value, curIndex == 0 && rankList.Count == 0);
                }
                UnionBossHitTime.Text = string.Format(MLString.UnionBossDiedTime, BossDiedTime[idx]);
            };
            cardcommon.transform.localScale = new Vector3(0.7353f, 0.7353f, 1f);
            scrollList.AddItem(listitem);

            // The first head starts selected and its time is shown, matching the rows already
            // added from BossDiedTime[0].
            if (i == 0)
            {
                bosshead_change(listitem.transform);
                UnionBossHitTime.Text = string.Format(MLString.UnionBossDiedTime, BossDiedTime[idx]);
            }
        }


    }

    /// <summary>
    /// Creates a row, optionally adds a 652 by 54 highlight border to it, adds it to the list and
    /// then fills it with SetInfo.
    /// </summary>
    void AddOneItem(MsgFormat playerInfo, bool highLight = false)
    {
        UnionBossRecordItem item = ComUICtrl.CreateComponent<UnionBossRecordItem>(null, Vector3.zero);

        if (highLight)
        {
            Goblin express = Goblin.CreateSimple(item.transform, gbd_CommonBg.HighLightBorder, new Rect(0, 0, 652, 54), "MeTip");
            express.transform.localPosition = new Vector3(0, 0, -1f);
        }

        rankList.AddItem(item);

        item.SetInfo(playerInfo);
    }
}
