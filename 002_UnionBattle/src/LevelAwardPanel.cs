using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level-reward tab of the reward page: the yuanbao of each level (TaskNovice/showJiangli), taken
/// once the level is reached (TaskNovice/awardJiangli).
/// </summary>
public class LevelAwardPanel : MyPanelBase
{
    public Action ExtraAction;
    private GameObject _root;
    // The last reply's levels, which the tab's badge counts.
    private static Dictionary<int, MianFeiYuanBaoInfo> _last;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum()
    {
        int num = 0;
        if (_last != null)
        {
            foreach (MianFeiYuanBaoInfo info in _last.Values)
            {
                if (info.IsReceived == 0 && CanTake(info))
                {
                    num++;
                }
            }
        }
        return num;
    }

    // A level's yuanbao can be taken once the player has reached the level.
    private static bool CanTake(MianFeiYuanBaoInfo info)
    {
        return GameDataMng.UserInfo.Level >= info.Level;
    }

    public override void Start()
    {
        base.Start();
        WebRequestHelper.GetLingJiangData(msg =>
        {
            if ((string)msg["result"] == "Succeed")
            {
                _last = GameDataMng.JsonToObject<Dictionary<int, MianFeiYuanBaoInfo>>(msg["data"]);
                Show(_last);
            }
        });
    }

    // One line a level: its yuanbao, then the claim button, or YI_LING_QU once taken.
    private void Show(Dictionary<int, MianFeiYuanBaoInfo> infos)
    {
        if (_root != null)
        {
            Destroy(_root);
        }
        _root = ComUICtrl.CreateObj(gameObject, Vector3.zero, "Root");
        float y = 50f;
        foreach (MianFeiYuanBaoInfo info in infos.Values)
        {
            MianFeiYuanBaoInfo temp = info;
            ComUICtrl.CreatText(_root, new Vector3(-20f, y, -1f), "Item", string.Format(MLString.JiangLi_LingJiang_Item, info.Level, info.YuanBao));
            if (info.IsReceived != 0)
            {
                ComUICtrl.CreatText(_root, new Vector3(40f, y, -1f), "Got", MLString.YI_LING_QU);
            }
            else if (CanTake(info))
            {
                ComUICtrl.CreateTexButton(_root, new Vector3(40f, y, -1f), () => Award(temp, infos), MLString.LING_QU);
            }
            y -= 20f;
        }
    }

    private void Award(MianFeiYuanBaoInfo info, Dictionary<int, MianFeiYuanBaoInfo> infos)
    {
        WebRequestHelper.AwardJiangli(info.Level, msg =>
        {
            if ((string)msg["result"] != "Succeed")
            {
                return;
            }
            info.IsReceived = 1;
            CreatePanel<BaoXiang>(transform, new Vector3(0f, 0f, -50f)).SetDataYuanBao(info.YuanBao);
            Show(infos);
            if (ExtraAction != null)
            {
                ExtraAction();
            }
        });
    }
}
