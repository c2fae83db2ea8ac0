using System;

/// <summary>
/// The God of Wealth tab of the reward page; shown while its activity is open.
/// </summary>
public class CaiShenPanel : MyPanelBase
{
    public SpriteText TabTip;
    public Action ExtraAction;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum()
    {
        return UserInfoUtils.IsActivityOpen(ActivityInfo.CaiShen) ? 0 : -1;
    }
}
