/*
 * Builds the VIP daily welfare page: a header with recharge and VIP-privilege buttons, and a panel
 * showing the reward configured for the player's VIP level with a claim button. Start stores the
 * clamped level in mCurVIPLevel before building the panel, because both the panel title and the
 * reward lookup after a claim read it. A claim goes through awardBtnCallback, which checks VIP
 * level and VipRewardFlag locally, sends the request, clears the flag on success and grays
 * mAwardBtn once the reward box calls back. CheckClickNum reads the same flag and level without
 * needing an instance.
 */
using UnityEngine;

internal class VipWelfarePage : PageBase
{
    /// <summary>
    /// VIP level whose reward is shown and granted; it is at least 1 even when the player has no
    /// VIP level.
    /// </summary>
    private int mCurVIPLevel;
    private TexButton mAwardBtn;

    /// <summary>
    /// Returns -1 when no reward config is loaded, 0 when the flag is 0 or the VIP level is 0 or
    /// below, and 1 otherwise; for example flag 1 with level 3 gives 1.
    /// </summary>
    public static int CheckClickNum()
    {
        if (GameDataMng.GameInfo.VipRewardConfig == null)
            return -1;
        
        if (GameDataMng.UserInfo.VipRewardFlag == 0)
            return 0;
        
        return GameDataMng.UserInfo.getVipInfo(false).Level <= 0 ? 0 : 1;
    }
    
    public override void Start()
    {
        transform.Translate(new Vector3(0f, 0f, -200f));

        mCurVIPLevel = GameDataMng.UserInfo.getVipInfo(false).Level;
        // A level 0 player still sees the level-1 reward, so the lookups below always use a key of
        // 1 or more.
        if (mCurVIPLevel < 1)
            mCurVIPLevel = 1;

        createTipInfoObj();
        createWelfarePanel();
    }

    private void createTipInfoObj()
    {
        var tTipInfoObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 36f, -1f), "TipInfo");

        Goblin.Create(tTipInfoObj.transform, "whiteFadeBg", new Vector3(-19.774f, 10.844f, 0.5f),
                       gbd_comm.JDAutoBg).transform.localScale = new Vector3(0.86f, 0.91f, 1f);

        var tIconBGObj = Goblin.CreateSimple(tTipInfoObj.transform, new Vector3(43f, 2.36f, -1f), "Cards/zhugeke4");
        // HD assets get half the scale of the standard ones, 0.65 against 1.3.
        if (GameConfig.IsHdVer)
            tIconBGObj.transform.localScale = new Vector3(0.65f, 0.65f, 1f);
        else
            tIconBGObj.transform.localScale = new Vector3(1.3f, 1.3f, 1f);

        var tVIPLogo = Goblin.CreateSimple(tTipInfoObj.transform, new Vector3(-51f, 14.52f, -1f), "vip/txt_vip");
        var tRotBg = Goblin.CreateSimple(tVIPLogo.transform, new Vector3(0f, 0f, 1f), "GainCardInfo/guang");
        tRotBg.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        // Spins the glow behind the VIP logo a full turn every 10 seconds at constant speed,
        // looping for as long as the object lives.
        iTween.RotateAdd(tRotBg.gameObject,
                         iTween.Hash("z", 360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        var tTitle = Goblin.CreateSimple(tTipInfoObj.transform, new Vector3(-8.38f, 15.25f, -2f), "vip/txt_biaoti");

        var tParticle = GameObject.Instantiate(Resources.Load("Particles/star_shine", typeof (GameObject))) as GameObject;
        tParticle.transform.parent = tTitle.transform;
        tParticle.transform.localPosition = new Vector3(0f, 0f, -1f);
        ComUICtrl.CreatText(tTipInfoObj, new Vector3(-64.5f, 0f, -2f), "TipText", MLString.VIPWelfareTip, Color.yellow,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f,
                            true);

        ComUICtrl.CreateTexButton(tTipInfoObj, new Vector3(-5.545f, -15.85f, -1f), () =>
        {
            MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
        }, MLString.CHONG_ZHI, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        ComUICtrl.CreateTexButton(tTipInfoObj, new Vector3(-45.52f, -15.85f, -1f), () =>
        {
            MainMenuMeths.Inst.SetBtnVipPage(false);
        }, string.Format(MLString.VIPPrivilege, string.Empty), "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
    }

    private void createWelfarePanel()
    {
        var tWelfareObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, -23.5f, -2f), "WelfareObj");

        var tFrame = Goblin.CreateSimple(tWelfareObj.transform, gbd_CommonBg.GreenBg, new Rect(0f, 0f, 617f, 270f), "Frame");
        var tWelfareTitle = Goblin.CreateSimple(tFrame.transform, new Vector3(0f, 27.173f, -1f), "comm/kuang_top");
        ComUICtrl.CreatText(tWelfareTitle.gameObject, new Vector3(0f, 0f, -1f), "WelfareTitle", string.Format(MLString.VIPDailyWelfare, mCurVIPLevel), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        bagReward tReward;
	    // A missing level key or a null entry leaves the panel without a reward image, but the
	    // claim button is still created.
	    if (GameDataMng.GameInfo.VipRewardConfig.TryGetValue(mCurVIPLevel, out tReward))
        {
            if (tReward != null)
                tReward.GetFullImg(tWelfareObj, new Vector3(-46.5f, 0f, -1f), 31, 0);
        }
        mAwardBtn = ComUICtrl.CreateTexButton(tWelfareObj, new Vector3(0f, -36.52f, -1f), awardBtnCallback, MLString.LING_QU,
                            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        // Graying only changes the look; the callback still runs on click and shows the matching
        // tip.
        if (GameDataMng.UserInfo.VipRewardFlag == 0 || GameDataMng.UserInfo.getVipInfo(false).Level < 1)
            mAwardBtn.SetGray();
    }

    private void awardBtnCallback()
    {
        if (GameDataMng.UserInfo.getVipInfo(false).Level < 1)
        {
            ComUICtrl.CreatePopTip(MLString.NeedVIPRewardWelfare);
            return;
        }

        // A flag of 0 is treated as already claimed, the same reading CheckClickNum uses.
        if (GameDataMng.UserInfo.VipRewardFlag == 0)
        {
            ComUICtrl.CreatePopTip(MLString.UnionDailyReward_HaveGot);
            return;
        }

        WebRequestHelper.awardVipGift(msg =>
        {
            // A response with an Error key returns before the flag is touched, so the button stays
            // claimable.
            if (msg.ContainsKey("Error"))
            {
                return;
            }
            // The flag is cleared before the reward box appears, so CheckClickNum and later clicks
            // see the reward as claimed even if no box is shown.
            GameDataMng.UserInfo.VipRewardFlag = 0;

            bagReward tReward;
            if(GameDataMng.GameInfo.VipRewardConfig.TryGetValue(mCurVIPLevel, out tReward))
            {
                if (tReward != null)
                {
                    var tX = ComUICtrl.CreateComponent<BaoXiang>(transform, new Vector3(0f, 0f, -37f));
                    tX.SetData(tReward, () =>
                    {
                        // The button is grayed only when the reward box invokes this callback.
                        mAwardBtn.SetGray();
                    });
                }
            }
        });
    }
}
