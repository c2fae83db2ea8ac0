using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The secret-recruit tab of the reward page: the level gifts and, while the top-up privilege is on,
/// the top-up gifts (TaskNovice/showMizhao), each taken once (TaskNovice/awardMizhao).
/// </summary>
public class MiZhaoPanel : MyPanelBase
{
    public SpriteText MiZhaoTimer;
    public Action ExtraAction;
    private GameObject _root;
    private static MiZhaoConfig _config;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum()
    {
        if (_config == null)
        {
            return 0;
        }
        return CountCanTake(_config.LevelRewardConfig, "1") + (_config.IsChongZhi == 1 ? CountCanTake(_config.ChongZhiRewardConfig, "2") : 0);
    }

    // The gifts of a type that can be taken now: not yet taken, and a level gift's level reached.
    private static int CountCanTake(Dictionary<int, MiZhaoInfo> gifts, string type)
    {
        int num = 0;
        if (gifts != null)
        {
            foreach (KeyValuePair<int, MiZhaoInfo> gift in gifts)
            {
                if (gift.Value.IsReceived == 0 && CanTake(gift.Key, type))
                {
                    num++;
                }
            }
        }
        return num;
    }

    // A top-up gift ("2") can be taken at once, a level gift once its level is reached.
    private static bool CanTake(int level, string type)
    {
        return type == "2" || GameDataMng.UserInfo.Level >= level;
    }

    public override void Start()
    {
        base.Start();
        WebRequestHelper.GetMizhaoData(msg =>
        {
            if ((string)msg["result"] == "Succeed")
            {
                _config = GameDataMng.JsonToObject<MiZhaoConfig>(msg["data"]);
                Show();
            }
        });
    }

    private void Show()
    {
        if (MiZhaoTimer != null)
        {
            MiZhaoTimer.Text = string.Format(MLString.JiangLi_MiZhao_CountDown, ChangeTimeForm.SetTimeInfo_C_NoDay(_config.Time));
        }
        if (_root != null)
        {
            Destroy(_root);
        }
        _root = ComUICtrl.CreateObj(gameObject, Vector3.zero, "Root");
        float y = 50f;
        ComUICtrl.CreatText(_root, new Vector3(0f, y, -1f), "Tip", MLString.JiangLi_MiZhao_Tip);
        AddGifts(_config.LevelRewardConfig, "1", ref y);
        if (_config.IsChongZhi == 1)
        {
            ComUICtrl.CreatText(_root, new Vector3(0f, y -= 15f, -1f), "TipChongZhi", MLString.JiangLi_MiZhao_Tip_ChongZhi);
            AddGifts(_config.ChongZhiRewardConfig, "2", ref y);
        }
    }

    // One line a gift: its level and reward, then the claim button or YI_LING_QU. Type "1" is a level gift, "2" a top-up gift.
    private void AddGifts(Dictionary<int, MiZhaoInfo> gifts, string type, ref float y)
    {
        if (gifts == null)
        {
            return;
        }
        foreach (KeyValuePair<int, MiZhaoInfo> gift in gifts)
        {
            y -= 15f;
            int level = gift.Key;
            MiZhaoInfo info = gift.Value;
            ComUICtrl.CreatText(_root, new Vector3(-20f, y, -1f), "Gift", MLString.DENG_JI + level + " " + info.Reward.GetStr());
            if (info.IsReceived != 0)
            {
                ComUICtrl.CreatText(_root, new Vector3(40f, y, -1f), "Got", MLString.YI_LING_QU);
            }
            else if (CanTake(level, type))
            {
                ComUICtrl.CreateTexButton(_root, new Vector3(40f, y, -1f), () => WebRequestHelper.AwardMizhao(level, type, msg =>
                {
                    if ((string)msg["result"] != "Succeed")
                    {
                        return;
                    }
                    info.IsReceived = 1;
                    CreatePanel<BaoXiang>(transform, new Vector3(0f, 0f, -50f)).SetData(info.Reward);
                    Show();
                    if (ExtraAction != null)
                    {
                        ExtraAction();
                    }
                }), MLString.LING_QU);
            }
        }
    }
}
