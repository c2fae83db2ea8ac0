/*
 * A panel showing the player's current points and the points still needed for the next reward,
 * above a scroll list with one OverServerRewardItem per configured point reward. Start creates the
 * list before the header, because CreateTop calls ResetUIs, which walks the list. AddItems then
 * fills the list. ResetUIs also serves as the refresh after a claim: it rewrites both header texts
 * and re-runs SetData on each row with its stored config.
 */
using UnityEngine;

class OverServerRewardPanel : PageBase
{
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    private UIScrollEffectList rewardList;
    private SpriteText curPointText;
    private SpriteText nextPointText;
    public override void Start()
    {
        base.Start();
        rewardList = this.CreateScrollEffectList<UIScrollEffectList>(68.8f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "RewardList",133.3f);
        CreateTop(this.gameObject);
        AddItems();
    }

    private void CreateTop(GameObject parent)
    {
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0f,74.1f,-200f), "CommonBg/tiaotiao_bg");
        curPointText = ComUICtrl.CreatText(bg.gameObject, new Vector3(-60f, 0f, -1f), "CurText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        nextPointText = ComUICtrl.CreatText(bg.gameObject, new Vector3(60f, 0f, -1f), "NextText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);
        ResetUIs();
    }

    private void AddItems()
    {
        foreach (var reward in GameDataMng.GameInfo.OverServerGameInfoConfig.OverServerRewardInfo)
        {
            var item = ComUICtrl.CreateComponent<OverServerRewardItem>(null, Vector3.zero);
            rewardList.AddItem(item);
            item.SetData(reward.Value);
        }
    }
    /// <summary>
    /// Walks the configs in enumeration order and returns the first one whose Point is above the
    /// player's points, or null if there is none. For thresholds 100, 200 and 300 with 150 points:
    /// 100 is passed, then 200 is returned. With 350 points the result is null.
    /// </summary>
    private OverServerRewardConfig getNextReward()
    {
        OverServerRewardConfig Temp = null;
        foreach (var reward in GameDataMng.GameInfo.OverServerGameInfoConfig.OverServerRewardInfo)
        {
            if (Temp == null || GameDataMng.UserInfo.OverServerPoint >= Temp.Point)
            {
                if (GameDataMng.UserInfo.OverServerPoint < reward.Value.Point)
                {
                    return reward.Value;
                }
            }
            Temp = reward.Value;
        }
        return null;
    }

    public void ResetUIs()
    {
        curPointText.Text = string.Format(MLString.OverServer_CurPointFormat, "[#00ff00]" + GameDataMng.UserInfo.OverServerPoint + "[#ffffff]");
        OverServerRewardConfig next = getNextReward();
        // With 150 points and a next threshold of 200, this shows 50. When there is no next reward
        // it shows MLString.NOTHING.
        nextPointText.Text = string.Format(MLString.OverServer_NextPointFormat, next != null ? (next.Point - GameDataMng.UserInfo.OverServerPoint).ToString() : MLString.NOTHING);
        for (int i = 0; i < rewardList.Count; ++i)
        {
            // The as cast skips any list item that is not a reward row.
            var item = rewardList.GetItem(i) as OverServerRewardItem;
            if (item != null)
            {
                item.SetData(item.Config);
            }
        }
    }

}
