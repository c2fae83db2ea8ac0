/*
 * Builds the end-of-battle result page: a header with the fight's duration, the player's rank and
 * the total reward, above a scrolling list of ranking rows. Init must be called with a
 * ResultConfig before Start runs, because CreateTop and ShowRankList both read resultInfo and its
 * members.
 */
using System.Collections.Generic;
using UnityEngine;

internal class UnionBossResultPanel : PageBase
{
    private ResultConfig resultInfo;
    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public UnionBossResultPanel()
        : base()
    {
    }

    public class ResultConfig
    {
        public int MyRank;
        public int Duration;
        public bagReward Reward;
        public Dictionary<int, UnionBossResultItemFormat> RankList;
        public string result;
    }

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
        Goblin Top = Goblin.Create(parent.transform, "Frame", new Vector3(0, 62.34766f, -220), gbd_comm.EmptyFrame);

        Goblin.CreateSimple(Top.transform, new Vector3(0, 15, -1), "BigBoss/zandoujiesu");

        // The format string gets Duration as argument 0 and MyRank as argument 1.
        SpriteText RankTxt = ComUICtrl.CreatText(Top.gameObject, new Vector3(0, 0.6f, -1), "Rank", string.Format(MLString.BigBoss_ResultFormat, resultInfo.Duration, resultInfo.MyRank), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(RankTxt.gameObject, new Vector3(0, -8f, -1), "Title", MLString.BigBoss_Result_TotalGet, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        // Shifting x left by half the rank text's width lines up the left-anchored reward detail
        // with the left edge of the centred rank line.
        ComUICtrl.CreatText(RankTxt.gameObject, new Vector3(-RankTxt.boundary.x / 2, -19.5f, -1), "Detail", resultInfo.Reward.GetCnt2(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
    }

    private void ShowRankList()
    {
        UIScrollEffectList items = CreateScrollEffectList<UIScrollEffectList>(34.4f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "RankList", 399.9f);
        // Rows are added in the dictionary's enumeration order and are not sorted by key.
        foreach (var rank in resultInfo.RankList)
        {
            var item = ComUICtrl.CreateComponent<BigBossResultItem>();
            items.AddItem(item);
            item.FillUIs(rank.Value);
        }
        items.MoveFromRight();
    }
}
