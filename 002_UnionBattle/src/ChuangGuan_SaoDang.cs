/*
 * Runs the stage sweep popup. It builds a panel showing energy, experience, the held count of item
 * 4 and stage completion, lets the player pick 5, 20 or unlimited sweeps and the card, equipment
 * and item options, and then sends sweep requests on a timer. While auto mode is on, Update counts
 * down DELTA seconds, sets webRequired and checks energy, the repeat count and the boss state
 * before calling firstWebRequest. The first reply adds a result row and picks the event, a second
 * request resolves it, and its handler fills the row's extra text and calls webDisabled, which
 * clears webRequired for the next tick. Finishing, stopping, errors or reaching the undefeated
 * boss switch auto mode off.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Popup page placed under a ChuangGuanPage; stageInfo must be assigned before Start runs because
/// Start reads its ID.
/// </summary>
internal class ChuangGuan_SaoDang : PageBase
{
    /// <summary>
    /// Seconds between automatic sweep ticks; it is also the value countdown is reset to, so the
    /// first sweep after starting fires about 1.5 seconds later.
    /// </summary>
    private const float DELTA = 1.5f;
    private const int TIME_1 = 5;   //5次扫荡
    private const int TIME_2 = 20;  //20次扫荡

    /// <summary>
    /// Stage being swept; its ID keys the user's crossing record and the sweep requests, and its
    /// ActionPoint is the energy cost checked before each sweep.
    /// </summary>
    public OneStageInfo stageInfo;

    private ChuangGuanPage parent;
    /// <summary>
    /// Passed to the second sweep request and used by webDisabled and parseSalePrice; the button
    /// shows state value plus one.
    /// </summary>
    private int wuJiangSaleState;   //0-摧毁，1-出售
    /// <summary>
    /// Grows by one on every click once VIP 4 is reached, so only its parity matters: for example,
    /// three clicks give 3, which is odd, so the item is used.
    /// </summary>
    private int jituiUseState;      //偶数-不使用，奇数-使用
    private int equipSaleState;     //0-摧毁，1-出售
    /// <summary>
    /// Chosen sweep count from the select buttons; -1 means no limit, and it stays -1 until a
    /// select button's callback runs.
    /// </summary>
    private int repeatTime = -1;    //循环扫荡次数
    /// <summary>
    /// Incremented by addItem for each result row and reset to zero by saoDangStart, so it counts
    /// sweeps since the last start row.
    /// </summary>
    private int alreadyTime;        //已扫荡次数

    private bool autoStart;         //自动扫荡开始
    private bool changeSelect;      //变更过扫荡次数
    /// <summary>
    /// Set when a tick sends a request; while true, Update skips ticks, so only one sweep is in
    /// flight at a time.
    /// </summary>
    private bool webRequired;       //请求进行中
    private float countdown = DELTA;

    private List<StateButton> selectBtnlist = new List<StateButton>();
    private UIScrollList list;
    /// <summary>
    /// User's crossing record for this stage, or null if the stage has no entry in userCrossing.
    /// </summary>
    private OneStageCrossingInfo crossingInfo;
    private ProChanged tiLiBar;
    private SpriteText tiLiValue;
    private ProChanged expBar;
    private SpriteText expValue;
    private ProChanged completeBar;
    private SpriteText jiTuiValue;
    private SpriteText complete;
    private TexButton startBtn,fanHuiBtn;
    /// <summary>
    /// Extra-text field of the newest result row, filled when the second request for that sweep
    /// answers.
    /// </summary>
    private SpriteText extraText;       //扫荡结果后缀字段
    private float complete_value;
    private ChuangGuanEventType eventType;
    private ImageProgressBar completePro;
    /// <summary>
    /// Mirrors the parity of jituiUseState: true means the item is used automatically when energy
    /// runs short.
    /// </summary>
    private bool select_adjust= false;  //选择对勾是否调整
    /// <summary>
    /// Held count of the item shown next to its name; refreshed after each item use.
    /// </summary>
    private int jiTuiNum;

    /// <summary>
    /// Looks up the parent ChuangGuanPage on first use and caches it in parent.
    /// </summary>
    private ChuangGuanPage Parent
    {
        get { return parent ?? (parent = GetParent<ChuangGuanPage>(gameObject)); }
    }

    private bool AutoStart
    {
        set
        {
            // The assignment stores the value and tests it in one step.
            if ((autoStart = value))
            {
                // Restarting the countdown makes each new run wait a full interval before its
                // first request.
                countdown = DELTA;
                startBtn.Text = MLString.ChuangGuan_SaoDang_TingZhi;
            }
            else
            {
                // Clearing webRequired here keeps a later restart from being stuck behind a
                // request flag left set by a stopped run.
                webRequired = false;
                startBtn.Text = MLString.ChuangGuan_SaoDang;
            }

            // The count buttons are grayed and disabled while a run is active, so repeatTime
            // cannot change mid-run.
            selectBtnEnable(!autoStart);
        }
        get { return autoStart; }
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.4f);
        Goblin bgGoblin = Goblin.CreateSimple(transform, new Vector3(0f, 9.687378f, -1f), "CommonBg/gonggongkuang_2");
        // TryGetValue leaves crossingInfo null when the stage has no record, which GetComplete
        // reports as 0 completion.
        GameDataMng.UserInfo.userCrossing.TryGetValue(stageInfo.ID, out crossingInfo);
        createUIs(bgGoblin.gameObject);
        // A stage that is already at its boss shows the boss button in place of the sweep button.
        if(crossingInfo != null && crossingInfo.IsBossState())
            changeToBossState();
    }

    /// <summary>
    /// 创建组件
    /// </summary>
    /// <param name="parent"></param>
    private void createUIs(GameObject parent)
    {
        //生成背景botton
        Goblin bLoading = Goblin.CreateSimple(parent.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 570f, 240f), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.UpperCenter);
        // The text background is shrunk vertically to 0.8 and holds the scroll list of result
        // rows.
        bLoading.transform.localPosition = new Vector3(0f, 35.38438f, -1f);
        bLoading.transform.localScale = new Vector3(1f, 0.8f, 1f);
        ComUICtrl.CreatText(parent, new Vector3(0f, 65.8653f, -1f), "Title", MLString.UnionInfo_Affairs_AutoTitle, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        GameObject go = ComUICtrl.CreateObj(bLoading.gameObject, Vector3.back, "ListObj", false);
        go.transform.localScale = new Vector3(0.86f, 1f, 1f);
        list = CreateScrollList(go.gameObject, 23.5541f, -23.5541f, "List", 135f, false, DELTA);
        list.spacingAtEnds = false;
        list.snap = true;

        //TiLi
        float baseY = 0;
        float x = -59.01825f;
        // English text is longer, so the row labels start further left.
        if (GameConfig.Language == LanguageType.EN)
        {
            x = -62.1017f;
        }
        Goblin tiLiBarGoblin = Goblin.CreateSimple(parent.transform, new Vector3(-19.66292f, baseY, -1f), "RenWu/bar_short");
        ImageProgressBar tiLiImgBar = ComUICtrl.CreatUIProgressBarBtn(tiLiBarGoblin.gameObject, Vector3.back, "RenWu/bar_yellow", 1f, ProgressBarType.blue);
        // Energy ratio uses float division; for example, 30 of 120 energy gives 0.25 as both start
        // and end of the bar.
        float tiLiPer = (float)GameDataMng.UserInfo.Energy / GameDataMng.UserInfo.EnergyMax;
        tiLiBar = parent.AddComponent<ProChanged>();
        tiLiBar.Init(tiLiImgBar, tiLiPer, tiLiPer, 1f);
        ComUICtrl.CreatText(parent, new Vector3(x, baseY, -1f), "TiLi", MLString.TI_LI, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        tiLiValue = ComUICtrl.CreatText(parent, new Vector3(6.926443f, baseY, -1f), "TiLiValue", string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        //ExpBar
        float baseY2 = -9f;
        Goblin expBarGoblin = Goblin.CreateSimple(parent.transform, new Vector3(-19.66292f, baseY2, -1f), "RenWu/bar_short");
        ImageProgressBar expImgBar = ComUICtrl.CreatUIProgressBarBtn(expBarGoblin.gameObject, Vector3.back, "RenWu/bar_blue", 1f, ProgressBarType.blue);
        int exp = GameDataMng.UserInfo.Exp;
        // The experience cap is looked up by the user's current level in the level table.
        int expMax = GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level].ExpMax;
        float expPer = (float)exp / expMax;
        expBar = parent.AddComponent<ProChanged>();
        expBar.Init(expImgBar, expPer, expPer, 1f);
        ComUICtrl.CreatText(parent, new Vector3(x, baseY2, -1f), "Exp", MLString.JING_YAN, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        expValue = ComUICtrl.CreatText(parent, new Vector3(6.926443f, baseY2, -1f), "ExpValue", string.Format("{0}/{1}", exp, expMax), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        //autosale
        //摧毁星级以下的武将
        float baseX = 39.5f;
        float baseX1 = 33.4f;
        float baseY3 = -12f;
        // English layout moves the checkbox columns left and drops the equipment row lower to fit
        // longer labels.
        if (GameConfig.Language == LanguageType.EN)
        {
            baseX1 = 28.744f;
            baseX = 34.844f;
            baseY3 = -18f;
        }

        SpriteText wuJiangSaleText = ComUICtrl.CreatText(parent, new Vector3(baseX, 0f, -1f), "WuJiangSaleText", MLString.ChuangGuan_WuJiangAutoSale, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        StateButton wuJiangSaleBtn = ComUICtrl.CreateStateButton(parent, new Vector3(baseX1, 0f), "CommonBtnUI/select_big", null);
        wuJiangSaleBtn.transform.localScale = new Vector3(0.7419438f, 0.7419438f, 1f);
        // Button state is the option value plus one, so value 0 shows state 1 and value 1 shows
        // state 2, the same states switchTimes uses for unselected and selected.
        wuJiangSaleBtn.SetButtonState(wuJiangSaleState + 1, 0);

        // Toggles the card option between 0 and 1 and redraws the checkbox.
        wuJiangSaleBtn.ButtonCallBack = () =>
        {
            //摧毁or出售按钮，0-摧毁，1-出售
            wuJiangSaleState = wuJiangSaleState == 1 ? 0 : 1;
            wuJiangSaleBtn.SetButtonState(wuJiangSaleState + 1, 0);
        };

        //摧毁等级不足20级的装备
        SpriteText equipSaleText = ComUICtrl.CreatText(parent, new Vector3(baseX, baseY3, -1f), "AutoText", MLString.ChuangGuan_EquipAutoSale, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        StateButton equipSaleBtn = ComUICtrl.CreateStateButton(parent, new Vector3(baseX1, baseY3), "CommonBtnUI/select_big", null);
        equipSaleBtn.transform.localScale = new Vector3(0.7419438f, 0.7419438f, 1f);
        equipSaleBtn.SetButtonState(equipSaleState + 1, 0);

        equipSaleBtn.ButtonCallBack = () =>
        {
            //摧毁or出售按钮，0-摧毁，1-出售
            equipSaleState = equipSaleState == 1 ? 0 : 1;
            equipSaleBtn.SetButtonState(equipSaleState + 1, 0);
        };

        if (GameConfig.Language == LanguageType.EN)
        {
            wuJiangSaleText.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            equipSaleText.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        }

        //use physical item
        StateButton jituiBtn = ComUICtrl.CreateStateButton(parent, new Vector3(9.8609f, -26.7f, 0f), "CommonBtnUI/select_big", null);
        jituiBtn.transform.localScale = new Vector3(0.7419438f, 0.7419438f, 1f);
        jituiBtn.SetButtonState(jituiUseState + 1, 0);

        // Below VIP 4 the checkbox cannot be toggled and only opens a dialog whose confirm action
        // goes to the recharge screen.
        if (GameDataMng.UserInfo.Vip >= 4)
        {
            jituiBtn.ButtonCallBack = () =>
            {
                jituiUseState++;
                // For example, going from 1 to 2 gives 2 % 2 + 1 = 1, the unchecked state, and
                // select_adjust becomes false.
                jituiBtn.SetButtonState(jituiUseState % 2 + 1, 0);
                if (jituiUseState % 2 == 1)
                {
                    select_adjust = true;
                }
                else
                {
                    select_adjust = false;
                }
            };
        }
        else
        {
            //VIP4开放
            jituiBtn.ButtonCallBack = () =>
            {
                ComUICtrl.CreateDialog(parent, MLString.Vip_level, MLString.QUE_DING, MainMenuMeths.Inst.SetChongZhi, null, null, -501f, false, MLString.Tip, false);
            };
        }

        ComUICtrl.CreatText(parent, new Vector3(15.1385f, -26.7f, -1f), "jituiText", MLString.jiTui_Use, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        float baseY4 = -18f;
        float baseY5 = -27f;

        // Entry 4 of the item table is the item counted here and used when energy runs short;
        // missing entries leave jiTuiNum at 0.
        OneItemInfo itemInfo = GameDataMng.GameInfo.Item[4];
        GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out jiTuiNum);
        SpriteText jiTui;
        jiTui = ComUICtrl.CreatText(parent, new Vector3(x, baseY5, -1f), "JiTui", itemInfo.Name + " ", Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        // The count text starts where the item name ends, at the label's x plus its measured
        // width.
        jiTuiValue = ComUICtrl.CreatText(parent, new Vector3(jiTui.transform.localPosition.x + jiTui.boundary.x, baseY5, -1f), "JiTuiValue", jiTuiNum.ToString(), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        //Separator line
        Goblin.CreateSimple(parent.transform, new Vector3(0f, -32f, -1f), "CommonBg/Separator", null);

        //WanChengDu Bar
        if (GetComplete() != 100)
        {
            SpriteText wanChengDu;
            wanChengDu = ComUICtrl.CreatText(parent, new Vector3(x, baseY4, -1f), "JiTui", MLString.WAN_CHENG_DU, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            // Percentage is turned into a 0 to 1 fraction, for example 45 becomes 0.45.
            complete_value = GetComplete() / 100f;
            Goblin completeBarGoblin = Goblin.CreateSimple(parent.transform, new Vector3(-19.66292f, baseY4, -1f), "RenWu/bar_short");
            completePro = ComUICtrl.CreatUIProgressBarBtn(completeBarGoblin.gameObject, Vector3.back, "RenWu/bar_yellow", 1f, ProgressBarType.blue);
            completeBar = parent.AddComponent<ProChanged>();
            completeBar.Init(completePro, complete_value, complete_value, 1f);
            complete = ComUICtrl.CreatText(parent, new Vector3(6.926443f, baseY4, -1f), "Complete", GetComplete() + "%", Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        }

        //扫荡次数选择控件
        float baseY6 = -39.58888f;
        // The count buttons exist only on a fully cleared stage; otherwise selectBtnlist stays
        // empty and repeatTime stays -1.
        if (GetComplete() == 100)
        {
            createSelectBtn(parent, new Vector3(-58.95498f, baseY6, -1f), TIME_1, TextAlignment.Left);
            createSelectBtn(parent, new Vector3(-14.5672f, baseY6, -1f), TIME_2, TextAlignment.Center);
            // Passing -1 makes this the no-limit option, labelled with the finish-all text and
            // stored as repeatTime -1.
            createSelectBtn(parent, new Vector3(28.23114f, baseY6, -1f), -1, TextAlignment.Right);
            // Running the first callback selects 5 sweeps by default and also sets changeSelect,
            // so the first start clears the list.
            selectBtnlist[0].ButtonCallBack();
            //默认选择了3
            if (GameConfig.IsFHDev())
            {
                // In dev builds the no-limit option is selected over the default.
                StateButton btn = selectBtnlist[2];
                btn.ButtonCallBack();
            }
        }

        //开始按钮
        float baseY7 = -56.66231f;
        startBtn = ComUICtrl.CreateTexButton(parent, new Vector3(-30f, baseY7, -1f), null, MLString.ChuangGuan_SaoDang, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        // A click while running stops the run and zeroes alreadyTime, so the next start always
        // opens a fresh start row.
        startBtn.ButtonCallBack = () =>
        {
            if (AutoStart)
            {
                AutoStart = false;
                alreadyTime = 0;
                return;
            }

            // When energy is short the run only starts after an item use succeeds; otherwise a
            // shortage panel opens.
            if(GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)
            {
                if(select_adjust == true)
                {
                    if(jiTuiNum > 0)
                    {
                        //寄售道具ID：id=4
                        WebRequestHelper.ItemShiyongBtn(itemInfo.ID, 1, (msg) =>
                        {
                            GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out jiTuiNum);
                            resetUIs();
                            webRequired = false;
                            changeSelect = false;
                            list.ClearList(true);
                            saoDangStart();
                            AutoStart = true;
                        });
                    }
                    else
                    {
                        // No item left: a shortage message row is added and auto mode is switched
                        // off.
                        saoDangState(MLString.jiTui_Num);
                    }
                }
                else
                {
                    //show dialog with recommend
                    ComUICtrl.createLackTipPanel(gameObject, DaoJuID.Energy,() =>
                    {
                        resetUIs();
                        alreadyTime = 0;
                    });
                }
            }
            else
            {
                // A new start row is opened when the count changed, the run is unlimited, nothing
                // has been swept yet or the previous run finished; otherwise a run paused
                // mid-count resumes in the same list.
                if(changeSelect || repeatTime < 0 || alreadyTime == 0 || alreadyTime >= repeatTime)
                {
                    changeSelect = false;
                    list.ClearList(true);
                    saoDangStart();
                }
                AutoStart = true;
            }
        };

        // Going back asks the parent to refresh its snapped item before this popup destroys
        // itself.
        fanHuiBtn = ComUICtrl.CreateTexButton(parent, new Vector3(30f, baseY7, -1f), () =>
        {
            Parent.UpdateSnappedItem();
            DestroySelf();
        }, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
    }

    /// <summary>
    /// 扫荡开始新建一行
    /// </summary>
    private void saoDangStart()
    {
        // Zeroing alreadyTime makes repeat counting begin at this start row.
        alreadyTime = 0;
        UIListItemContainer uiLIC = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(uiLIC.gameObject, new Vector3(-41.65263f, 0f, -1f), "Start", MLString.ChuangGuan_SaoDang_KaiShi, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        AsyncTextureSprite gbGuaFa = ComUICtrl.CreateAsyncTextureSprite(uiLIC.gameObject, new Vector3(-1.365087f, -3.325441f, -1f), "CommonBtnUI/BaiXian");
        gbGuaFa.transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1f);
        // The start row is always added to a list that was just cleared, so the first result row
        // gets list count 1.
        list.AddItem(uiLIC);
    }

    private void createSelectBtn(GameObject parent, Vector3 pos, int times, TextAlignment align)
    {
        GameObject obj = ComUICtrl.CreateObj(parent, pos, "BtnObj", false);
        // The index this button will have once added; the click callback captures it so
        // switchTimes highlights this button.
        int temp = selectBtnlist.Count;
        float baseX = 0;
        //key
        string key = times > 0 ? string.Format(MLString.ChuangGuan_SaoDangNCi, times) : MLString.ChuangGuan_SaoDangWan;
        FontSize size = FontSize.BETWEEN;
        if (GameConfig.Language == LanguageType.EN)
            size = FontSize.SHI;
        SpriteText timeTxt = ComUICtrl.CreatText(obj, new Vector3(0f, 0f), "Times", key, Color.white, size, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 20f, 0f, true);
        baseX += timeTxt.boundary.x;
        StateButton btn = ComUICtrl.CreateStateButton(obj, new Vector3(0f, 0f), "CommonBtnUI/select_big", () =>
        {
            repeatTime = times;
            switchTimes(temp);
            changeSelect = true;
        }, string.Empty);
        btn.transform.localScale = new Vector3(0.7419438f, 0.7419438f, 1f);
        // Button width is converted from screen units to local units and multiplied by the button
        // scale, so the button sits 5 units right of its label.
        float w = btn.width / UIManager.ScreenPos2LocalPos * btn.transform.localScale.x;
        btn.transform.localPosition = new Vector3(baseX + w / 2 + 5f, 0f);
        baseX += w + 5f;
        switch (align)
        {
            case TextAlignment.Left:
                {
                    break;
                }
            case TextAlignment.Center:
                {
                    break;
                }
            default:
                {
                    break;
                }
        }
        selectBtnlist.Add(btn);
    }

    /// <summary>
    /// Gray and disabled when false, white and enabled when true; does nothing if no count buttons
    /// were built.
    /// </summary>
    private void selectBtnEnable(bool enable)
    {
        for (int i = 0; i < selectBtnlist.Count; i++)
        {
            StateButton btn = selectBtnlist[i];
            btn.setColor(enable ? Color.white : Color.gray);
            btn.controlIsEnabled = enable;
        }
    }

    /// <summary>
    /// Sets state 2 on the button at index and state 1 on all others, so exactly one count appears
    /// selected.
    /// </summary>
    private void switchTimes(int index)
    {
        for (int i = 0; i < selectBtnlist.Count; i++)
        {
            if (i == index)
                selectBtnlist[i].SetButtonState(2, 0);
            else
                selectBtnlist[i].SetButtonState(1, 0);
        }
    }

    protected override void Update()
    {
        base.Update();
        // Nothing happens unless a run is active and no request is in flight.
        if (!autoStart)
            return;
        if (webRequired)
            return;

        countdown -= Time.deltaTime;
        if (countdown < 0)
        {
            // The flag is set before any check, so a branch that neither stops the run nor
            // finishes a request keeps later ticks paused.
            webRequired = true;
            countdown = DELTA;
            try
            {
                //自动扫荡条件检测
                //1体力不足：扫荡结束
                //2自动寄售：使用寄售道具成功->继续扫荡
                //  使用寄售道具失败：提示寄售道具不足
                //3顺利扫荡：对比扫荡次数
                //  小于：继续扫荡
                //  等于：扫荡结束
                if (GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)
                {
                    //无扫荡次数限制且副本已通关 -> 扫荡结束
                    if (repeatTime == -1 && crossingInfo.Complete >= 100)
                    {
                        saoDangState(MLString.ChuangGuan_SaoDangWanCheng);
                    }
                    else if (select_adjust == true)
                    {
                        //自动寄售流程
                        if (jiTuiNum > 0)
                        {
                            //寄售道具ID：id=4
                            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[4];
                            // The held count is read again after the item is used; the sweep only
                            // resumes when the server replies.
                            WebRequestHelper.ItemShiyongBtn(itemInfo.ID, 1, (msg) =>
                            {
                                GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out jiTuiNum);
                                resetUIs();
                                webRequired = false;
                                // Setting AutoStart resets the countdown, so the next sweep fires
                                // one interval after the item is used.
                                AutoStart = true;
                            });
                        }
                        else
                        {
                            //提示（体力、寄售道具）不足
                            saoDangState(MLString.jiTui_Num);
                        }
                    }
                    else
                    {
                        // Without automatic item use a shortage panel opens, and its callback
                        // refreshes the bars and stops the run.
                        ComUICtrl.createLackTipPanel(gameObject, DaoJuID.Energy, () =>
                        {
                            resetUIs();
                            AutoStart = false;
                        });
                    }
                }
                else if (repeatTime > 0 && alreadyTime >= repeatTime)
                {
                    //扫荡完成一次
                    saoDangState(MLString.ChuangGuan_SaoDangWanCheng);
                }
                else if (crossingInfo.Complete == 100 && crossingInfo.BossDefeated == 0)
                {
                    //碰到boss提示
                    saoDangState(MLString.ChuangGuan_SaoDang_MeetBoss);
                    changeToBossState();
                }
                else//发请求
                {
                    // In dev builds a sweep that would waste energy through a level-up asks first;
                    // continue sends the request, cancel ends the run.
                    if (GameConfig.IsFHDev() && UserInfoUtils.isWaste("tili", stageInfo.ActionPoint, stageInfo.Empirical))
                    {
                        ComUICtrl.CreateDialog(gameObject, "该操作会让你升级，并且造成体力、令或者气的浪费，是否继续？", MLString.JiXu, firstWebRequest, MLString.QU_XIAO, () =>
                        {
                            saoDangState(MLString.ChuangGuan_SaoDangWanCheng);
                        }, -501f, false, string.Empty, false);
                        // Returning leaves webRequired set, so ticks stay paused until the dialog
                        // is answered.
                        return;
                    }
                    firstWebRequest();
                }
            }
            catch (Exception e)
            {
                // Any exception thrown inside this block stops the run and logs only the message.
                AutoStart = false;
                MyDebug.LogError(e.Message);
            }
        }
    }

    /// <summary>
    /// 扫荡状态
    /// </summary>
    /// <param name="state"></param>
    private void saoDangState(string state)
    {
        // The list count before adding is the new row's index, used to scroll to it.
        int count = list.Count;
        UIListItemContainer uiLIC = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(uiLIC.gameObject, new Vector3(-49.84321f, 0f, -1f), "State", state, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        list.AddItem(uiLIC);
        list.ScrollToItem(count, .5f);
        // Every status row ends the run through the AutoStart setter, which also clears
        // webRequired and enables the count buttons.
        AutoStart = false;
    }

    /// <summary>
    /// 敌人碰到boss了，等待玩家挑战
    /// </summary>
    private void changeToBossState()
    {
        // Replaces the start callback entirely, so after this the button starts the boss stage in
        // the parent and closes the popup instead of sweeping.
        startBtn.Text = MLString.ZHI_XING;
        startBtn.ButtonCallBack = () =>
        {
            //和"挑战boss执行相同代码"
            Parent.ChuangGuan();
            Parent.UpdateSnappedItem();
            DestroySelf();
        };
    }

    /// <summary>
    /// 刷新UI的值
    /// </summary>
    private void resetUIs()
    {
        // Reads energy, experience, the item count and completion from the current user data, so
        // it is called after each reply that may have changed them.
        tiLiValue.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
        tiLiBar.PerEnd = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
        int exp = GameDataMng.UserInfo.Exp;
        int expMax = GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level].ExpMax;
        expBar.PerEnd = (float)exp / (float)expMax;
        expValue.Text = string.Format("{0}/{1}", exp, expMax);

        int num;
        // The item count is read again by key 4 and shown red when zero, green otherwise, using a
        // color tag put in front of the number.
        GameDataMng.UserInfo.userItem.TryGetValue(4, out num);
        string color = num == 0 ? "[#ff0000]" : "[#00ff00]";
        jiTuiValue.Text = color + num;

        // complete is null when the completion bar was never built, so the bar is only updated
        // when it exists.
        if(complete != null)
        {
            complete.Text = GetComplete() + "%";
            complete_value = GetComplete() / 100f;
            // The bar is re-initialized with equal start and end values, so it jumps to the new
            // fraction.
            completeBar.Init(completePro, complete_value, complete_value, 1f);
        }
    }

    #region Web
    /// <summary>
    /// 第一步扫荡请求
    /// </summary>
    private void firstWebRequest()
    {
        // The stage ID is saved in user settings as PastStageID, together with the game data
        // version, before the reply is handled.
        WebRequestHelper.ChuangGuang(stageInfo.ID, (msg) =>
        {
            UserSetting.getCurUserSetting().SetInt("PastStageID", stageInfo.ID, GameDataMng.GameInfo.Version);
            switchEvent(msg);
        });
    }

    /// <summary>
    /// 事件类型判断
    /// </summary>
    /// <param name="firstMsg"></param>
    private void switchEvent(JsonData firstMsg)
    {
        // The event is parsed and the result row added before the second request, so showResult
        // can later fill that row's extra text.
        eventType = DetermineEvent(firstMsg);
        extraText = addItem(GameDataMng.JsonToObject<ChuangGuanPage.DoStageUserGet>(firstMsg["Result"]));
        MyDebug.Log("Event: " + eventType);
        switch (eventType)
        {
            //其他事件
            //second web
            default:
                // Every event except the two encounter events goes through the event request,
                // which carries both sale options; its reply goes to showResult.
                WebRequestHelper.EventInChuangGuan(stageInfo.ID, eventType, showResult, wuJiangSaleState, equipSaleState);
                break;
            //second web
            case ChuangGuanEventType.StrangerEvent:
            case ChuangGuanEventType.FriendEvent:
                xieHouEvent(firstMsg);
                break;
        }
    }

    //发生的事件枚举类型
    private ChuangGuanEventType DetermineEvent(JsonData firstMsg)
    {
        try
        {
            string eventType = (string)firstMsg["Event"];
            // The Event string must match a ChuangGuanEventType name exactly; any failure is
            // logged and rethrown as one generic exception.
            return (ChuangGuanEventType)Enum.Parse(typeof(ChuangGuanEventType), eventType);
        }
        catch (Exception ex)
        {
            MyDebug.LogError(ex.ToString());
            throw new Exception("Failed to parse event type");
        }
    }

    /// <summary>
    /// 通关添加一条新的物品
    /// </summary>
    /// <param name="commonGet"></param>
    private SpriteText addItem(ChuangGuanPage.DoStageUserGet commonGet)
    {
        int count = list.Count;
        // alreadyTime counts this row, which the repeat check in Update compares with repeatTime.
        alreadyTime++;
        UIListItemContainer uiLIC = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        string name = count.ToString();
        if (GameConfig.Language == LanguageType.EN)
        {
            // English rows add an ordinal suffix, for example count 2 gives "2nd".
            name += getOrdinalSuffix(count);
        }
        ComUICtrl.CreatText(uiLIC.gameObject, new Vector3(-49.84321f, 2.5f, -1f), "Count", string.Format(MLString.ChuangGuan_SaoDangCount, name), Color.green, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(uiLIC.gameObject, new Vector3(-49.84321f, -2.5f, -1f), "Exp&Gold", MLString.JING_YAN + ":" + commonGet.Exp + "    " + string.Format(MLString.YIN_LIANG_N, commonGet.Gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        // The extra field starts empty and is returned so the second request's handler can fill
        // it.
        SpriteText extra = ComUICtrl.CreatText(uiLIC.gameObject, new Vector3(-6.916033f, -5f, -1f), "Extra", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 60f);
        AsyncTextureSprite gbGuaFa3 = ComUICtrl.CreateAsyncTextureSprite(uiLIC.gameObject, new Vector3(-1.365087f, -5.8f, -1f), "CommonBtnUI/BaiXian");
        gbGuaFa3.transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1f);
        list.AddItem(uiLIC);
        list.ScrollToItem(count, .5f);
        return extra;
    }

    /// <summary>
    /// 对服务器拿到的数据，做二次处理
    /// </summary>
    /// <param name="secondMsg"></param>
    private void showResult(JsonData secondMsg)
    {
        string extra = string.Empty;
        // Bars are refreshed first because the second reply may have changed energy, experience or
        // items.
        resetUIs();
        switch (eventType)
        {
            case ChuangGuanEventType.AreaEvent:
                extra = areaResult(secondMsg);
                break;
            case ChuangGuanEventType.NoEvent:
            case ChuangGuanEventType.CardEvent:
            case ChuangGuanEventType.TroveEvent:
            case ChuangGuanEventType.EquipEvent:
                // The no-event, card, trove and equipment events all read their extra text from
                // the trove data.
                extra = troveResult(secondMsg);
                break;
            case ChuangGuanEventType.YuanBaoEvent:
                extra = yuanBaoResult(secondMsg);
                break;
            case ChuangGuanEventType.JinBaoXiangEvent:
                extra = baoXiangResult(DaoJuID.JinBaoXiang);
                break;
            case ChuangGuanEventType.YinBaoXiangEvent:
                extra = baoXiangResult(DaoJuID.YinBaoXiang);
                break;
            case ChuangGuanEventType.TongBaoXiangEvent:
                extra = baoXiangResult(DaoJuID.TongBaoXiang);
                break;
            case ChuangGuanEventType.GoldEvent:
            case ChuangGuanEventType.BossEvent:
            case ChuangGuanEventType.HongBaoEvent:
            case ChuangGuanEventType.PVPEvent:
                // These events add no extra text and only run the card-limit check and clear the
                // request flag.
                webDisabled();
                break;
        }
        // extraText is null only before the first result row has been added.
        if (extraText != null)
            extraText.Text = extra;
    }

    private void xieHouEvent(JsonData firstMsg)
    {
        // The encounter's nickname is read from the first reply, before the greeting request is
        // sent.
        XieHouInfo xieHouInfo = GameDataMng.JsonToObject<XieHouInfo>(firstMsg["EventResult"]);
        // Encounters are answered with the greeting action; the energy gained comes back in the
        // reply.
        WebRequestHelper.XieHou(stageInfo.ID, eventType, XieHouAction.WenHou, (secondMsg) =>
            {
                string extra = string.Empty;
                switch (eventType)
                {
                    case ChuangGuanEventType.FriendEvent:
                        extra = xieHouResult(xieHouInfo.NickName, MLString.ChuangGuan_SaoDang_HaoYou, secondMsg);
                        break;
                    case ChuangGuanEventType.StrangerEvent:
                        extra = xieHouResult(xieHouInfo.NickName, MLString.ChuangGuan_SaoDang_MoShengRen, secondMsg);
                        break;
                }
                resetUIs();
                if (extraText != null)
                    extraText.Text = extra;
            });
    }

    /// <summary>
    /// 扫荡停止请求
    /// </summary>
    private void webDisabled()
    {
        // When card option 0 is set and the card count has reached the limit, the full-card dialog
        // opens and the run stops.
        if ((wuJiangSaleState == 0) && (GameDataMng.UserInfo.cards.Count >= GameDataMng.UserInfo.MaxCardNum))
        {
            ComUICtrl.CreateWuJiangYiMan(Parent.gameObject);
            saoDangState(MLString.ChuangGuan_SaoDang_Full);
        }
        // Clearing the flag lets the next tick send a request; each result handler that completes
        // reaches this line.
        webRequired = false;
    }

    /// <summary>
    /// 战甲宝箱事件
    /// </summary>
    /// <param name="secondMsg"></param>
    /// <returns></returns>
    private string troveResult(JsonData secondMsg)
    {
        try
        {
            string extraStr = string.Empty;
            // TroveID indexes the card table for type "1" and the equipment table for type "3";
            // other types give no text.
            int index = int.Parse((string)secondMsg["data"]["TroveID"]);
            if ((string)secondMsg["data"]["TroveType"] == "1")  //1-card,2-pet,3-equip
            {
                CardOrgAttr cardAttr = GameDataMng.GameInfo.CardAllInfo[index];
                extraStr = string.Format(MLString.ChuangGuan_SaoDang_WuJiang, cardAttr.Name);
                // The price is appended only when the matching option is 1.
                extraStr += parseSalePrice(secondMsg, wuJiangSaleState);
            }
            else if ((string)secondMsg["data"]["TroveType"] == "3")
            {
                EquipOrgAttr equipAttr = GameDataMng.GameInfo.Equip[index];
                extraStr = string.Format(MLString.ChuangGuan_SaoDang_ZhuangBei, equipAttr.Name);
                extraStr += parseSalePrice(secondMsg, equipSaleState);
            }
            webDisabled();
            return extraStr;
        }
        catch (KeyNotFoundException)
        {
            // Missing keys in the reply become one generic exception.
            throw new Exception("Trove event error");
        }
    }

    /// <summary>
    /// 解析出售价格
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="state"></param>
    /// <returns></returns>
    private string parseSalePrice(JsonData msg, int state)
    {
        // Option 0 shows no price; a reply without goldSell also gives an empty string.
        if (state == 0)
            return string.Empty;
        try
        {
            return string.Format(MLString.ChuangGuan_SaoDang_YiChuShou, (string)msg["data"]["goldSell"]);
        }
        catch (KeyNotFoundException)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 通关元宝事件
    /// </summary>
    /// <param name="secondMsg"></param>
    /// <returns></returns>
    private string yuanBaoResult(JsonData secondMsg)
    {
        try
        {
            string extraStr = string.Format(MLString.ChuangGuan_SaoDang_YuanBao, (string)secondMsg["GetYuanBao"]);
            webDisabled();
            return extraStr;
        }
        catch (KeyNotFoundException)
        {
            throw new Exception("YuanBao event error");
        }
    }

    /// <summary>
    /// 通关城池事件
    /// </summary>
    /// <param name="secondMsg"></param>
    /// <returns></returns>
    private string areaResult(JsonData secondMsg)
    {
        // The city from the reply is looked up in the game city table, the user's city list and
        // the area table.
        AreaEventResult areaResult = GameDataMng.JsonToObject<AreaEventResult>(secondMsg["data"]);
        try
        {
            OneAreaCityInfo cityInfo = GameDataMng.GameInfo.AreaCityInfo[areaResult.CityID];
            smallCityInfo userCityInfo = GameDataMng.UserInfo.citys[cityInfo.ID];
            OneAreaInfo areaInfo = GameDataMng.GameInfo.AreaInfo[cityInfo.AreaID];
            webDisabled();
            // The text shows the count before and after the gain; for example, PentAll 3 shows
            // "(City2->3)".
            return string.Format(MLString.ChuangGuan_SaoDang_ChengChi, areaInfo.Name) + string.Format("({0}{1}->{2})", cityInfo.Name, userCityInfo.PentAll - 1, userCityInfo.PentAll);
        }
        catch (Exception)
        {
            // Any lookup failure becomes one generic exception.
            throw new Exception("Arena event error");
        }
    }

    /// <summary>
    /// 通关宝箱事件
    /// </summary>
    /// <param name="daoJuID"></param>
    /// <returns></returns>
    private string baoXiangResult(DaoJuID daoJuID)
    {
        try
        {
            // The chest kind is passed in and cast to an index into the item table to get the item
            // name shown.
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[(int)daoJuID];
            webDisabled();
            return string.Format(MLString.ChuangGuan_SaoDang_HuoDe, itemInfo.Name);
        }
        catch (KeyNotFoundException)
        {
            // The exception message includes the chest kind that failed.
            throw new Exception("BaoXiang event error: " + daoJuID);
        }
    }

    /// <summary>
    /// 通关邂逅事件
    /// </summary>
    /// <param name="friendName"></param>
    /// <param name="format"></param>
    /// <param name="thirdMsg"></param>
    /// <returns></returns>
    private string xieHouResult(string friendName, string format, JsonData thirdMsg)
    {
        try
        {
            // EnergyAdd is read as a string and put into the format after the nickname.
            string energyAdd = (string)thirdMsg["data"]["EnergyAdd"];
            webDisabled();
            return string.Format(format, friendName, energyAdd);
        }
        catch (KeyNotFoundException)
        {
            throw new Exception("XieHou event error");
        }
    }

    //根据数字获取对应英文排序名称
    private string getOrdinalSuffix(int num)
    {
        int lastTwoDigits = num % 100;
        int lastDigit = num % 10;

        // Numbers ending in 11 to 19 take "th": for 12, 12 - 2 = 10, so "th"; for 21, 21 - 1 = 20,
        // so the switch gives "st".
        if ((lastTwoDigits - lastDigit) == 10)
        {
            return "th";
        }

        switch (lastDigit)
        {
            case 1: return "st";
            case 2: return "nd";
            case 3: return "rd";
            default: return "th";
        }
    }

    private int GetComplete()
    {
        // No crossing record counts as 0 completion.
        if (crossingInfo == null)
            return 0;
        // A stage at 100 with the boss undefeated reports 99, so only a defeated boss gives 100;
        // other values pass through.
        return crossingInfo.Complete == 100 && crossingInfo.BossDefeated != 1 ? 99 : crossingInfo.Complete;
    }
    #endregion
}
