using System;
using LitJson;
using UnityEngine;

/// <summary>
/// The God of Wealth tab of the reward page; shown while its activity is open. It shows the draws
/// left and the players' messages (TaskNovice/showCaishen), and draws (TaskNovice/awardCaishen).
/// </summary>
public class CaiShenPanel : MyPanelBase
{
    public SpriteText TabTip;
    public Action ExtraAction;
    private GameObject _root;

    /// <summary>
    /// The badge count of its tab: -1 hides the tab, 0 shows it with nothing to take.
    /// </summary>
    public static int CheckClickNum()
    {
        return UserInfoUtils.IsActivityOpen(ActivityInfo.CaiShen) ? 0 : -1;
    }

    public override void Start()
    {
        base.Start();
        if (TabTip != null)
        {
            TabTip.Text = MLString.JiangLi_CaiShen_Content;
        }
        WebRequestHelper.GetCaiShenData(msg => Show(msg));
    }

    // Reads the reply's CaiShenData; returns it, or null on a failed reply.
    private CaiShenData Show(JsonData msg)
    {
        if ((string)msg["result"] != "Succeed")
        {
            return null;
        }
        CaiShenData data = GameDataMng.JsonToObject<CaiShenData>(msg["data"]);
        if (_root != null)
        {
            Destroy(_root);
        }
        _root = ComUICtrl.CreateObj(gameObject, Vector3.zero, "Root");
        ComUICtrl.CreatText(_root, new Vector3(0f, 50f, -1f), "LessNum", string.Format(MLString.JiangLi_CaiShen_ShenYuCiShu, data.LessNum));
        ComUICtrl.CreatText(_root, new Vector3(0f, 35f, -1f), "YuanBao", string.Format(MLString.JiangLi_CaiShen_DangQianYuanBao, GameDataMng.UserInfo.YuanBao));
        float y = 15f;
        if (data.Message != null)
        {
            foreach (string message in data.Message.Values)
            {
                ComUICtrl.CreatText(_root, new Vector3(0f, y, -1f), "Message", message);
                y -= 12f;
            }
        }
        ComUICtrl.CreateTexButton(_root, new Vector3(0f, -50f, -1f), () =>
        {
            if (data.LessNum <= 0)
            {
                ComUICtrl.CreatePopTip(MLString.JiangLi_CaiShen_NoChance);
                return;
            }
            WebRequestHelper.AwardCaiShen(reply =>
            {
                CaiShenData after = Show(reply);
                if (after != null)
                {
                    CreatePanel<BaoXiang>(transform, new Vector3(0f, 0f, -50f)).SetDataYuanBao(after.Reward);
                    if (ExtraAction != null)
                    {
                        ExtraAction();
                    }
                }
            });
        }, MLString.JiangLi_CaiShen_Button);
        return data;
    }
}
