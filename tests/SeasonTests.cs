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
		JsonObject login = JsonNode.Parse(File.ReadAllText(Path.Combine(game.Replies, "logIn.json"))).AsObject();
		login["Level"] = 20;
		login["BossGroup"] = 1;
		foreach (var member in JsonNode.Parse(user).AsObject().ToList())
		{
			login[member.Key] = member.Value?.DeepClone();
		}
		game.Reply("logIn", login.ToJsonString());
		game.Reply("ActionWorldBoss.getActionNum", "{\"BossAction\":0,\"PlayerAction\":0,\"HaveBoss\":0}");
		Assert.True(game.Run(() => Has(game, "Deng_Lu")), game.Screen());
		Assert.True(game.Run(() => Has(game, "MiddleBtnList"), 5, "type account tester01", "type password secret01", "tap login"), game.Screen());
		game.Host.Wait(1);
	}

	static bool Has(TestGame game, string text)
	{
		return game.Screen().Contains(text);
	}

	static void See(TestGame game, string text, float seconds = 3, params string[] commands)
	{
		if (commands.Length > 0)
		{
			game.Host.Wait(0.1f);
		}
		Assert.True(game.Run(() => Has(game, text), seconds, commands), game.Screen());
	}

	static void Logged(TestGame game, string line)
	{
		Assert.True(File.ReadAllText(game.Log).Contains(line), File.ReadAllText(game.Log));
	}

	static int Count(TestGame game, string request)
	{
		return File.ReadAllLines(game.Log).Count(l => l.Contains(request));
	}

	[Fact]
	public void TheSeasonPageAttacksSummonsWithdrawsAndShowsTheRewards()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, "{\"BossIntergral\":50,\"BossRank\":4,\"AttackNum\":3,\"bossData\":{\"treasureId\":7,\"name\":\"BOSS_1\",\"level\":5,\"hpFull\":5000,\"hpLeft\":5000,\"friendHelp\":{\"20002\":1}},"
				+ "\"Activity\":{\"Notice\":{},\"Config\":{\"TaskAward\":{\"ID\":0,\"Num\":0},\"ZhanyiBossTime\":{\"ContinueTime\":60}}}}");
			See(game, "TiaoZhanPage", 3, "tap MainPageInfo/tianti_bg");
			See(game, "SeasonName \"BOSSSEASON_1\"");
			See(game, "Intergral \"JI_FEN 50\"");
			See(game, "Rank \"RankFormat 4\"");
			See(game, "JingYingBoss \"JingYingBoss_Come ");
			See(game, "BossHp \"DENG_JI5 BOSS_1 5000/5000\"");
			// One attack: the fight plays, its result shows, then the score rewards it reached; one is claimed.
			game.Reply("BossAttack.bossKill", Fight + ",\"IntergralReward\":100,\"UserInfo\":{\"BossIntergral\":150,\"AttackNum\":2}}");
			See(game, "BattlePage", 3, "tap " + MLString.GONG_JI);
			Logged(game, "Option=BossAttack Method=bossKill params=[]");
			See(game, "FightResultMeths", 8);
			See(game, "HUO_DE_JI_FEN         100");
			See(game, "Award_1 \"100JI_FEN\"", 3, "tap " + MLString.QUE_DING);
			See(game, "Intergral \"JI_FEN 150\"");
			See(game, "TONG_QIAN  10", 3, "tap BlinkText");
			game.Run(() => !Has(game, "JiFenAwardPanel"), 2, "tap DIAN_JI_LING_QU");
			Assert.DoesNotContain("JiFenAwardPanel", game.Screen());
			// Several attacks, then one with a friend's help.
			game.Reply("BossAttack.myAttack", Fight + ",\"UserInfo\":{\"AttackNum\":1}}");
			See(game, "BattlePage", 3, "tap " + MLString.PVP_LianJi);
			Logged(game, "Option=BossAttack Method=myAttack params=[\"2\"]");
			See(game, "TiaoZhanPage", 10, "tap " + MLString.TIAO_GUO, "wait 0.5", "tap " + MLString.QUE_DING);
			game.Reply("BossAttack.friendAttack", Fight + ",\"UserInfo\":{\"AttackNum\":0}}");
			See(game, "BattlePage", 3, "tap " + MLString.HAO_YOU + " 20002");
			Logged(game, "Option=BossAttack Method=friendAttack params=[\"20002\"]");
			See(game, "TiaoZhanPage", 10, "tap " + MLString.TIAO_GUO, "wait 0.5", "tap " + MLString.QUE_DING);
			// With no attacks left the game says so and sends nothing.
			See(game, "Tip \"BossChallengeTimesOver\"", 2, "tap " + MLString.GONG_JI);
			Assert.Equal(1, Count(game, "Method=bossKill"));
			// Withdrawing, and summoning the boss, which is announced first.
			game.Reply("BossAttack.abandonChallenge", "{\"result\":\"Succeed\",\"UserInfo\":{\"bossData\":{\"hpLeft\":4000}}}");
			See(game, "BossHp \"DENG_JI5 BOSS_1 4000/5000\"", 3, "tap " + MLString.CHE);
			Logged(game, "Option=BossAttack Method=abandonChallenge");
			game.Reply("userTreasure._userTreasure", "{\"result\":\"Succeed\",\"UserInfo\":{\"bossData\":{\"hpLeft\":5000}}}");
			See(game, "TiaoZhanTishiPage", 3, "tap " + MLString.BossChallenge);
			Logged(game, "Option=userTreasure Method=_userTreasure params=[\"SynTreasure\",\"7\"]");
			See(game, "hp \"TIAOZHAN_ZONGXUELIANG5000\"");
			game.Run(() => !Has(game, "TiaoZhanTishiPage"), 3);
			// The score rewards and the merit rewards, whose back returns home.
			See(game, "JiFenAwardPanel", 2, "tap TiaoZhan/libao");
			game.Run(() => !Has(game, "JiFenAwardPanel"), 2, "tap BlinkText", "wait 0.3", "tap DIAN_JI_LING_QU");
			See(game, "text \"TONG_QIAN X 20\"", 2, "tap TiaoZhan/zi_zhangongjiangli");
			See(game, "SeasonName", 2, "tap " + MLString.FAN_HUI);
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
			GameDataMng.GameInfo.BossSeasonData.BossSeasonType = (int)SeasonType.Pvp;
			See(game, "ZhanyiPVP \"PVP_ActivityComing\"", 3, "tap MainPageInfo/tianti_bg");
			See(game, "BattlePage", 3, "tap " + MLString.PVP_GongJi);
			Logged(game, "Option=BossAttack Method=PVPKill params=[]");
			Assert.Equal(0, Count(game, "Method=bossKill"));
		}
	}

	[Fact]
	public void AScoreBelowTheFirstTierShowsTheNextChestLockedAndTheRewardsClose()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, "{\"BossIntergral\":50}");
			See(game, "TiaoZhanPage", 3, "tap MainPageInfo/tianti_bg");
			See(game, "NotGet \"100JI_FEN\"", 2, "tap TiaoZhan/libao");
			game.Run(() => !Has(game, "JiFenAwardPanel"), 2, "tap BlinkText");
			Assert.DoesNotContain("JiFenAwardPanel", game.Screen());
			See(game, "Intergral \"JI_FEN 50\"");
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
			SignIn(game, "{\"BossDayAward\":0}");
			See(game, "DailyRankPanel", 3, "tap CHA_KAN_PAI_MING");
			Logged(game, "Option=BossSeasonRank Method=BossYesterdayRank");
			See(game, "MyRank \"WODE_PAIMING 2\"");
			See(game, "NickName \"player20001\"");
			See(game, "Intergral \"JI_FEN 900\"");
			See(game, "Rank \"RANK2 2\"");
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
				rivals[i.ToString()] = JsonNode.Parse("{\"ID\":2000" + i + ",\"NickName\":\"player2000" + i + "\",\"Level\":" + (20 + i) + ",\"MainCardID\":1002}");
			}
			game.Reply("userFighting.showFightingUser", "{\"result\":\"Succeed\",\"UserList\":" + rivals.ToJsonString() + "}");
			game.Reply("userFighting", Fight + ",\"reward\":{\"Gold\":true,\"AddGold\":80}}");
			SignIn(game);
			See(game, "GeRenZhanPage", 3, "tap MainPageInfo/menu_gongcheng");
			Logged(game, "Option=userFighting Method=showFightingUser params=[\"pingLuan\"]");
			See(game, "TaoFa/map_kuang");
			See(game, "NickName \"player20001\"");
			See(game, "Level \"DENG_JI3 22\"");
			See(game, "NickName \"player20003\"");
			// The last one made is the third rival's.
			See(game, "FightResultMeths", 10, "tap " + MLString.GONG_JI);
			Logged(game, "Option=userFighting Method= params=[\"20003\",\"pingLuan\",\"3\"]");
			See(game, "FIGHTRESULT_GAINGOLD         80");
			See(game, "GeRenZhanPage", 3, "tap " + MLString.QUE_DING);
			Assert.DoesNotContain("FightResultMeths", game.Screen());
		}
	}
}
