/*
 * A panel that lists, for each rank reward config entry, a bar showing its condition followed by
 * its reward group, under a header with a tip and a live countdown. Update recomputes the
 * countdown every frame. It compares the current time with the activity start time, taken from the
 * parent OverServerPage's NoticeInfo, and with the configured end time.
 */
using UnityEngine;

//冲榜奖励
public class OverServerRankRewardPanel : PageBase
{
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    private UIScrollList list;
    private OverServerPage parent;
    /// <summary>
    /// Found through GetParent on first use and cached after that. Update needs it for the start
    /// time.
    /// </summary>
    private OverServerPage Parent
    {
        get { return parent ?? (parent = GetParent<OverServerPage>(this.gameObject)); }
    }
    private SpriteText countdown;
    public override void Start()
    {
        base.Start();

        createTop(this.gameObject);

        list = this.CreateScrollList(59.8f, BG_Botton_Y / UIManager.ScreenPos2LocalPos,"list",133.3f);

        // Each config entry adds two kinds of list items: a bar holding its Condition text, then
        // its group of rewards.
        foreach (var item in GameDataMng.GameInfo.OverServerGameInfoConfig.OverServerRankRewardInfo)
        {
            this.list.AddItem(ComUICtrl.AddBarItem("CommonBg/tiaotiao_bg", item.Value.Condition));
            ComUICtrl.AddOneGroupReward(this.list, item.Value.Reward);
        }

    }

    private void createTop(GameObject parent)
    {

        Goblin bg = Goblin.CreateSimple(parent.transform, gbd_CommonBg.GreenBg, new Rect(0, 0, 640f, 94f), "CommonBg/tipKuang");
        bg.transform.localPosition = new Vector3(0f, 69.6f, -220f);
        ComUICtrl.CreatText(bg.gameObject, new Vector3(-57f, 3.3f, -220f), "Tip", MLString.OverServer_RankRewardTip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);

        var posOffset = -3.3f;
        //解决韩文两行显示不全问题
        if (GameConfig.Language == LanguageType.KR||GameConfig.Language == LanguageType.EN)
        {
            // English is also moved down, from -3.3 to -4.814.
            posOffset = -4.814f;
        }
        countdown = ComUICtrl.CreatText(bg.gameObject, new Vector3(-57f, posOffset, -220f), "Countdown", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
    }

    protected override void Update()
    {
        base.Update();
        // A negative value means the current time is before the notice's start time, so the
        // activity has not opened yet.
        var pastTime = GameDataMng.UserInfo.CurrentTime - Parent.NoticeInfo.STime;
        if (pastTime < 0)
        {
            countdown.Text = MLString.OverServer_NotOpen;
        }
        else
        {
            // The start time comes from the notice info, but the end time comes from the activity
            // config.
            var duration = GameDataMng.UserInfo.Activity.Config.OverServerConfig.EndTime - GameDataMng.UserInfo.CurrentTime;

            // A remaining time of exactly 0 still shows a countdown. For example, with EndTime
            // 1000, the countdown shows at time 1000, and at 1001 the panel shows the "over" text.
            if (duration >= 0)
            {
                // The time is wrapped in a green colour tag, then switched back to white for any
                // text after it.
                countdown.Text = string.Format(MLString.OverServer_CDFormat,"[#00ff00]" + ChangeTimeForm.SetTimeInfo_C(duration) + "[#ffffff]");
            }
            else
            {
                countdown.Text = MLString.OverServer_IsOver;
            }
        }
    }

}
