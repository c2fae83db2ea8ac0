/*
 * Shows the daily task list: a banner for the first-completion reward, a bar with the completed
 * count, the time left until the next refresh and a paid refresh button, and one DayTaskItem row
 * per task. Start builds the static parts and asks the server for tasks with GetDailyTask(0,
 * RefreshUIs). Every reply, forced or not, goes through RefreshUIs, which updates the counters and
 * rebuilds all rows. The page fetches again when the countdown hits zero or the last row is
 * removed, and its public methods let other code swap, remove and query rows.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

internal class MeiRiRenWuPage : PageBase
{
    /// <summary>
    /// Rows stack downward from y 25 in steps of 37.5, see GetPos.
    /// </summary>
    private const float YStart = 25f;
    private const float YDis = 37.5f;

    private List<DayTaskItem> _taskList = new List<DayTaskItem>();

    private SpriteText _missionCompletedText;
    private SpriteText _countTime;
    private TexButton _freshBtn;
    private int _maxTaskNum;
    private int _completeTaskNum;
    /// <summary>
    /// True between a countdown-triggered request and its reply.
    /// </summary>
    private bool _hasRefreshed;

    public override int BG_Top_Y
    {
        get { return PageBase.MAIN_TOP; }
    }

    /// <summary>
    /// Seconds left before the next free refresh, kept in UserInfo rather than on the page.
    /// </summary>
    public float FreshCd
    {
        get { return GameDataMng.UserInfo.LastReflashTimer; }
        set { GameDataMng.UserInfo.LastReflashTimer = value; }
    }

    public int CompleteTaskNum
    {
        get { return _completeTaskNum; }
        // Needs _maxTaskNum and _missionCompletedText set first, since the label shows completed
        // against maximum; FillFixedUIs sets the maximum before this, and Start builds the label
        // before any reply.
        set
        {
            _completeTaskNum = value;
            _missionCompletedText.Text = string.Format(MLString.XuanShang_WanChengShu, _completeTaskNum, _maxTaskNum);
        }
    }

    public int MaxTaskNum
    {
        get { return _maxTaskNum; }
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(this.gameObject, -10f, MLString.MEI_RI_REN_WU, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.TITLE);
        CreateTop();
        CreateBtnPart();
        // Non-forced, so the server is only asked for the current tasks with mode 0 and no dialog
        // appears.
        RefreshBtnCallback(false);
    }

    protected override void Update()
    {
        if (_countTime != null)
        {
            _countTime.Text = ChangeTimeForm.SetTimeInfo((int)FreshCd);
        }

        // Once FreshCd drops to zero a mode 0 fetch is sent; _hasRefreshed stops a new request
        // every frame until RefreshUIs resets it.
        if (FreshCd <= 0f && !_hasRefreshed)
        {
            _hasRefreshed = true;
            RefreshBtnCallback(false);
        }
    }

    private void RefreshUIs(JsonData msg)
    {
        _hasRefreshed = false;
        FillFixedUIs(msg);
        // dailyTask maps task IDs to task data; each pair becomes one row in dictionary order.
        Dictionary<int, cTaskItem> taskDict = GameDataMng.JsonToObject<Dictionary<int, cTaskItem>>(msg["dailyTask"]);
        CreateTaskItems(taskDict);
    }

    private void CreateTop()
    {
        Goblin meiRiXuanShang = Goblin.CreateSimple(this.transform, new Vector3(0f, 74f, 0f), "XuanShang/missionitembg");
        // HD builds cut a 512x300 area of the sprite at scale 0.82, others a 256x150 area at 1.4.
        if (GameConfig.IsHdVer)
        {
            Goblin icon = Goblin.CreateSimple(meiRiXuanShang.transform, new Vector3(0f, 0f, -1f), "Cards/kongkong", new Rect(0f, 18f, 512f, 300f));
            icon.transform.localPosition = new Vector3(-49.62831f, 3.478615f, -1f);
            icon.transform.localScale = new Vector3(0.8235294f, 0.8235294f, 1f);
        }
        else
        {
            Goblin icon = Goblin.CreateSimple(meiRiXuanShang.transform, new Vector3(0f, 0f, -1f), "Cards/kongkong", new Rect(0f, 9f, 256f, 150f));
            icon.transform.localPosition = new Vector3(-49.62831f, 3.478615f, -1f);
            icon.transform.localScale = new Vector3(1.4f, 1.4f, 1f);
        }
        // A value of 1 shows the fixed weiZhaoHun_3 x1 banner of CreateTop1; any other value shows
        // the configured TaskAward item.
        if (GameDataMng.UserInfo.DailyTaskFirstCompleted == 1)
        {
            CreateTop1(meiRiXuanShang.gameObject);
        }
        else
        {
            CreateTop0(meiRiXuanShang.gameObject);
        }
    }

    private void CreateTop0(GameObject parent)
    {
        MeiRiRenWu reward = GameDataMng.UserInfo.Activity.Config.TaskAward;
        GameObject topObj = ComUICtrl.CreateObj(parent, Vector3.back, "TopObj");
        OneItemInfo itemInfo;
        // If the reward ID is not in the item table, the banner stays empty apart from its
        // background.
        if (GameDataMng.GameInfo.Item.TryGetValue(reward.ID, out itemInfo))
        {
            SpriteText f1 = ComUICtrl.CreatText(topObj, new Vector3(20.37641f, 2.258255f, -1f), "ShouCiWanCheng", MLString.XuanShang_QuanBuWanChengTip0, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right);
            f1.transform.Rotate(0, 0, 8f);
            Goblin jiangPin = Goblin.CreateSimple(topObj.transform, new Vector3(38.28079f, -0.5919724f, -1f), "DaoJu/" + itemInfo.Image);
            SpriteText f2 = ComUICtrl.CreatText(topObj, new Vector3(54.65864f, -8.090271f, -1f), "Number", "x" + reward.Num, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        }
    }

    private void CreateTop1(GameObject parent)
    {
        GameObject topObj = ComUICtrl.CreateObj(parent, Vector3.back, "TopObj");
        SpriteText f1 = ComUICtrl.CreatText(topObj, new Vector3(24.07348f, 1.381256f, -1f), "ShouCiWanCheng", MLString.XuanShang_QuanBuWanCehgnTip1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right);
        f1.transform.Rotate(0, 0, 8f);
        Goblin icon = Goblin.CreateSimple(topObj.transform, new Vector3(37.88614f, -1.775909f, -1f), "DaoJu/weiZhaoHun_3");
        icon.transform.Rotate(0f, 0f, 12f);
        SpriteText f2 = ComUICtrl.CreatText(topObj, new Vector3(54.65864f, -8.090271f, -1f), "Number", "x1", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }

    private void CreateBtnPart()
    {
        Goblin goblin1 = Goblin.Create(this.transform, "CommonBg/close_titleBg", new Vector3(0f, 50.75f, -10f), gbd_XuanShang.TitleBg);
        _missionCompletedText = ComUICtrl.CreatText(goblin1.gameObject, new Vector3(-66.55678f, 0f, -1f), "MissionCompletedText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(goblin1.gameObject, new Vector3(18.38025f, 0f, -1f), "ShuaXinShiJian", MLString.XuanShang_ShuaXinShiJian, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);
        _countTime = ComUICtrl.CreatText(goblin1.gameObject, new Vector3(25.85183f, 0f, -1f), "CountTime", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        _freshBtn = ComUICtrl.CreateTexButton(goblin1.gameObject, new Vector3(49f, 0f, -1f), delegate
        {
            RefreshBtnCallback(true);
        }, MLString.SHOU_DONG_SHUA_XIN, "CommonBtnUI/Tab_1", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f);
    }

    private void FillFixedUIs(JsonData msg)
    {
        // lastTime restarts the countdown shown by Update.
        FreshCd = (int)msg["lastTime"];
        _maxTaskNum = (int)msg["TaskMaxNum"];
        CompleteTaskNum = (int)msg["TaskCompleted"];
        // Once completed reaches the maximum, for example 5 of 5, the manual refresh button is
        // disabled.
        if (_completeTaskNum >= _maxTaskNum)
        {
            _freshBtn.controlIsEnabled = false;
        }
    }

    private void CreateTaskItems(Dictionary<int, cTaskItem> taskList)
    {
        // Old rows are destroyed first, so each reply fully replaces the list; a null dictionary
        // leaves it empty.
        foreach (DayTaskItem taskItem in _taskList)
        {
            Destroy(taskItem.gameObject);
        }
        _taskList.Clear();
        if (taskList != null)
        {
            foreach (KeyValuePair<int, cTaskItem> taskKvp in taskList)
            {
                // The current count is the row index, so rows land at y 25, -12.5, -50 and so on.
                DayTaskItem taskItem = ComUICtrl.CreateComponent<DayTaskItem>(this.transform, GetPos(_taskList.Count));
                taskItem.FillUIs(taskKvp.Key, taskKvp.Value);
                _taskList.Add(taskItem);
            }
        }
    }

    /// <summary>
    /// isForce false sends mode 0 with no cost dialog. isForce true, from the button, only acts
    /// while FreshCd is above zero: with enough YuanBao a confirm dialog states the
    /// TaskDailyYuanbao cost and sends mode 1, otherwise a dialog offers the recharge panel.
    /// </summary>
    public void RefreshBtnCallback(bool isForce)
    {
        if (!isForce)
        {
            WebRequestHelper.GetDailyTask(0, RefreshUIs);
        }
        else
        {
            if (FreshCd > 0f)
            {
                if (GameDataMng.UserInfo.YuanBao >= GameDataMng.GameInfo.TaskDailyYuanbao)
                {
                    ComUICtrl.CreateDialog(this.gameObject, string.Format(MLString.XuanShang_ShuaXinXiaoHao, GameDataMng.GameInfo.TaskDailyYuanbao), MLString.QUE_DING,
                        () => WebRequestHelper.GetDailyTask(1, RefreshUIs), MLString.QU_XIAO, null);
                }
                else
                {
                    ComUICtrl.CreateDialog(this.gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.CHONG_ZHI,
                        () => MainMenuMeths.CreateRechargePanel(false, PageFromType.FromMeiRiRenWu), MLString.QU_XIAO, null);
                }
            }
        }
    }

    /// <summary>
    /// Gives up the first accepted row and passes nextTask's OnButtonAccept as the callback; with
    /// no accepted row nothing happens.
    /// </summary>
    public void ChangeTask(DayTaskItem nextTask)
    {
        foreach (DayTaskItem item in _taskList)
        {
            if (item.IsAccepted())
            {
                item.GiveUpTask(nextTask.OnButtonAccept);
                break;
            }
        }
    }

    public void DeleteTaskListItem(int taskId)
    {
        // i advances only past kept rows, since Remove shifts the next row into slot i; every kept
        // row is moved to GetPos(i) to close gaps. Deleting B from A, B, C leaves A at y 25 and
        // moves C from -50 to -12.5.
        for (int i = 0; i < _taskList.Count; )
        {
            DayTaskItem taskItem = _taskList[i];
            if (taskItem.TaskID == taskId)
            {
                _taskList.Remove(taskItem);
                Destroy(taskItem.gameObject);
            }
            else
            {
                taskItem.transform.localPosition = GetPos(i);
                i++;
            }
        }
        // When the last row is gone a mode 0 fetch is sent to get new tasks.
        if (_taskList.Count == 0)
        {
            RefreshBtnCallback(false);
        }
    }

    public DayTaskItem GetAcceptTask()
    {
        foreach (DayTaskItem item in _taskList)
        {
            if (item.IsAccepted())
            {
                return item;
            }
        }
        return null;
    }

    public bool CheckTaskCanAward()
    {
        foreach (DayTaskItem item in _taskList)
        {
            if (item.CanAward())
            {
                return true;
            }
        }
        return false;
    }

    private Vector3 GetPos(int cnt)
    {
        return new Vector3(0f, YStart - (YDis * cnt), -1f);
    }
}
