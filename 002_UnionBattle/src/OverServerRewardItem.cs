/*
 * One row of the points reward list: a background, the point threshold text, the reward image and
 * a claim button with a spinning backdrop. SetData builds the reward image and the button callback
 * only on its first call, while rewardObj is still null. On every call it greys the button if the
 * reward cannot be claimed. A claim is allowed only while the activity is open, OverServerFlags
 * holds 1 for the threshold, and the player's points reach it. The server reply then opens a
 * BaoXiang panel whose callback refreshes the parent panel.
 */
using UnityEngine;
using LitJson;

class OverServerRewardItem : UIListItemContainer
{
    /// <summary>
    /// Stored so OverServerRewardPanel.ResetUIs can pass it back into SetData.
    /// </summary>
    public OverServerRewardConfig Config { get; private set; }


    private SpriteText scoreThreshold;

    private GameObject rewardObj;

    private ImageButton getBtn;
    private Goblin gbBg;
    private Goblin getBtnBg;
    private OverServerRewardPanel parent;
    /// <summary>
    /// Found through GetParent on first use and cached. The claim reply uses it to host BaoXiang
    /// and as the source of the refresh callback.
    /// </summary>
    private OverServerRewardPanel Parent
    {
        get { return parent ?? (parent = PageBase.GetParent<OverServerRewardPanel>(this.gameObject)); }
    }

    public override void Start2()
    {
        base.Start2();
        gbBg = Goblin.CreateSimple(transform, Vector3.zero, "HuoDong/OverServer/bg");
        CreateUIs(gbBg.gameObject);
    }

    private void CreateUIs(GameObject parent)
    {
        scoreThreshold = ComUICtrl.CreatText(parent, new Vector3(-46.92516f, 11.78486f, -1f), "Threshold", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        getBtn = ComUICtrl.CreateImageButton(parent, new Vector3(52.00f, -2.30f, -1), "JiangLi/ling");
        getBtn.transform.localScale = new Vector3(0.6829591f, 0.6829591f, 1f);
        // The backdrop is a child of the button at z 1, so it sits behind the icon and is scaled
        // with it.
        getBtnBg = Goblin.CreateSimple(getBtn.transform, new Vector3(1.712166f, 0, 1), "JiangLi/ling_bg");
    }


    public void SetData(OverServerRewardConfig config)
    {
        this.Config = config;

        // Later calls skip this block, and the callback keeps the config from the first call.
        // ResetUIs passes back the same Config, so the two stay in step.
        if (this.rewardObj == null)
        {
            int fontSize = 28;
            // The font size passed to GetFullImg is 28 by default, or 32 for English.
            if (GameConfig.Language == LanguageType.EN)//修复英语奖励显示不开的问题
            {
                fontSize = 32;
            }
            scoreThreshold.Text = string.Format(MLString.OverServer_RewardPointFormat, config.Point);
            rewardObj = config.Reward.GetFullImg(gbBg.gameObject, new Vector3(-48.78508f, -2.356979f, -1), fontSize, 3);

            getBtn.ButtonCallBack =
                () =>
                {
                    // A threshold missing from OverServerFlags shows the same "already got" tip as
                    // the else branch below.
                    if (GameDataMng.UserInfo.OverServerFlags.ContainsKey(config.Point))
                    {
                        // If the activity has closed, the end tip shows and the player is sent
                        // home.
                        if(!UserInfoUtils.IsActivityOpen(501))
                        {
                            showActivityEnd();
                            return;
                        }
                        
                        // Only a flag value of 1 counts as claimable; any other value is treated
                        // as already claimed.
                        if (GameDataMng.UserInfo.OverServerFlags[config.Point] != 1)
                        {
                            ComUICtrl.CreatePopTip(MLString.OverServer_RewardHaveGot);
                        }
                        else if (GameDataMng.UserInfo.OverServerPoint < config.Point)
                        {
                            ComUICtrl.CreatePopTip(MLString.OverServer_PointNotEnough);
                        }
                        else
                        {
                            WebRequestHelper.OverServerGetReward(msg =>
                                {
                                    // Only an Error value of "1" stops here; any other Error value
                                    // continues to the reward panel below.
                                    if (msg.ContainsKey("Error"))
                                    {
                                        var errorMessage = (string)msg["Error"];
                                        if (errorMessage == "1")
                                        {
                                            showActivityEnd();
                                            return;
                                        }
                                    }
                                    // Parent.ResetUIs is passed as the callback, so closing the
                                    // reward panel rewrites the header and re-runs SetData on
                                    // every row.
                                    MyPanelBase.CreatePanel<BaoXiang>(Parent.transform, new Vector3(0f, 0f, -37f)).SetData(config.Reward, Parent.ResetUIs);
                                }, config.Point);
                        }

                    }
                    else
                    {
                        ComUICtrl.CreatePopTip(MLString.OverServer_RewardHaveGot);
                    }
                };

            // Spins the backdrop -360 degrees every 10 seconds, linearly, looping forever.
            iTween.RotateAdd(getBtnBg.gameObject, iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        }

        // The same three conditions the callback checks: the flag is present, it equals 1, and the
        // points reach the threshold. If any one fails, the button is greyed.
        if (!GameDataMng.UserInfo.OverServerFlags.ContainsKey(config.Point) || GameDataMng.UserInfo.OverServerFlags[config.Point] != 1 || GameDataMng.UserInfo.OverServerPoint < config.Point)
        {
            setBtnDisable();
        }
    }

    private void showActivityEnd()
    {
        ComUICtrl.CreatePopTip(MLString.OverServer_EndTip);
        MainMenuMeths.Inst.SetBtnMainZhuYe();

    }

    /// <summary>
    /// Greys the button, removes the iTween component so the backdrop stops spinning, then greys
    /// the backdrop. Each step is skipped if its object is null.
    /// </summary>
    private void setBtnDisable()
    {
        if (getBtn != null)
        {
            getBtn.SetGray();

            if (getBtnBg != null)
            {
                iTween iTween = getBtnBg.GetComponent<iTween>();
                if (iTween != null)
                {
                    GameObject.Destroy(iTween);
                }
                getBtnBg.SetGray();
            }

        }
    }
}
