using System;
using LitJson;
using UnityEngine;

/// <summary>
/// One row of the daily task page: the task text, progress and reward, and a button to accept it
/// or, once its goal is reached, to claim the reward. Only one task can be accepted at a time;
/// accepting another gives up the current one first, after a confirm.
/// </summary>
internal class DayTaskItem : MonoBehaviour
{
    public int TaskID;
    cTaskItem task;
    SpriteText progress;
    TexButton btn;

    MeiRiRenWuPage Page
    {
        get { return PageBase.GetParent<MeiRiRenWuPage>(gameObject); }
    }

    public void FillUIs(int taskId, cTaskItem task)
    {
        TaskID = taskId;
        this.task = task;
        Goblin bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_item");
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, 10f, -1f), "Descr", task.Descr ?? string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 80);
        progress = ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, 0f, -1f), "WanChengDu", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, -10f, -1f), "Reward", task.Reward == null ? string.Empty : task.Reward.GetStr(), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 80);
        btn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(40.50546f, -11.71451f, -2f), OnButton, string.Empty);
        RefreshState();
    }

    public bool IsAccepted()
    {
        return task.Status == 1;
    }

    public bool CanAward()
    {
        return IsAccepted() && task.CurNum >= task.Num;
    }

    void RefreshState()
    {
        progress.Text = MLString.XuanShang_WanChengDu + " " + task.CurNum + "/" + task.Num;
        btn.Text = CanAward() ? MLString.XuanShang_LingJiang : MLString.XuanShang_JieShou;
        // An accepted task still under way has nothing to press.
        btn.controlIsEnabled = !IsAccepted() || CanAward();
        if (btn.controlIsEnabled)
        {
            btn.SetCommon();
        }
        else
        {
            btn.SetGray();
        }
    }

    void OnButton()
    {
        if (CanAward())
        {
            WebRequestHelper.FinishedDailyTask(TaskID, AwardCallback);
        }
        else
        {
            OnButtonAccept();
        }
    }

    /// <summary>
    /// Accepts this task, or, while another one is accepted, asks to give that one up first.
    /// </summary>
    public void OnButtonAccept()
    {
        if (Page.GetAcceptTask() != null)
        {
            ComUICtrl.CreateDialog(Page.gameObject, MLString.SHI_FOU_FANG_QI_REN_WU, MLString.QUE_DING, () => Page.ChangeTask(this));
            return;
        }
        WebRequestHelper.AcceptDailyTaskRequest(TaskID, msg =>
        {
            if (Succeed(msg))
            {
                task.Status = 1;
                RefreshState();
            }
        });
    }

    /// <summary>
    /// Gives this task up; onGiveUp runs once the server agrees.
    /// </summary>
    public void GiveUpTask(Action onGiveUp)
    {
        WebRequestHelper.GiveUpTask(TaskID, msg =>
        {
            if (Succeed(msg))
            {
                task.Status = 0;
                RefreshState();
                if (onGiveUp != null)
                {
                    onGiveUp();
                }
            }
        });
    }

    void AwardCallback(JsonData msg)
    {
        if (!Succeed(msg))
        {
            return;
        }
        MeiRiRenWuPage page = Page;
        BaoXiang baoxiang = MyPanelBase.CreatePanel<BaoXiang>(page.transform, new Vector3(0f, 0f, -300f));
        baoxiang.SetData(task.Reward);
        page.CompleteTaskNum++;
        page.DeleteTaskListItem(TaskID);
    }

    static bool Succeed(JsonData msg)
    {
        return (string)msg["result"] == "Succeed";
    }
}
