/*
 * Builds the union battle reward page as one scrolling list. The list holds a ranking header, then
 * the champion, win and lose reward tiers, a score threshold row and, when the player's VIP level
 * has data, a VIP bonus section. Rewards carries the three tiers as RewardInfo values. Init
 * supplies it together with the panel that Back returns to. Each reward becomes rows through the
 * AddReward overloads, which skip empty fields; the helpers below build the heading bars, item
 * rows, card rows and text rows.
 */
using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// 奖励对象信息
    /// </summary>
    public class Rewards
    {
        //冠军
        public RewardInfo TopOne;
        //胜利
        public RewardInfo Win;
        //失败
        public RewardInfo Lose;
        //消息类型
        public string msgType;

        public Rewards()
        {
        }
    }

    /// <summary>
    /// 奖励信息
    /// </summary>
    public class RewardInfo
    {
        //卡片
        public int CardID;
        //道具数量
        public int TaoFaLingNum = 0;
        //帮贡
        public int UnionExp = 0;
        //个人贡献
        public int PersonalScore = 0;
        //金牌
        public int JinPai = 0;

        public RewardInfo()
        {

        }
    }

    /// <summary>
    /// 奖励界面
    /// </summary>
    public class RewardPage : UnionPageBase
    {
        /// <summary>
        /// Set by Init; Start reads its three tiers, so Init has to run first.
        /// </summary>
        private Rewards rewards;
        /// <summary>
        /// Panel to switch to on Back, chosen by the caller of Init.
        /// </summary>
        private UnionPanel backPanel;
        private UIScrollList scrollList;
        /// <summary>
        /// Set once the ranking header is added, so addRankTitle adds it at most once.
        /// </summary>
        private bool isAddRankTitle;

        public RewardPage()
        {
        }

        public void Init(Rewards rewards, UnionPanel backPanel)
        {
            this.rewards = rewards;
            this.backPanel = backPanel;
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Reward);
            UnionPage.Inst.SetLeftBtnText(null);
            float initLeftBorderX = 87.68409f;
            float initTopBorderY = -68.44799f;
            scrollList = this.CreateScrollList(initLeftBorderX, initTopBorderY, "list", 125f, true, 1.2f);           
            addRankTitle();
            //冠军奖励
            AddTextItem(MLString.UnionBattle_Reward_TopOne);
            // The champion tier follows a text heading, while the win and lose tiers below each
            // follow a bar heading.
            AddReward(rewards.TopOne);
            AddBarItem(scrollList, "CommonBg/tiaotiao_bg", MLString.UnionBattle_Reward_Win);
            AddReward(rewards.Win);
            AddBarItem(scrollList, "CommonBg/tiaotiao_bg", MLString.UnionBattle_Reward_Lose);
            AddReward(rewards.Lose);
            AddBarItem(scrollList, "CommonBg/tiaotiao_bg", MLString.UnionBattle_ScoreThreshold);
            AddScorePercent(scrollList, "DaoJu/gongxian", 20);

            VipInfo vipInfo;
            // The VIP section appears only when VipInfoList has an entry for the user's current
            // VIP level; otherwise the list ends after the score row.
            if (GameDataMng.GameInfo.VipInfoList.TryGetValue(GameDataMng.UserInfo.Vip, out vipInfo))
            {
                AddBarItem(scrollList, "CommonBg/tiaotiao_bg", string.Format(MLString.UnionBattle_VIPReward, GameDataMng.UserInfo.Vip));
                AddScorePercent(scrollList, "DaoJu/gongxian", vipInfo.UnionBattleScoreAdd);
                // The VIP extra reward is a bagReward, so it goes through the overload that
                // returns early on null.
                AddReward(vipInfo.UnionBattleAdd);
            }
        }

        //额外奖励
        void AddReward(bagReward reward)
        {
            // A null bag adds nothing. Otherwise rows go in this order: one card row per card id
            // with its count, then items, then union experience, then contribution.
            if (reward == null)
            {
                return;
            }
            if (reward.Card != null && reward.Card.Count != 0)
            {
                foreach (var item in reward.Card)
                {
                    AddOneCardInfo(scrollList, item.Key, item.Value);
                }
            }
            if (reward.Item != null && reward.Item.Count != 0)
            {
                foreach (var item in reward.Item)
                {
                    OneItemInfo oneItemInfo;
                    // Items whose id has no entry in GameInfo.Item are skipped without a row.
                    if (GameDataMng.GameInfo.Item.TryGetValue(item.Key, out oneItemInfo))
                    {
                        AddOneItemInfo(scrollList, "DaoJu/" + oneItemInfo.Image, oneItemInfo.Name, item.Value);
                    }
                }
            }
            if (reward.UnionExp != 0)
            {
                AddTextItem(string.Format(MLString.UnionBattle_Reward_Exp, reward.UnionExp));
            }
            if (reward.GongXian != 0)
            {
                AddOneItemInfo(scrollList, "DaoJu/gongxian", MLString.UnionBattle_Reward_GongXian, reward.GongXian);
            }
        }

        /// <summary>
        /// Adds the rows for one reward tier and expects a non-null RewardInfo. Each field left at
        /// its default of zero adds no row, so a tier with only UnionExp set shows just one text
        /// line. A nonzero CardID is shown as a single card.
        /// </summary>
        void AddReward(RewardInfo rewardInfo)
        {            
            if (rewardInfo.CardID != 0)
            {
                AddOneCardInfo(scrollList, rewardInfo.CardID, 1);
            }
            if (rewardInfo.TaoFaLingNum != 0)
               AddOneItemInfo(scrollList, "DaoJu/taofaling", MLString.UnionBattle_Reward_TaoFaLing, rewardInfo.TaoFaLingNum);        
            if (rewardInfo.UnionExp != 0)
            {
                AddTextItem(string.Format(MLString.UnionBattle_Reward_Exp, rewardInfo.UnionExp));
            }
            if (rewardInfo.PersonalScore != 0)
            {
                // PersonalScore uses the same icon and label as the bag reward's GongXian.
                AddOneItemInfo(scrollList, "DaoJu/gongxian", MLString.UnionBattle_Reward_GongXian, rewardInfo.PersonalScore);
            }
            if (rewardInfo.JinPai != 0)
            {
                AddOneItemInfo(scrollList, "DaoJu/jinpai", MLString.Union_JinPai, rewardInfo.JinPai);
            }
        }

        void addRankTitle()
        {
            if (isAddRankTitle)
            {
                return;
            }
            AddBarItem(scrollList, "CommonBg/tiaotiao_bg", MLString.PAIMING_JIANGLI);
            isAddRankTitle = true;
        }

        #region 辅助功能
        /// <summary>
        /// Static, so other pages can add a heading bar; the container is created with no parent
        /// and handed to the scroll list.
        /// </summary>
        public static void AddBarItem(UIScrollList scrollList, string texName, string text)
        {
            UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            var bg = Goblin.CreateSimple(container.transform, Vector3.zero, texName);
            ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 0, -1), "Title", text, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
            scrollList.AddItem(container.gameObject);
        }

        /// <summary>
        /// Adds an icon row with "name X count" text, e.g. a count of 3 gives "name X 3"; the
        /// background is squeezed to 60% height.
        /// </summary>
        private void AddOneItemInfo(UIScrollList scrollList, string texName, string itemName, int num)
        {
            GameObject go = (ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero)).gameObject;
            Goblin gbBg = Goblin.Create(go.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
            gbBg.transform.localScale = new Vector3(1, 0.6f, 1f);
            ComUICtrl.CreateAsyncTextureSprite(go, new Vector3(-40, 0, -1), texName, null);
            ComUICtrl.CreatText(go.gameObject, new Vector3(5.216323f, 0f, -1f), "text", itemName + " X " + num, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
            scrollList.AddItem(go);
        }

        /// <summary>
        /// Same layout as AddOneItemInfo, but the text is the percent formatted into
        /// UnionBattle_ScoreAddPercent.
        /// </summary>
        private void AddScorePercent(UIScrollList scrollList, string texName, int percent)
        {
            GameObject go = (ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero)).gameObject;
            Goblin gbBg = Goblin.Create(go.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
            gbBg.transform.localScale = new Vector3(1, 0.6f, 1f);
            ComUICtrl.CreateAsyncTextureSprite(go, new Vector3(-40, 0, -1), texName, null);
            ComUICtrl.CreatText(go.gameObject, new Vector3(5.216323f, 0f, -1f), "text", string.Format(MLString.UnionBattle_ScoreAddPercent, percent), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);

            scrollList.AddItem(go);
        }

        /// <summary>
        /// Looks up the card by its original id in CardAllInfo, shows it with its max-level data,
        /// and overlays the count as "x" followed by num.
        /// </summary>
        public static void AddOneCardInfo(UIScrollList scrolllist, int cardOrgID, int num)
        {
            var card = ComUICtrl.CreateComponent<BossRewardCard>(null, Vector3.zero);
            var cardInfo = GameInfoHelp.GetMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
            card.SetCardIDInfo(cardInfo);
            var numSprite = ComUICtrl.CreateNumSprite(card.gameObject, new Vector3(-15f, 0f, -15f), "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
            numSprite.SetNumber("x" + num);
            scrolllist.AddItem(card);
        }

        /// <summary>
        /// Uses the scrollList field, so it only works after Start has created the list.
        /// </summary>
        private void AddTextItem(string text)
        {            
            GameObject go = (ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero)).gameObject;
            ComUICtrl.CreatText(go, new Vector3(0, 0, -1), "text", text, Color.yellow, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            scrollList.AddItem(go);
        }

        #endregion

        /// <summary>
        /// Returns to whichever panel Init was given.
        /// </summary>
        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(backPanel);
        }

        public override bool isTopAll()
        {
            return false;
        }
    }
}
