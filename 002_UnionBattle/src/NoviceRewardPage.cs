/*
 * Lists the current round's reward cards as SelectNode items in a list that touch does not scroll,
 * and skips rewards whose ShowType exceeds IsOldPlayer. Choosing a card sends an awardTaskNovice
 * request with that reward's key, and the reply opens GainCardPage with the returned card ID.
 */
using LitJson;

internal class NoviceRewardPage : PageBase
{
    #region Init

    public static bool FirstCardReward = false;
    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    } 

    /// <summary>
    /// Compared with each reward's ShowType: a reward is listed only when its ShowType is not
    /// greater than this value, so this must be set before Start.
    /// </summary>
    public int IsOldPlayer { get; set; }

    private UIScrollList _rewardList;

    public override void Start()
    {
        base.Start();

        _rewardList = ComUICtrl.CreateScrollList(gameObject,new UnityEngine.Vector3(0.4f, -1.293214f, -5),"RewardList",
            new UnityEngine.Vector2(133.33f, 145), false);
        _rewardList.touchScroll = false;
        NoviceInfo round;
        if (GameDataMng.GameInfo.TaskNovice.TryGetValue(GameDataMng.UserInfo.NoviceRound, out round))
        {
            foreach (var rewardInfo in round.Reward)
            {
                if (rewardInfo.Value.ShowType > IsOldPlayer)
                {
                    continue;
                }
                string id = rewardInfo.Key.ToString();
                SelectNode rewardNode = ComUICtrl.CreateComponent<SelectNode>();
                rewardNode.SetData(rewardInfo.Value, () => SelectCallBack(id));
                _rewardList.AddItem(rewardNode.gameObject);
            }
        }
    }
#endregion
    #region Select

    private void SelectCallBack(string id)
    {
       FirstCardReward = true;
        // FirstCardReward is set before the request is sent, whatever the reply. The reply's
        // CardID arrives as a string and is parsed to an int.
        new WebRequest("TaskNovice", "awardTaskNovice", msg =>
        {
            GainCardPage gainCardPage = CreatePage<GainCardPage>(true);
            gainCardPage.AddOrgCard(int.Parse((string)msg["CardID"]));
            gainCardPage.ReturnAct = MainMenuMeths.Inst.SetBtnMainZhuYe;
        }, string.Empty, id);
    }


    #endregion
}
