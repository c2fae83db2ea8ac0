using System;

/// <summary>
/// One exchange activity tab of the reward page; shown while the activity is open.
/// </summary>
public class DuiHuanPage : MyPanelBase
{
    public System.Collections.Generic.Dictionary<int, DuiHuanConfig> configs;
    public SpriteText tabTip;
    public int ID;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum(int activityID)
    {
        return UserInfoUtils.IsActivityOpen(activityID) ? 0 : -1;
    }

    // Each exchange: what it takes, then what it gives.
    public override void Start()
    {
        base.Start();
        UIScrollList list = PageBase.getParentPage(gameObject).CreateScrollList(gameObject, 60, -80, "DuiHuanList", 140);
        foreach (DuiHuanConfig config in configs.Values)
        {
            ComUICtrl.AddOneGroupReward(list, config.source);
            ComUICtrl.AddOneGroupReward(list, config.reward);
        }
    }
}
