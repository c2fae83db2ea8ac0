using System;
using LitJson;
using UnityEngine;

/// <summary>
/// The protection tab of the reward page: the guard sign-in (ProtectAct/WoLongQianDao), an attack
/// (ProtectAct/WoLongAttack) and the guard reward (ProtectAct/WoLongLingQuReward); each reply holds
/// the player's BaoHuInfo.
/// </summary>
public class BaoHuPanel : MyPanelBase
{
    public SpriteText TabTip;
    public Action ExtraAction;
    private GameObject _root;
    // The last reply's guard reward, which the tab's badge counts.
    private static bagReward _reward;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum()
    {
        return _reward == null ? 0 : 1;
    }

    public override void Start()
    {
        base.Start();
        if (TabTip != null)
        {
            TabTip.Text = MLString.BH_Tip;
        }
        WebRequestHelper.BaoHu_ShouHu(Show);
    }

    private void Show(JsonData msg)
    {
        if ((string)msg["result"] != "Succeed")
        {
            return;
        }
        BaoHuInfo info = GameDataMng.JsonToObject<BaoHuInfo>(msg["data"]);
        _reward = info.Reward;
        if (_root != null)
        {
            Destroy(_root);
        }
        _root = ComUICtrl.CreateObj(gameObject, Vector3.zero, "Root");
        ComUICtrl.CreatText(_root, new Vector3(0f, 50f, -1f), "Protected", string.Format(MLString.BH_YiBaoHu, info.AlProtected));
        // The day's protection tip, one for each of the days 1 to 3.
        if (info.AlDay > 0 && info.AlDay < MLString.BaoHuList.Length)
        {
            ComUICtrl.CreatText(_root, new Vector3(0f, 35f, -1f), "Day", MLString.BaoHuList[info.AlDay]);
        }
        if (info.Reward != null)
        {
            ComUICtrl.CreatText(_root, new Vector3(0f, 20f, -1f), "Reward", info.Reward.GetStr());
            ComUICtrl.CreateTexButton(_root, new Vector3(30f, -50f, -1f), () => WebRequestHelper.BaoHu_LingJiang(reply =>
            {
                Show(reply);
                if ((string)reply["result"] == "Succeed")
                {
                    CreatePanel<BaoXiang>(transform, new Vector3(0f, 0f, -50f)).SetData(info.Reward);
                    if (ExtraAction != null)
                    {
                        ExtraAction();
                    }
                }
            }), MLString.LING_QU);
        }
        if (info.CanClick())
        {
            ComUICtrl.CreateTexButton(_root, new Vector3(-30f, -50f, -1f), () => WebRequestHelper.BaoHu_GongJi(Show), MLString.GONG_JI);
        }
    }
}
