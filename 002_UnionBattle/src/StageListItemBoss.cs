/*
 * Stage list entry for a boss stage, which trades the base item's refresh for an attack button
 * driven by a server-side attempt count. setStageInfo stores the boss card ID, the end-of-fight
 * callback and whether the stage was already fully cleared. Start2 builds the base layout, adds
 * the boss text and asks the server for the remaining attempts, and the reply creates or restyles
 * the button. Pressing it checks energy, may ask for confirmation, rechecks the count with the
 * server, then starts the fight and hands the result to BattlePage.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

class StageListItemBoss : StageListItemBase
{
    private System.Action<bool> fightingEndAction;

    public int BossMainCardID;
    
    private DJText bossDesc;
    private ImageButton btnAttackBoss;

    private int attackCnt;
    /// <summary>
    /// True only when the stage was already 100 percent complete; while false, a win counts as a
    /// first clear. The value is also passed to BattlePage.
    /// </summary>
    private bool canSkip = true;

    public void setStageInfo(OneStageInfo stageInfo, ChuangGuanPage chuangGuanPage, bool goldDouble, bool expDouble, System.Action<bool> fightingEndAction,
        System.Action<bool> enableAct)
    {
        setStageInfo(stageInfo, chuangGuanPage, goldDouble, expDouble, enableAct);

        BossMainCardID = stageInfo.IsBossStage;

        this.fightingEndAction = fightingEndAction;
        // A missing crossing record counts as 0 percent, so canSkip becomes false.
        int complete = 0;
        if (crossingInfo != null)
        {
            complete = crossingInfo.Complete;
        }
        MyDebug.Log("complete:" + complete);
        canSkip = complete == 100;
    }

    /// <summary>
    /// Draws the boss backdrop, the boss card scaled by 1.16 at half alpha, an asynchronously
    /// loaded copy of the card and the card name; BossMainCardID must be a key of CardAllInfo.
    /// </summary>
    private void CreateBossImage()
    {
        GameObject obj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, 5f), "ImgObj");
        Goblin.CreateSimple(obj.transform, new Vector3(5.139221f, 40.21979f, 5f), MainPath + "boss_bg");

        CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[BossMainCardID];
        string imgPath = "Cards/" + card.Image;
        
        Goblin border = Goblin.CreateSimple(obj.transform, new Vector3(-33.7674f, 39.12814f, 5f), imgPath);

        border.transform.localScale = Vector3.one * 1.16f;
        border.SetCellColor(new Color(1, 1, 1, 0.5f));

        var cardIcon = ComUICtrl.CreateAsyncTextureSprite(obj, new Vector3(-18.70935f, 41.50406f, 0f), imgPath, new Rect(0, 0, 256, 204));
        cardIcon.transform.localScale = new Vector3(1.1f, 1.1f, 1);

        ComUICtrl.CreateTextDJ(obj, new Vector3(-11.21942f, 24.22386f, -2f), "Name", string.Format(MLString.PVP_ShouJiang, card.Name), Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
    }

    public void CreateButton(int attackCnt)
    {
        this.attackCnt = attackCnt;
        // The button is created once under textBg and reused on later calls; bossDesc must already
        // exist, which Start2 ensures before requesting the count.
        if (btnAttackBoss == null)
        {
            btnAttackBoss = ComUICtrl.CreateTexButton(textBg.gameObject, new Vector3(0f, -25.7722f, -5f), attackBoss, MLString.Zhan, "CommonBtnUI/button_H",
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, true, 1f, -1.5f).Btn;
			if(GameConfig.Language == LanguageType.EN)
			{
				btnAttackBoss.texture.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
			}
		}

		// Zero or negative counts gray the button and show the no-attempts text.
		if(attackCnt <= 0)
		{
			btnAttackBoss.SetGray();
            bossDesc.Text = MLString.ChuangGuan_NoBossAttackNum;
		}
		else
		{
            btnAttackBoss.SetCommon();
            bossDesc.Text = string.Format(MLString.ChuangGuan_BossAttackNum, attackCnt);
        }
    }

    void attackBoss()
    {
        // Too little energy opens the shortage panel, whose callback refreshes energy on every
        // list item.
        if (GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)
        {
            ComUICtrl.createLackTipPanel(Parent.gameObject, DaoJuID.Energy, () =>
            {
                SetEnergyInfo();
            });
        }
        else
        {
            // Under this configuration check, an attack that UserInfoUtils reports as wasteful
            // asks for confirmation first.
            if (GameConfig.IsFHDev() && UserInfoUtils.isWaste("tili", stageInfo.ActionPoint, stageInfo.Empirical))
            {
                ComUICtrl.CreateDialog(gameObject, "该操作会让你升级，并且造成体力、令或者气的浪费，是否继续？", MLString.JiXu, doAttackBoss, null);
            }
            else
            {
                doAttackBoss();
            }
        }
    }
    void doAttackBoss()
    {
        // The count is fetched again, so a fight is not started from a button state that has gone
        // stale.
        WebRequestHelper.GetBossAttackCnt(stageInfo.ID, msg =>
        {
            attackCnt = int.Parse((string)msg["BossCount"]);

            if (attackCnt <= 0)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(MLString.JinRi_TiaoZhan_Wan, 2.5f);
            }
            else
            {
                MyDebug.Log("set PastStageID = " + stageInfo.ID);
                UserSetting.getCurUserSetting().SetInt("PastStageID", stageInfo.ID, GameDataMng.GameInfo.Version);

                // The button stays disabled while the request is pending, which blocks repeat
                // sends; the error and timeout callbacks enable it again.
                btnAttackBoss.controlIsEnabled = false;
                var req = WebRequestHelper.ChuangGuang(stageInfo.ID, showBattlePage);
                req.mErrorCallback = resetBtnAttackBoss;
                req.TimeoutCallback = resetBtnAttackBoss;
            }
        });
    }

    void resetBtnAttackBoss()
    {
        btnAttackBoss.controlIsEnabled = true;
    }

    private void showBattlePage(JsonData msg)
    {
        BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);
        MyDebug.LogError("stageID : " + stageID);
        // Set only on a first win of a stage whose ID is a multiple of 30, such as 60 but not 61.
        MainMenuMeths.isFirstChuangGuan = battleInfo.IsWin() && //第一次胜利
                        stageID % 30 == 0 && !canSkip;

        bool isFirstComplete = battleInfo.IsWin() && !canSkip;
        if (isFirstComplete) //第一次胜利
        {
            // A first win moves PastStageID on to the next stage ID.
            UserSetting.getCurUserSetting().SetInt("PastStageID", stageID + 1, GameDataMng.GameInfo.Version);
        }
        // When the battle ends, fightingEndAction receives whether this fight was the first clear.
        chuangGuanPage.CreatePage<BattlePage>(true).init(battleInfo, () => { fightingEndAction.Invoke(isFirstComplete); }, FightFromType.ChuangGuanBoss, canSkip, false);
    }

    public override void Start2()
    {
        base.Start2();
        Descr = string.Format(MLString.RenWu_BoosDiaoLuo, stageInfo.Descr);

        ComUICtrl.CreatText(textBg.gameObject, new Vector3(64.28912f, -41.96077f, -1f), "ResetTip",
            MLString.ChuangGuanMidBossTip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Left, 200, 0f);
        bossDesc = ComUICtrl.CreateTextDJ(textBg.gameObject, new Vector3(59.5059f, 27f, -3f), "info", string.Empty, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);
        WebRequestHelper.GetBossAttackCnt(stageInfo.ID, msg =>
        {
            int cnt = 0;
            // A reply without BossCount counts as zero attempts, so a grayed button is still
            // created.
            try
            {
                cnt = int.Parse((string)msg["BossCount"]);
            }
            catch (KeyNotFoundException)
            { }
            CreateButton(cnt);
        });
    }

    /// <summary>
    /// Boss items have no middle row.
    /// </summary>
    protected override void MidLineInfo(GameObject parent, float y, float x_Left, float x_Right, float z)
    {
    }

    /// <summary>
    /// Left empty, so the base refresh of energy, experience, the go button and the listeners never
    /// runs for boss items.
    /// </summary>
    public override void UpdateData(bool enableChuang)
    {
    }

    /// <summary>
    /// Refreshes energy on every item in the list.
    /// </summary>
    void agf()
    {
        SetEnergyInfo();
    }
}
