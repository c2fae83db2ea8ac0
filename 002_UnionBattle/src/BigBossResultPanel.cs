/*
 * Shows the end of a session: a title image, the duration and the player's own rank, the total
 * reward, and a ranking list that slides in from the right. Init must receive the ResultConfig
 * before Start runs, because CreateTop and ShowRankList both read it. ResultConfig is also the
 * type that the page and the help panel build from server JSON.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

class BigBossResultPanel : PageBase
{
    /// <summary>
    /// Set only by Init and read when Start builds the UI.
    /// </summary>
    private ResultConfig resultInfo;


    /// <summary>
    /// Built from server JSON with GameDataMng.JsonToObject in both the page and the help panel.
    /// </summary>
    public class ResultConfig
    {
        public int MyRank;
        public int Duration;
        public bagReward Reward;
        /// <summary>
        /// Rows are shown in dictionary enumeration order, and the keys are not displayed.
        /// </summary>
        public Dictionary<int, BigBossResultItemFormat> RankList;
        public string result;
    }

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void Init(ResultConfig resultInfo)
    {
        this.resultInfo = resultInfo;
    }

    public override void Start()
    {
        base.Start();

        CreateTop(gameObject);
        ShowRankList();
    }


    private void CreateTop(GameObject parent)
    {
        Goblin frame = Goblin.Create(parent.transform, "Frame", new Vector3(0, 62.34766f, -220f), gbd_comm.EmptyFrame);

        Goblin.CreateSimple(frame.transform, new Vector3(0, 15f, -1), "BigBoss/zandoujiesu", null, GBE_Anchor.MiddleCenter);

        // The format receives Duration as argument 0 and MyRank as argument 1.
        SpriteText rank = ComUICtrl.CreatText(frame.gameObject, new Vector3(0, 0.6f, -1), "Rank", string.Format(MLString.BigBoss_ResultFormat, resultInfo.Duration, resultInfo.MyRank), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(rank.gameObject, new Vector3(0, -8, -1), "Title", MLString.BigBoss_Result_TotalGet, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        // Moving left by half the width of the centered rank text lines up the left edge of the
        // detail text with the rank text's left edge.
        ComUICtrl.CreatText(rank.gameObject, new Vector3(-rank.boundary.x / 2f, -19.5f, -1), "Detail", bagRewardExt.GetCnt2(resultInfo.Reward), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
    }

    private void ShowRankList()
    {
        UIScrollEffectList list = CreateScrollEffectList<UIScrollEffectList>(34.4f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "RankList", 399.90002f, true, 0.4f);
        foreach (var itemFormat in resultInfo.RankList)
        {
            BigBossResultItem item = ComUICtrl.CreateComponent<BigBossResultItem>();
            list.AddItem(item);
            item.FillUIs(itemFormat.Value);
        }
        // Called after every row has been added, so the slide-in moves the whole list.
        list.MoveFromRight(0.1f, 0.5f);
    }
}

/// <summary>
/// 战斗结果列表成员
/// </summary>
public class BigBossResultItemFormat
{
    public int ID;
    public int MainCardID;
    public string Name;
    public int Level;
    public int Damage;
    public int Rank;

    public int AttackNum;
    public int LastAttack;     // 是否击杀大boss    
}
