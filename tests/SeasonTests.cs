/*
 * Covers the boss season screens: the challenge page with its attacks, summons, withdrawal and
 * rewards, a PVP season, yesterday's rank and the conquest list. SignIn lays each test's JSON over
 * the shared level-20 login, registers the action-count reply and waits a second after the main
 * page shows. Each test registers a reply before the tap that sends its request. It then uses See
 * to wait for a text, with optional taps; Logged and Count to read the request log; and Has to
 * test the screen. Fight is a reply body that is left open at the end, so each use appends its own
 * members and closes the brace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

// The boss season: the challenge page, yesterday's rank and the conquest list.
public class SeasonTests
{
	// One round in which card 1 beats the boss; the fight brings 100 score.
	const string Fight = "{\"result\":\"Succeed\",\"Win\":1,\"attackCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":1,\"CID\":1001,\"Level\":1,\"Attack\":100,\"Defense\":80,\"HP\":500}},"
		+ "\"defenseCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":11,\"CID\":1002,\"Level\":3,\"Attack\":100,\"Defense\":80,\"HP\":300}},"
		+ "\"round\":{\"0\":{\"RoundNow\":1,\"AID\":1,\"CSID\":0,\"DCards\":{\"1\":{\"DID\":11,\"Harm\":300,\"Hp\":0}}}},\"intergral\":100";

	// Signs in at level 20 in an open boss season, with the given members laid over the shared signed-in user.
	static void SignIn(TestGame game, string user = "{}")
	{
		JsonObject login = game.Player();
		login["Level"] = 20;
		login["BossGroup"] = 1;
		// Lay merges the test's members into the login record, so a test sets only what differs
		// from the shared user.
		TestGame.Lay(login, user);
		game.Reply("ActionWorldBoss.getActionNum", "{\"BossAction\":0,\"PlayerAction\":0,\"HaveBoss\":0}");
		game.SignIn(login, "MiddleBtnList");
		// The wait lets the main page finish loading before the first tap.
		game.Host.Wait(1);
	}

	[Fact]
	public void TheSeasonPageAttacksSummonsWithdrawsAndShowsTheRewards()
	{
		using (TestGame game = new TestGame())
		{
			// Three attacks are left, and friend 20002 can help; ContinueTime sets up the elite
			// boss notice checked below.
			SignIn(game, "{\"BossIntergral\":50,\"BossRank\":4,\"AttackNum\":3,\"bossData\":{\"treasureId\":7,\"name\":\"BOSS_1\",\"level\":5,\"hpFull\":5000,\"hpLeft\":5000,\"friendHelp\":{\"20002\":1}},"
				+ "\"Activity\":{\"Notice\":{},\"Config\":{\"TaskAward\":{\"ID\":0,\"Num\":0},\"ZhanyiBossTime\":{\"ContinueTime\":60}}}}");
			game.See("TiaoZhanPage", 3, "tap MainPageInfo/tianti_bg");
			game.See("SeasonName \"BOSSSEASON_1\"");
			game.See("Intergral \"JI_FEN 50\"");
			game.See("Rank \"RankFormat 4\"");
			game.See("JingYingBoss \"JingYingBoss_Come ");
			game.See("BossHp \"DENG_JI5 BOSS_1 5000/5000\"");
			// One attack: the fight plays, its result shows, then the score rewards it reached; one is claimed.
			game.Reply("BossAttack.bossKill", Fight + ",\"IntergralReward\":100,\"UserInfo\":{\"BossIntergral\":150,\"AttackNum\":2}}");
			game.See("BattlePage", 3, "tap " + MLString.GONG_JI);
			game.Logged("Option=BossAttack Method=bossKill params=[]");
			// The fight plays out in full here, so the wait is longer than for a plain tap.
			game.See("FightResultMeths", 8);
			game.See("HUO_DE_JI_FEN         100");
			game.See("Award_1 \"100JI_FEN\"", 3, "tap " + MLString.QUE_DING);
			game.See("Intergral \"JI_FEN 150\"");
			game.See("TONG_QIAN  10", 3, "tap BlinkText");
			// This result is not asserted; the next line checks directly that the panel closed.
			game.Run(() => !game.Has("JiFenAwardPanel"), 2, "tap DIAN_JI_LING_QU");
			Assert.DoesNotContain("JiFenAwardPanel", game.Screen());
			// Several attacks, then one with a friend's help.
			game.Reply("BossAttack.myAttack", Fight + ",\"UserInfo\":{\"AttackNum\":1}}");
			game.See("BattlePage", 3, "tap " + MLString.PVP_LianJi);
			// The several-attacks request carries "2" as its only parameter.
			game.Logged("Option=BossAttack Method=myAttack params=[\"2\"]");
			// Skipping the fight, waiting, then confirming the result returns to the challenge
			// page within one Run.
			game.See("TiaoZhanPage", 10, "tap " + MLString.TIAO_GUO, "wait 0.5", "tap " + MLString.QUE_DING);
			game.Reply("BossAttack.friendAttack", Fight + ",\"UserInfo\":{\"AttackNum\":0}}");
			// The friend's button is found by its label followed by the id from friendHelp.
			game.See("BattlePage", 3, "tap " + MLString.HAO_YOU + " 20002");
			game.Logged("Option=BossAttack Method=friendAttack params=[\"20002\"]");
			game.See("TiaoZhanPage", 10, "tap " + MLString.TIAO_GUO, "wait 0.5", "tap " + MLString.QUE_DING);
			// With no attacks left the game says so and sends nothing.
			game.See("Tip \"BossChallengeTimesOver\"", 2, "tap " + MLString.GONG_JI);
			// bossKill was logged only once in this test, so the tap with no attacks left sent
			// nothing.
			Assert.Equal(1, game.Count("Method=bossKill"));
			// Withdrawing, and summoning the boss, which is announced first.
			game.Reply("BossAttack.abandonChallenge", "{\"result\":\"Succeed\",\"UserInfo\":{\"bossData\":{\"hpLeft\":4000}}}");
			// The reply carries only hpLeft, yet the full hp of 5000 from sign-in still shows, so
			// the update keeps the members the reply leaves out.
			game.See("BossHp \"DENG_JI5 BOSS_1 4000/5000\"", 3, "tap " + MLString.CHE);
			game.Logged("Option=BossAttack Method=abandonChallenge");
			game.Reply("userTreasure._userTreasure", "{\"result\":\"Succeed\",\"UserInfo\":{\"bossData\":{\"hpLeft\":5000}}}");
			game.See("TiaoZhanTishiPage", 3, "tap " + MLString.BossChallenge);
			// The summon names the boss's treasureId, 7, given at sign-in.
			game.Logged("Option=userTreasure Method=_userTreasure params=[\"SynTreasure\",\"7\"]");
			game.See("hp \"TIAOZHAN_ZONGXUELIANG5000\"");
			// No taps are made here: the announcement closes by itself within the limit.
			game.Run(() => !game.Has("TiaoZhanTishiPage"), 3);
			// The score rewards and the merit rewards, whose back returns home.
			game.See("JiFenAwardPanel", 2, "tap TiaoZhan/libao");
			game.Run(() => !game.Has("JiFenAwardPanel"), 2, "tap BlinkText", "wait 0.3", "tap DIAN_JI_LING_QU");
			game.See("text \"TONG_QIAN X 20\"", 2, "tap TiaoZhan/zi_zhangongjiangli");
			game.See("SeasonName", 2, "tap " + MLString.FAN_HUI);
			Assert.DoesNotContain("ZhanGongAwardPanel", game.Screen());
		}
	}

	[Fact]
	public void APvpSeasonAttacksWithPvpKill()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("BossAttack.PVPKill", Fight + "}");
			SignIn(game, "{\"AttackNum\":1,\"Activity\":{\"Notice\":{},\"Config\":{\"TaskAward\":{\"ID\":0,\"Num\":0},\"ZhanyiPVPTime\":{\"1\":{\"MaxShowTime\":2}}}}}");
			// The season type is changed in game data after sign-in and before the challenge page
			// opens, so the page is built as a PVP season.
			GameDataMng.GameInfo.BossSeasonData.BossSeasonType = (int)SeasonType.Pvp;
			game.See("ZhanyiPVP \"PVP_ActivityComing\"", 3, "tap MainPageInfo/tianti_bg");
			game.See("BattlePage", 3, "tap " + MLString.PVP_GongJi);
			game.Logged("Option=BossAttack Method=PVPKill params=[]");
			// The PVP attack never uses the boss attack method.
			Assert.Equal(0, game.Count("Method=bossKill"));
		}
	}

	[Fact]
	public void AScoreBelowTheFirstTierShowsTheNextChestLockedAndTheRewardsClose()
	{
		using (TestGame game = new TestGame())
		{
			// A score of 50 is below the first tier of 100, which the next check shows as not yet
			// reached.
			SignIn(game, "{\"BossIntergral\":50}");
			game.See("TiaoZhanPage", 3, "tap MainPageInfo/tianti_bg");
			game.See("NotGet \"100JI_FEN\"", 2, "tap TiaoZhan/libao");
			game.Run(() => !game.Has("JiFenAwardPanel"), 2, "tap BlinkText");
			Assert.DoesNotContain("JiFenAwardPanel", game.Screen());
			game.See("Intergral \"JI_FEN 50\"");
		}
	}

	[Fact]
	public void YesterdaysRankShowsTheRowsOfTheReplyWithTheOwnPlace()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("award.getBossDayAward", "{\"result\":\"Succeed\",\"RewardID\":1,\"Rank\":2,\"UserInfo\":{\"BossDayAward\":1}}");
			game.Reply("BossSeasonRank.BossYesterdayRank", "{\"result\":\"Succeed\",\"RankList\":{\"1\":{\"ID\":20001,\"NickName\":\"player20001\",\"Level\":30,\"Rank\":1,\"Intergral\":900,\"MainCardID\":1002},"
				+ "\"2\":{\"ID\":10001,\"NickName\":\"player10001\",\"Level\":20,\"Rank\":2,\"Intergral\":400,\"MainCardID\":1001}}}");
			// BossDayAward 0 at sign-in is what leads to the day-award request whose reply is
			// registered above.
			SignIn(game, "{\"BossDayAward\":0}");
			game.See("DailyRankPanel", 3, "tap CHA_KAN_PAI_MING");
			game.Logged("Option=BossSeasonRank Method=BossYesterdayRank");
			// The own place, 2, is the Rank from the day-award reply and also the second row of
			// the rank list.
			game.See("MyRank \"WODE_PAIMING 2\"");
			game.See("NickName \"player20001\"");
			game.See("Intergral \"JI_FEN 900\"");
			game.See("Rank \"RANK2 2\"");
			Assert.Contains("comm/1", game.Screen());
		}
	}

	[Fact]
	public void TheConquestListsTheRivalsAndAttacksOne()
	{
		using (TestGame game = new TestGame())
		{
			JsonObject rivals = new JsonObject();
			for (int i = 1; i <= 3; i++)
			{
				// The rivals get ids 20001 to 20003 and levels 21 to 23, so level 22 below belongs
				// to the second rival.
				rivals[i.ToString()] = JsonNode.Parse("{\"ID\":2000" + i + ",\"NickName\":\"player2000" + i + "\",\"Level\":" + (20 + i) + ",\"MainCardID\":1002}");
			}
			game.Reply("userFighting.showFightingUser", "{\"result\":\"Succeed\",\"UserList\":" + rivals.ToJsonString() + "}");
			// The attack reply adds a gold reward of 80, which the result screen shows.
			game.Reply("userFighting", Fight + ",\"reward\":{\"Gold\":true,\"AddGold\":80}}");
			SignIn(game);
			game.See("GeRenZhanPage", 3, "tap MainPageInfo/menu_gongcheng");
			game.Logged("Option=userFighting Method=showFightingUser params=[\"pingLuan\"]");
			game.See("TaoFa/map_kuang");
			game.See("NickName \"player20001\"");
			game.See("Level \"DENG_JI3 22\"");
			game.See("NickName \"player20003\"");
			// The last one made is the third rival's.
			game.See("FightResultMeths", 10, "tap " + MLString.GONG_JI);
			// The attack names the rival's id, the same list key as the list request, and a third
			// value.
			game.Logged("Option=userFighting Method= params=[\"20003\",\"pingLuan\",\"3\"]");
			game.See("FIGHTRESULT_GAINGOLD         80");
			game.See("GeRenZhanPage", 3, "tap " + MLString.QUE_DING);
			Assert.DoesNotContain("FightResultMeths", game.Screen());
		}
	}
}
