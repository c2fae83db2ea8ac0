using System;

/// <summary>
/// The secret-recruit tab of the reward page.
/// </summary>
public class MiZhaoPanel : MyPanelBase
{
    public SpriteText MiZhaoTimer;
    public Action ExtraAction;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum()
    {
        return 0;
    }
}
