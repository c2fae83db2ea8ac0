/*
 * Each test signs in with JSON members laid over the shared player, sets server replies by
 * Option.Method name, then taps through screens with game.Run and checks the screen text and the
 * request log. A Reply made later for the same call is what the next request gets, and the sweep
 * test relies on this to change its second run's event. Tests also set game data or user settings
 * directly between steps, as the map test does with the level and the training test with the
 * last-trained card. Stage records for userCrossing come from Crossing, which marks each stage
 * cleared with its boss beaten.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

// The campaign: the chapter map, a stage's fight, the sweep, the advisor, card training and the home boss-rank rewards.
public class CampaignTests
{
	// Signs in with the given members laid over the shared signed-in user.
	static void SignIn(TestGame game, string user, Action signedIn = null)
	{
		// Starts from game.Player(), adds a big-boss session and lays the test's members over it,
		// so only the members the test names differ from the shared user.
		JsonObject login = game.Player();
		login["BigBossSessionInfo"] = JsonNode.Parse("{\"Session\":1}");
		TestGame.Lay(login, user);
		// Zero world-boss counts and a boss count of 3 are the default answers; a test can set
		// other replies after sign-in, as the stage fight test does with a count of 0.
		game.Reply("ActionWorldBoss.getActionNum", "{\"BossAction\":0,\"PlayerAction\":0,\"HaveBoss\":0}");
		game.Reply("userCrossing.getCrossingBossCount", "{\"result\":\"Succeed\",\"BossCount\":\"3\"}");
		game.SignIn(login, "cMainPageList");
		// Runs right after sign-in and before the wait, so settings it writes are in place before
		// any page opens.
		signedIn?.Invoke();
		game.Host.Wait(1);
	}

	/// <summary>
	/// Filled in with Replace rather than string.Format, because Format would reject the JSON's own
	/// braces.
	/// </summary>
	const string Cleared = "{\"MapInfoID\":{0},\"Complete\":100,\"BossDefeated\":1}";

	/// <summary>
	/// Crossing(1, 2) gives {"1":{"MapInfoID":1,...},"2":{"MapInfoID":2,...}}, with keys in the
	/// order given; the map test relies on that order.
	/// </summary>
	static string Crossing(params int[] stages)
	{
		return "{" + string.Join(",", stages.Select(s => "\"" + s + "\":" + Cleared.Replace("{0}", s.ToString()))) + "}";
	}

	static void OpenMap(TestGame game)
	{
		Assert.True(game.Run(() => game.Has("renwuName"), 3, "tap MainPageInfo/menu_renwu"), game.Screen());
	}

	// Taps a chapter twice: the marker moves to it, then the normal/elite choice opens.
	static void ChooseMode(TestGame game, int chapter, string mode)
	{
		// The first tap only moves the marker. The condition is never true, so Run just lets 0.2
		// pass, and its result is ignored.
		game.Run(() => false, 0.2f, "tap DI_JI_ZHANG " + chapter);
		Assert.True(game.Run(() => game.Has("WuHunTuBiao/btn-putong"), 1, "tap DI_JI_ZHANG " + chapter), game.Screen());
		// The caller checks whatever this mode tap opens.
		game.Run(() => false, 0.3f, "tap WuHunTuBiao/btn-" + mode);
	}

	[Fact]
	public void TheSampleUserSeesThreeChaptersOneLockedAndReachesTheMysticalShop()
	{
		using (TestGame game = new TestGame())
		{
			// The shipped reply as it is: level 12, chapters 1 and 2 cleared.
			SignIn(game, "{}");
			OpenMap(game);
			// Splitting on the button prefix gives one more piece than there are buttons: 4 pieces
			// means 3 chapters.
			Assert.Equal(3, game.Screen().Split("[ImageButton: DI_JI_ZHANG ").Length - 1);
			ChooseMode(game, 3, "putong");
			game.See("Tip \"ChuangGuan_Unlock 40\"", 0);
			Assert.True(game.Run(() => game.Has("MiddleBtnList"), 3, "tap MainPageInfo/menu_zhuye"), game.Screen());
			Assert.True(game.Run(() => game.Has("ShenMiShangDian"), 3, "tap MainPageInfo/ico_jiangli"), game.Screen());
			Assert.True(game.Run(() => game.Has("ItemName \"ITEM_4\""), 3, "tap ShenMiShangDian"), game.Screen());
		}
	}

	[Fact]
	public void TheMapGatesChaptersByLevelAndModeAndEntersAtTheLatestStage()
	{
		using (TestGame game = new TestGame())
		{
			// The elite record comes first, so the last record is not the furthest one.
			SignIn(game, "{\"Level\":1,\"userCrossing\":" + Crossing(901, 1, 2, 3, 4) + "}");
			OpenMap(game);
			game.See("renwuName \"DI_JI_ZHANG 2  BIGMAP_2\"", 0);
			ChooseMode(game, 2, "jingying");
			// At level 1 both modes of chapter 2 are refused, each with its own tip, and no stage
			// page opens.
			game.See("Tip \"EliteStageOpenLevel\"", 0);
			ChooseMode(game, 2, "putong");
			game.See("Tip \"ChuangGuan_Unlock 3\"", 0);
			Assert.DoesNotContain("ChuangGuanPage", game.Screen());

			// Raising the level in game data lifts the level gates without signing in again.
			GameDataMng.UserInfo.Level = 200;
			ChooseMode(game, 1, "jingying");
			Assert.True(game.Run(() => game.Has("ChuangGuanPage"), 1), game.Screen());
			game.See("Descr \"STAGE_901\"", 0);
			// The closing quote keeps longer names such as STAGE_10 from matching; in elite mode
			// only the elite stage is listed.
			Assert.DoesNotContain("STAGE_1\"", game.Screen());
			Assert.True(game.Run(() => game.Has("cMapMainUI"), 1, "tap FAN_HUI"), game.Screen());

			// Back in normal mode, the latest stage (5, chapter 2) is offered.
			ChooseMode(game, 2, "putong");
			Assert.True(game.Run(() => game.Has("ChuangGuan_ToLast"), 1), game.Screen());
			// QUE_DING accepts the offer to go to the latest stage.
			Assert.True(game.Run(() => game.Has("ChuangGuanPage"), 1, "tap " + MLString.QUE_DING), game.Screen());
			game.See("StageListItemBoss", 0);
			// The entered stage is stored per user under the game version; 5 is the stage after
			// the highest cleared normal stage, 4.
			Assert.Equal(5, UserSetting.getCurUserSetting().GetInt("PastStageID", 0, GameDataMng.GameInfo.Version));
			UIScrollList list = GameObject.Find("StageList").GetComponent<UIScrollList>();
			// The stage list is snapped to item index 1, not to the start of the chapter.
			Assert.Equal(1, list.SnappedItem.Index);
		}
	}
	// Opens the map's chapter, then the sweep panel of its first normal stage.
	static void OpenSweep(TestGame game)
	{
		// JIN_RU opens the chapter's stage list with its boss row. ChuangGuan_SaoDang then opens
		// the sweep panel, whose run count first reads 20.
		OpenMap(game);
		Assert.True(game.Run(() => game.Has("StageListItemBoss"), 2, "tap JIN_RU"), game.Screen());
		Assert.True(game.Run(() => game.Has("ChuangGuan_SaoDangNCi 20"), 2, "tap ChuangGuan_SaoDang"), game.Screen());
	}

	[Fact]
	public void ASweepAddsUpEachRunUsesTheStaminaItemAndStopsWithoutStamina()
	{
		using (TestGame game = new TestGame())
		{
			// Stamina 5, one stamina item (ID 4) and stages 1 to 3 cleared.
			SignIn(game, "{\"Level\":1,\"Vip\":4,\"Energy\":5,\"userItem\":{\"4\":1},\"userCrossing\":" + Crossing(1, 2, 3) + "}");
			// Every run's reply sets stamina to 0. Run 1 spends the starting 5. Run 2 first uses
			// the item, whose reply gives 5 stamina and 0 items. Run 3 finds neither stamina nor
			// an item, so the sweep stops after 2 userEnterCrossing calls and 1 useItem, as
			// checked at the end.
			game.Reply("userCrossing.userEnterCrossing", "{\"result\":\"Succeed\",\"Event\":\"EquipEvent\",\"Result\":{\"Exp\":10,\"Gold\":60},\"UserInfo\":{\"Energy\":0}}");
			// With auto-sale ticked, the equipment found (2001) is shown as sold for 40.
			game.Reply("userCrossing.eventProcess", "{\"result\":\"Succeed\",\"data\":{\"TroveID\":\"2001\",\"TroveType\":\"3\",\"goldSell\":\"40\"}}");
			game.Reply("userItem.useItem", "{\"result\":\"Succeed\",\"UserInfo\":{\"Energy\":5,\"userItem\":{\"4\":0}}}");
			OpenSweep(game);
			// Each box is tapped by the label beside it: sell equipment, use the stamina item, five runs.
			game.Run(() => false, 0.2f, "tap ChuangGuan_EquipAutoSale", "tap jiTui_Use", "tap ChuangGuan_SaoDangNCi 5");
			Assert.True(game.Run(() => game.Has("ChuangGuan_SaoDang_ZhuangBei EQUIP_2001ChuangGuan_SaoDang_YiChuShou 40"), 4, "tap ChuangGuan_SaoDang"), game.Screen());
			game.See("Count \"ChuangGuan_SaoDangCount 1\"", 0);
			game.See("Exp&Gold \"JING_YAN:10    YIN_LIANG_N 60\"", 0);
			// The next run meets a stranger: the stamina item is used first.
			game.Reply("userCrossing.userEnterCrossing", "{\"result\":\"Succeed\",\"Event\":\"StrangerEvent\",\"EventResult\":{\"NickName\":\"stranger7\"},\"Result\":{\"Exp\":11,\"Gold\":70},\"UserInfo\":{\"Energy\":0}}");
			game.Reply("userCrossing.eventProcess", "{\"result\":\"Succeed\",\"data\":{\"EnergyAdd\":\"3\"}}");
			Assert.True(game.Run(() => game.Has("ChuangGuan_SaoDang_MoShengRen stranger7 3"), 6), game.Screen());
			game.See("Count \"ChuangGuan_SaoDangCount 2\"", 0);
			// No stamina and no item left: the sweep stops with the game's message.
			Assert.True(game.Run(() => game.Has("State \"jiTui_Num\""), 4), game.Screen());
			game.See("Text \"ChuangGuan_SaoDang\"", 0);
			Assert.Equal(1, game.Count("Method=useItem"));
			Assert.Equal(2, game.Count("Method=userEnterCrossing"));
			game.Logged("Method=eventProcess params=[\"3\",\"EquipEvent\",\"\",\"0\",\"1\"]");
			game.Logged("Method=eventProcess params=[\"3\",\"StrangerEvent\",\"Greeting\"]");
		}
	}

	[Fact]
	public void AStageFightChecksStaminaAndTheBossCountAndPlaysWhenASweepMeetsTheBoss()
	{
		using (TestGame game = new TestGame())
		{
			// Crossing(1, 2) ends with "}}", which Replace turns into "}," so that stage 3 can be
			// added, entered but with its boss not beaten. The three closing braces end stage 3,
			// userCrossing and the user.
			SignIn(game, "{\"Energy\":3,\"userCrossing\":" + Crossing(1, 2).Replace("}}", "},") + "\"3\":{\"MapInfoID\":3,\"Complete\":100,\"BossDefeated\":0}}}");
			OpenMap(game);
			Assert.True(game.Run(() => game.Has("ChuangGuan_ToLast"), 2, "tap JIN_RU"), game.Screen());
			Assert.True(game.Run(() => game.Has("\"Zhan\""), 2, "tap QU_XIAO"), game.Screen());
			// Stamina 3 is too little for the fight, so the tip shows, yet the boss count has
			// already been asked for once.
			Assert.True(game.Run(() => game.Has("EnergyLackTip"), 1, "tap Zhan"), game.Screen());
			Assert.Equal(1, game.Count("Method=getCrossingBossCount"));
			Assert.True(game.Run(() => !game.Has("EnergyLackTip"), 1, "tap " + MLString.QUE_DING), game.Screen());

			// With enough stamina but a boss count of 0, the fight is refused with
			// JinRi_TiaoZhan_Wan and no stage is entered.
			GameDataMng.UserInfo.Energy = 50;
			game.Reply("userCrossing.getCrossingBossCount", "{\"result\":\"Succeed\",\"BossCount\":\"0\"}");
			Assert.True(game.Run(() => game.Has("JinRi_TiaoZhan_Wan"), 2, "tap Zhan"), game.Screen());
			Assert.Equal(0, game.Count("Method=userEnterCrossing"));

			// Stage 3 stands at its boss: its sweep panel offers the fight, which plays and ends on the result.
			game.Reply("userCrossing.userEnterCrossing", "{\"result\":\"Succeed\",\"Fighting\":{\"Win\":1,\"attackCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":1,\"CID\":1001,\"Level\":1,\"Attack\":100,\"Defense\":80,\"HP\":500}},\"defenseCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":11,\"CID\":1002,\"Level\":1,\"Attack\":100,\"Defense\":80,\"HP\":300}},\"round\":{\"0\":{\"RoundNow\":1,\"AID\":1,\"CSID\":0,\"DCards\":{\"1\":{\"DID\":11,\"Harm\":300,\"Hp\":0}}}},\"reward\":{\"Gold\":true,\"AddGold\":80}}}");
			// Because stage 3's boss is not beaten, its sweep panel offers ZHI_XING, which starts
			// that stage's fight.
			Assert.True(game.Run(() => game.Has("\"ZHI_XING\""), 2, "tap ChuangGuan_SaoDang"), game.Screen());
			Assert.True(game.Run(() => game.Has("BattleField"), 3, "tap ZHI_XING"), game.Screen());
			game.Logged("Option=userCrossing Method=userEnterCrossing params=[\"3\"]");
			Assert.True(game.Run(() => game.Has("Title \"Result\""), 10), game.Screen());
			game.See("getV \"FIGHTRESULT_GAINGOLD         80\"", 0);
		}
	}
	[Fact]
	public void TheAdvisorListsWhatCanBeDoneItsTipsAndThePlayersToFight()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, "{\"Level\":15,\"Activity\":{\"Notice\":{},\"Config\":{\"TaskAward\":{\"ID\":0,\"Num\":0}}},\"Union\":{\"ID\":0},\"userEquip\":{},\"buyGiftLess\":{}}");
			// The reply carries nothing but success, and the page of players to fight still opens.
			game.Reply("userFighting.showFightingUser", "{\"result\":\"Succeed\"}");
			Assert.True(game.Run(() => game.Has("JunShiZhuYanPage"), 2, "tap MainPageInfo/ico_junshi"), game.Screen());
			// Stamina 50 of 50 is enough for the campaign: its row carries the count.
			Assert.True(game.Run(() => game.Has("Text \"JUN_SHI_ZHU_YAN_1 50\""), 1), game.Screen());
			// Tapping the first tip opens its list; the fifth entry leads to ZhanLi_TaoFa and from
			// there to the page of players to fight.
			Assert.True(game.Run(() => game.Has("5.ZHU_YAN_ZHAN_LI_4"), 1, "tap JUN_SHI_JIN_NANG_0"), game.Screen());
			Assert.True(game.Run(() => game.Has("ZhanLi_TaoFa"), 1, "tap 5.ZHU_YAN_ZHAN_LI_4"), game.Screen());
			Assert.True(game.Run(() => game.Has("GeRenZhanPage"), 2, "tap ZhanLi_TaoFa"), game.Screen());
			game.Logged("Option=userFighting Method=showFightingUser");
		}
	}

	// Opens the card training from the strengthen screens.
	static void OpenTraining(TestGame game)
	{
		// From the strengthen page, FAN_HUI goes back to the choice of training kinds, and LiLian
		// opens card training.
		Assert.True(game.Run(() => game.Has("XunLianPage"), 3, "tap MainPageInfo/mid_botton_2"), game.Screen());
		Assert.True(game.Run(() => game.Has("XunLianSelect"), 2, "tap FAN_HUI"), game.Screen());
		Assert.True(game.Run(() => game.Has("LiLianPage"), 2, "tap LiLian"), game.Screen());
	}

	[Fact]
	public void TrainingACardPaysTheChosenCostShowsGainsAndCapsAndRunsAutomaticallyUntilUsedUp()
	{
		using (TestGame game = new TestGame())
		{
			// Card 2, trained last time, stands at enemy level 2, which neither the items nor the yuanbao can pay.
			SignIn(game, "{\"Level\":12,\"YuanBao\":25,\"userItem\":{\"49\":8},\"cards\":{\"1\":{\"ID\":1,\"OrgCardID\":1001,\"Exp\":100,\"UseStatus\":1},\"2\":{\"ID\":2,\"OrgCardID\":1002,\"UseStatus\":0,\"LiLianEnemyLevel\":2}}}", () =>
				UserSetting.getCurUserSetting().SetInt(LiLianPage.PRE_LILIAN_CARD_TAG, 2));
			OpenTraining(game);
			// Card 2 needs 10 items against the 8 held, and 25 yuanbao is not enough either, so
			// tapping LiLian only shows the tip and sends no request.
			game.See("ItemCost \"LiLian_ItemCostFormat 10\"", 0);
			game.See("Tip \"LiLian_YuanBaoNotEnough\"", 2, "tap LiLian");
			Assert.Equal(0, game.Count("Method=LiLian"));
			// Card 1 costs 3 items or 20 yuanbao: the item is chosen, and used without asking.
			Assert.True(game.Run(() => game.Has("XUAN_ZE"), 2, "tap Select_WuJiang"), game.Screen());
			Assert.True(game.Run(() => game.Has("EquipName \"CARD_1001(Lv2)\""), 2, "tap XUAN_ZE"), game.Screen());
			game.See("ItemCost \"LiLian_ItemCostFormat 3\"", 0);
			// Taps the first option button directly with a TAP event. The training it pays for
			// logs 1 as its second parameter, while the yuanbao-paid run at the end logs 2.
			POINTER_INFO tap = new POINTER_INFO { evt = POINTER_INFO.INPUT_EVENT.TAP };
			GameObject.Find("SelectBtnObj").GetComponentsInChildren<StateButton>()[0].OnInput(ref tap);
			// Items go from 8 to 5 after paying 3. AddAttrType 2 with LiLianHpAdd 55 shows as +55
			// HP, the cap text repeats 55, and LiLianExp 50 shows as 50%.
			game.Reply("userCard.LiLian", "{\"result\":\"Succeed\",\"AddAttrType\":2,\"UserInfo\":{\"userItem\":{\"49\":5},\"cards\":{\"1\":{\"LiLianExp\":50,\"LiLianHpAdd\":55}}}}");
			Assert.True(game.Run(() => game.Has("AddAttrHp \"+55\""), 3, "tap LiLian"), game.Screen());
			game.Logged("Option=userCard Method=LiLian params=[\"1\",\"1\"]");
			game.See("AddAttrHpMax \"LiLian_AddMax 55\"", 0);
			game.See("XiLianExpValue \"50%\"", 0);
			game.See("CurLiLianShi \"LiLian_CurItemFormat 5\"", 0);

			// Automatic training until the items are used up: 5, then 2 left, too few for one more.
			Assert.True(game.Run(() => game.Has("AutoLiLianSetPanel"), 1, "tap LiLian_AutoSetting"), game.Screen());
			// Ticks the option to stop when the items are used up.
			game.Run(() => false, 0.2f, "tap LiLian_ItemUsedUp");
			// From now on each run leaves 2 items. One run from 5 leaves 2, fewer than the 3 a run
			// costs, so automatic training stops after that run.
			game.Reply("userCard.LiLian", "{\"result\":\"Succeed\",\"AddAttrType\":0,\"UserInfo\":{\"userItem\":{\"49\":2}}}");
			Assert.True(game.Run(() => game.Has("LiLian_AutoCompletedTip"), 6, "tap LiLian_AutoStart"), game.Screen());
			// One manual run and one automatic run, both paid with items.
			Assert.Equal(2, game.Count("params=[\"1\",\"1\"]"));
			game.See("CurLiLianShi \"LiLian_CurItemFormat 2\"", 0);
			// The yuanbao that is left is asked for before it is spent.
			Assert.True(game.Run(() => game.Has("UseYuanbao"), 1, "tap LiLian"), game.Screen());
			Assert.True(game.Run(() => game.Count("params=[\"1\",\"2\"]") == 1, 2, "tap " + MLString.QUE_DING), File.ReadAllText(game.Log));
		}
	}

	[Fact]
	public void EnteringHomeGivesTheDailyBossRankRewardThenTheSeasonDialogAndShowsYesterdaysRank()
	{
		using (TestGame game = new TestGame())
		{
			// These replies are set before sign-in because the rank rewards are asked for on
			// entering home.
			game.Reply("award.getBossDayAward", "{\"result\":\"Succeed\",\"RewardID\":1,\"Rank\":5,\"Type\":0,\"UserInfo\":{\"BossDayAward\":1}}");
			game.Reply("award.getBossSeasonAward", "{\"result\":\"Succeed\",\"Show\":\"1\",\"UserInfo\":{\"BossSeasonAward\":1}}");
			game.Reply("BossSeasonRank.BossYesterdayRank", "{\"result\":\"Succeed\"}");
			// The reward reply's rank 5 is what the yesterday dialog shows; DailyRank 7 from
			// sign-in is what the season dialog shows later.
			SignIn(game, "{\"BossDayAward\":0,\"BossSeasonAward\":0,\"DailyRank\":7}");
			Assert.True(game.Run(() => game.Has("contentText \"ZUO_RI_PAI_MING_CHA_KAN 5\""), 2), game.Screen());
			// CHA_KAN_PAI_MING opens the daily rank panel, which asks for yesterday's ranking.
			Assert.True(game.Run(() => game.Has("DailyRankPanel"), 2, "tap CHA_KAN_PAI_MING"), game.Screen());
			game.Logged("Option=BossSeasonRank Method=BossYesterdayRank");
			game.Host.Wait(1);
			// Back home, the daily reward is taken: the season dialog follows.
			Assert.True(game.Run(() => game.Has("contentText \"SAI_JI_PAI_MING_CHA_KAN 7\""), 3, "tap FAN_HUI"), game.Screen());
			// Each award is asked for only once in the whole visit.
			Assert.Equal(1, game.Count("Method=getBossDayAward"));
			Assert.Equal(1, game.Count("Method=getBossSeasonAward"));
		}
	}
}
