/*
 * Builds one row of the guild grain-quality reward list. FillUIs stores the threshold and the
 * reward, fills the texts and calls SetState, which sets the button from Union.UnionZiZhong and
 * the claimed thresholds. A tap sends the claim request; on a "Succeed" result the threshold is
 * recorded as claimed, a BaoXiang panel shows the reward on the parent TransRankPanel, and that
 * panel's SetRewardState is called.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// One guild grain-quality reward of the transport panel: the guild quality it needs, the reward,
/// and a button to claim it once the guild reaches it. Claimed conditions are kept in
/// Union.ZiZhongGetCond.
/// </summary>
public class TransRewardItem : UIListItemContainer
{
    int condition;
    bagReward reward;
    SpriteText conditionText;
    SpriteText rewardText;
    TexButton getBtn;

    public override void Start2()
    {
        base.Start2();
        Goblin bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_item");
        conditionText = ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, 10f, -1f), "Condition", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        rewardText = ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, 0f, -1f), "Reward", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 70);
        getBtn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(40.50546f, -11.71451f, -2f), GetReward, MLString.UnionTransport_LingJinag);
    }

    public void FillUIs(int condition, bagReward reward)
    {
        // Builds the controls first if the row has not started yet, since the texts below need
        // them.
        if (!m_started)
        {
            Start();
        }
        this.condition = condition;
        this.reward = reward;
        conditionText.Text = string.Format(MLString.UnionTransport_ZiZhong_CommonNeeded, condition);
        rewardText.Text = reward.GetStr();
        SetState();
    }

    bool Received
    {
        get
        {
            Dictionary<int, int> got = GameDataMng.UserInfo.Union.ZiZhongGetCond;
            // A threshold counts as claimed when it is a key in ZiZhongGetCond; a null dictionary
            // means none is claimed.
            return got != null && got.ContainsKey(condition);
        }
    }

    /// <summary>
    /// Claimed: greyed "claimed" button; reached: claimable; otherwise greyed and disabled.
    /// </summary>
    public void SetState()
    {
        bool reached = GameDataMng.UserInfo.Union.UnionZiZhong >= condition;
        getBtn.Text = Received ? MLString.YI_LING_QU : MLString.UnionTransport_LingJinag;
        // With UnionZiZhong 500 and an unclaimed condition of 300 the button is enabled; with
        // UnionZiZhong 200 it is disabled and grey.
        getBtn.controlIsEnabled = reached && !Received;
        if (getBtn.controlIsEnabled)
        {
            getBtn.SetCommon();
        }
        else
        {
            getBtn.SetGray();
        }
    }

    void GetReward()
    {
        WebRequestHelper.UnionGetZiZhongReward(GetRewardCallback, condition);
    }

    void GetRewardCallback(JsonData msg)
    {
        // Any other result only shows a failure tip; the claimed set and the button stay as they
        // were.
        if ((string)msg["result"] != "Succeed")
        {
            ComUICtrl.CreatePopTip(MLString.UnionTransport_LingQuShiBai);
            return;
        }
        UnionInfo union = GameDataMng.UserInfo.Union;
        if (union.ZiZhongGetCond == null)
        {
            union.ZiZhongGetCond = new Dictionary<int, int>();
        }
        // Received checks only the key; the value 1 just marks it.
        union.ZiZhongGetCond[condition] = 1;
        // The row must sit under a TransRankPanel; the reward box is made on that panel at z -365,
        // in front of the list.
        TransRankPanel panel = PageBase.GetParent<TransRankPanel>(gameObject);
        BaoXiang baoxiang = MyPanelBase.CreatePanel<BaoXiang>(panel.transform, new Vector3(0f, 0f, -365f));
        baoxiang.SetData(reward);
        panel.SetRewardState();
    }
}
