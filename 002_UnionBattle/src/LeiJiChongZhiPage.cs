using System;

/// <summary>
/// The total-top-up reward tab; shown while its activity is configured, its badge is how many rewards can be taken.
/// </summary>
public class LeiJiChongZhiPage : MyPanelBase
{
    public SpriteText TabTip;
    public int ID;
    public Action ExtraAction;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum()
    {
        var info = GameDataMng.UserInfo.Activity.Config.LeijiChongzhi;
        return info == null ? -1 : info.CanLing;
    }
}
