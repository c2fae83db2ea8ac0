using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Guild ranking screen; back returns to the panel it was opened from. It lists the guilds by rank,
/// today's ranking or the overall one, with the player's own guild's rank above.
/// </summary>
internal class UnionRankPage : UnionPageBase
{
    public UnionPanel FromPanel = UnionPanel.Home;
    public bool IsTodayRank;

    public override string HelpStr { get { return MLString.UnionHelp_Rank; } }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionRank);
        if (IsTodayRank)
            ComUICtrl.CreatText(gameObject, new Vector3(0f, 60f, -1f), "Today", MLString.UnionRank_Today);
        int myRank = GameDataMng.UserInfo.Union.Rank;
        ComUICtrl.CreatText(gameObject, new Vector3(0f, 72f, -1f), "Mine", MLString.UnionRank_Mine + (myRank > 0 ? myRank.ToString() : MLString.UnionRank_NoRank));
        WebRequestHelper.GetUnionRank(ShowList, GameDataMng.UserInfo.Union.ID, IsTodayRank ? "today" : "all");
    }

    /// <summary>
    /// The reply holds the ranked guilds under "UnionRank", keyed by number; today's ranking scores
    /// the war's victory points, the overall one the guild's experience.
    /// </summary>
    private void ShowList(JsonData msg)
    {
        List<UnionInfo> unions = msg.ContainsKey("UnionRank")
            ? new List<UnionInfo>(GameDataMng.JsonToObject<Dictionary<int, UnionInfo>>(msg["UnionRank"]).Values) : new List<UnionInfo>();
        unions.Sort((union1, union2) => union1.Rank - union2.Rank);
        float y = 48f;
        foreach (UnionInfo union in unions)
        {
            GameObject row = ComUICtrl.CreateObj(gameObject, new Vector3(0f, y, -1f), "Rank_" + union.Rank);
            ComUICtrl.CreatText(row, new Vector3(-55f, 0f, -1f), "Rank", union.Rank.ToString());
            ComUICtrl.CreatText(row, new Vector3(-30f, 0f, -1f), "Name", MLString.UnionRank_Name + union.Name);
            ComUICtrl.CreatText(row, new Vector3(5f, 0f, -1f), "Level", string.Format(MLString.DENG_JI3, union.Level));
            ComUICtrl.CreatText(row, new Vector3(30f, 0f, -1f), "Chairman", MLString.UnionRank_Chairman + union.ChairmanName);
            ComUICtrl.CreatText(row, new Vector3(55f, 0f, -1f), "Score", IsTodayRank
                ? MLString.UnionRank_TodayScore + union.VictoryPoint : MLString.UnionRank_Score + union.Exp);
            y -= 12f;
        }
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(FromPanel);
    }
}
