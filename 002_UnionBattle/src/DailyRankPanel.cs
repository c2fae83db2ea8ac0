using UnityEngine;

/// <summary>
/// Yesterday's daily ranking: the player's own place and the rows of the reply; its back button runs the action given to Init.
/// </summary>
public class DailyRankPanel : PageBase
{
    protected DailyRankInfo info;
    protected System.Action back;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public void Init(DailyRankInfo info, System.Action back)
    {
        this.info = info;
        this.back = back;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.MeiRiZhanBao, string.Empty, null, MLString.FAN_HUI, () => { if (back != null) back(); });
        // The player's own place is the rank of the row that is the player's; with none, "nothing".
        string myRank = MLString.NOTHING;
        if (info != null && info.RankList != null)
        {
            foreach (var item in info.RankList)
            {
                if (item.Value.ID == GameDataMng.UserInfo.ID)
                {
                    myRank = item.Value.Rank.ToString();
                }
            }
        }
        ComUICtrl.CreatText(gameObject, new Vector3(0, 70, -1), "MyRank", MLString.WODE_PAIMING + " " + myRank, Color.white, FontSize.SML);
        UIScrollList scrollList = CreateScrollList(60f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 135, true, 1.2f);
        if (info == null || info.RankList == null)
        {
            return;
        }
        // Rows in the reply's order, as on the season rank page.
        BossRankPage.AddRankRows(scrollList, transform, info.RankList);
    }
}
