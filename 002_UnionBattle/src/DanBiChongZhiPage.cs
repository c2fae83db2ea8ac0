using System;
using UnityEngine;

/// <summary>
/// The single-top-up reward tab; shown while its activity is configured, its badge is how many rewards can be taken.
/// </summary>
public class DanBiChongZhiPage : MyPanelBase
{
    public SpriteText tabTip;
    public int ID;
    public Action ExtraAction;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum()
    {
        var info = GameDataMng.UserInfo.Activity.Config.DanbiChongzhi;
        return info == null ? -1 : info.CanLing;
    }

    // One row a tier: the yuanbao it needs and its reward, with YI_LING_QU once taken.
    public override void Start()
    {
        base.Start();
        if (tabTip != null)
        {
            tabTip.Text = MLString.JiangLi_DanBi_Tip;
        }
        var info = GameDataMng.UserInfo.Activity.Config.DanbiChongzhi;
        if (info.Config == null)
        {
            return;
        }
        float y = 50f;
        foreach (DanBiChongZhiConfig config in info.Config.Values)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(-20f, y, -1f), "Tier", config.YuanBao + " " + config.Reward.GetStr());
            if (config.IsReceived != 0)
            {
                ComUICtrl.CreatText(gameObject, new Vector3(40f, y, -1f), "Got", MLString.YI_LING_QU);
            }
            y -= 15f;
        }
    }
}
