/*
 * Drives the guild war screens end to end through a TestGame: each test queues JSON replies with
 * game.Reply, signs into a guild with SignInToGuild, taps through screens with Until, and checks
 * the text from game.Screen() and the requests written to the game's log file. The WarStage reply
 * given to SignInToGuild decides what the war button opens: the Apply constant gives the
 * application stage, and a "warin" body gives the running war. Each reply is set before the tap
 * that sends its request. Setting a new reply for the same key changes what the same tap does, as
 * the refused-then-accepted reward and attack tests show.
 */
using System.IO;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class GuildWarTests
{
	// Signs in as a level-15 member of a level-3 guild with two war cities, the second applied for
	// and held by another guild, and opens the guild home.
	static void SignInToGuild(TestGame game, string warStage, string firstCity = "{\"ID\":1,\"ApplyNum\":2}")
	{
		// The default player from game.Player() is edited and sent back as the logIn reply, so
		// sign-in loads a level 15 player in union 501 with Bomb 2, TransStage 1 and UnionZiZhong
		// 150, values later checks depend on.
		JsonObject user = game.Player();
		user["Level"] = 15;
		// City 1 comes from firstCity, so a test can swap in a city held by its own guild 501;
		// city 2 is fixed here as held by union 777, with MyUnionRank 1 and ApplyNum 3.
		user["Union"] = JsonNode.Parse("{\"ID\":501,\"Name\":\"GuildA\",\"Level\":3,\"Group\":1,\"Bomb\":2,\"TransStage\":1,\"UnionZiZhong\":150,"
			+ "\"Citys\":{\"1\":" + firstCity + ",\"2\":{\"ID\":2,\"UnionID\":777,\"UnionName\":\"Enemy\",\"MyUnionRank\":1,\"ApplyNum\":3}}}");
		game.Reply("logIn", user.ToJsonString());
		// This reply sets what the war button shows: tests pass Apply, or a "warin" body carrying
		// the running war's data.
		game.Reply("UnionWar.WarStage", warStage);
		game.SignIn("MainPageInfo/mid_botton_7");
		// The tap runs for up to 3 seconds, and the test stops here unless the guild home's war
		// button shows; the screen text becomes the failure message.
		Assert.True(game.Run(() => game.Screen().Contains("Union/Home/btn_zhanzheng"), 3, "tap MainPageInfo/mid_botton_7"), game.Screen());
	}

	/// <summary>
	/// WarStage reply for the application stage, where most tests start.
	/// </summary>
	const string Apply = "{\"result\":\"Succeed\",\"stage\":\"apply\",\"isApply\":\"1\",\"lastResult\":\"win\"}";

	/// <summary>
	/// HoldWarList reply for the review; the enemy's shown figure matches EnemyVictoryPoint minus
	/// EnemyMinusPoint, 200 - 20 = 180, the EnemyPercent the tests wait for.
	/// </summary>
	const string Review = "{\"UnionBattleInfo\":{\"1\":{\"EnemyID\":601,\"MyUnionName\":\"GuildA\",\"EnemyUnionName\":\"RivalOne\","
		+ "\"MyVictoryPoint\":300,\"EnemyVictoryPoint\":200,\"MyMinusPoint\":50,\"EnemyMinusPoint\":20}}}";

	/// <summary>
	/// Runs the commands and waits up to the given seconds for text in the screen dump; false means
	/// it never appeared in time.
	/// </summary>
	static bool Until(TestGame game, string text, float seconds, params string[] commands)
	{
		return game.Run(() => game.Screen().Contains(text), seconds, commands);
	}

	/// <summary>
	/// Reads the whole request log again on each call, so every check sees all requests sent so
	/// far.
	/// </summary>
	static string Log(TestGame game)
	{
		return File.ReadAllText(game.Log);
	}

	[Fact]
	public void WarPreparationAppliesCancelsAndShowsApplicantsAnalysisAndReview()
	{
		using (TestGame game = new TestGame())
		{
			SignInToGuild(game, Apply);
			// The review button's label marks the application-stage war map as loaded.
			Assert.True(Until(game, "rightText \"UnionBattle_Review\"", 3, "tap Union/Home/btn_zhanzheng"), game.Screen());
			string map = game.Screen();
			Assert.Contains("ConquerName \"E\"", map);
			Assert.Contains("Target \"WAR_CITY_2\"", map);
			// Rank 1 matches city 2's MyUnionRank from the sign-in union.
			Assert.Contains("Status \"UnionBattle_MyApplyRank 1\"", map);

			// City 1 starts at ApplyNum 2; this reply raises it to 3 and sets MyUnionRank 3, the
			// values the next two waits look for.
			game.Reply("UnionWar.ApplyUnionWar", "{\"result\":\"Succeed\",\"UserInfo\":{\"Union\":{\"Citys\":{\"1\":{\"MyUnionRank\":3,\"ApplyNum\":3}}}}}");
			Assert.True(Until(game, "Apply_1 \"3\"", 3, "tap UnionBattle_ApplyAttack"), game.Screen());
			Assert.True(Until(game, "Apply_0 \"3\"", 3, "tap UnionBattle_BaoMing"), game.Screen());
			// The apply request carries city 1's ID as its only parameter.
			Assert.Contains("Option=UnionWar Method=ApplyUnionWar params=[\"1\"]", Log(game));
			game.Reply("UnionWar.CancelUnionWar", "{\"result\":\"Succeed\",\"Error\":\"1\"}");
			Assert.True(Until(game, "UnionBattle_Apply_HasCanceledError", 3, "tap QU_XIAO"), game.Screen());
			Assert.Contains("Method=CancelUnionWar", Log(game));

			game.Reply("UnionWar.getCityApplyList", "{\"unionList\":{\"1\":{\"ID\":601,\"Name\":\"RivalOne\",\"MainCard\":1001,\"Level\":4,\"DailyRank\":2,\"MarshalName\":\"boss601\"},"
				+ "\"2\":{\"ID\":501,\"Name\":\"GuildA\",\"MainCard\":1001,\"Level\":3,\"DailyRank\":1,\"MarshalName\":\"player10001\"}}}");
			Assert.True(Until(game, "UnionRank_NameRivalOne", 3, "tap CHA_KAN"), game.Screen());
			string applicants = game.Screen();
			Assert.Contains("Method=getCityApplyList", Log(game));
			// The reply lists RivalOne under key 1, yet GuildA, with DailyRank 1, must come first,
			// so the list follows DailyRank rather than reply key order.
			Assert.True(applicants.IndexOf("UnionRank_NameGuildA") < applicants.IndexOf("UnionRank_NameRivalOne"), applicants);
			// RivalOne's DailyRank 2 shows as its today rank.
			Assert.Contains("AllPoint \"UnionBattle_Rank_TodayRank 2\"", applicants);

			// The first back tap returns to the apply view, the second to the war map.
			Assert.True(Until(game, "Apply_1 \"3\"", 3, "tap FAN_HUI"), game.Screen());
			Assert.True(Until(game, "rightText \"UnionBattle_Review\"", 3, "tap FAN_HUI"), game.Screen());
			// Key 0 of the analysis reply becomes the Total line, and the later keys become Msg
			// lines.
			game.Reply("UnionWar.ShowAnalysis", "{\"0\":\"Summary\",\"1\":\"Line one\",\"2\":\"Line two\"}");
			Assert.True(Until(game, "Msg \"Line two\"", 3, "tap UnionBattle_ShowAnalysis"), game.Screen());
			Assert.Contains("Total \"Summary\"", game.Screen());
			Assert.Contains("Msg \"Line two\"", game.Screen());

			// The review is opened from the war map, so one more back tap comes first.
			game.Reply("UnionWar.HoldWarList", Review);
			Assert.True(Until(game, "rightText \"UnionBattle_Review\"", 3, "tap FAN_HUI"), game.Screen());
			Assert.True(Until(game, "EnemyPercent \"180\"", 3, "tap UnionBattle_Review"), game.Screen());
			Assert.Contains("EnemyPercent \"180\"", game.Screen());
		}
	}

	[Fact]
	public void TheWarShowsTheVsBarAndAttacksBombsShieldsBuffsRanksAndRewards()
	{
		using (TestGame game = new TestGame())
		{
			// Shared war fields used both in the WarStage body and in the later MainUnionWar
			// refresh, so only the appended fields differ.
			const string war = "\"Round\":1,\"MaxRound\":3,\"EnemyID\":601,\"MyUnionName\":\"GuildA\",\"EnemyUnionName\":\"RivalOne\",\"MyVictoryPoint\":300,\"EnemyVictoryPoint\":200,";
			SignInToGuild(game, "{\"stage\":\"warin\",\"countdown\":600," + war + "\"Messages\":{\"0\":\"First blood\",\"1\":\"Second wave\"},\"TopOne\":{\"Name\":\"ace\",\"Win\":7,\"Lose\":1,\"VictoryPoint\":70}}");
			Assert.True(Until(game, "MyPercent \"300\"", 3, "tap Union/Home/btn_zhanzheng"), game.Screen());
			// The later message is waited for with no tap, and then the screen is read once for
			// all the checks below.
			Assert.True(Until(game, "mt \"Second wave", 1), game.Screen());
			string screen = game.Screen();
			Assert.Contains("MyPercent \"300\"", screen);
			Assert.Contains("EnemyPercent \"200\"", screen);
			Assert.Contains("mt \"First blood\"", screen);
			// countdown 600 is 00:10:00; some seconds have passed by now, so only the prefix
			// 00:09:5 is matched, covering 9:50 to 9:59.
			Assert.Contains("tip \"UnionBattle_Countdown2 1 00:09:5", screen);
			// Rest 2 is the union's Bomb 2 from sign-in.
			Assert.Contains("UnionBattle_Debuff_Rest 2", screen);

			game.Reply("UnionWar.EnemyMember", "{\"1\":{\"Name\":\"foe1\",\"VictoryPoint\":15},\"2\":{\"Name\":\"foe2\",\"VictoryPoint\":60}}");
			// Name and points are joined by two spaces; foe2 with 60 points is the row waited for.
			Assert.True(Until(game, "Opponent \"foe2  60\"", 3, "tap UnionBattle_Fight"), game.Screen());
			// The enemy member list is requested with EnemyID 601.
			Assert.Contains("Option=UnionWar Method=EnemyMember params=[\"601\"]", Log(game));
			Assert.True(Until(game, "MyPercent \"300\"", 3, "tap FAN_HUI"), game.Screen());

			// A bomb is thrown; the refreshed war shows the enemy's lost points, the bomb count and its cooldown.
			game.Reply("UnionWar.UseBomb", "{\"result\":\"Succeed\",\"UserInfo\":{\"Union\":{\"Bomb\":1}}}");
			// The refresh adds EnemyMinusPoint 30, so the enemy shows 200 - 30 = 170, with
			// HudunNum 2 shields and a BombCd of 60 seconds.
			game.Reply("UnionWar.MainUnionWar", "{" + war + "\"EnemyMinusPoint\":30,\"HudunNum\":2,\"BombCd\":60,\"SingleBuff\":{\"buffEffect\":10}}");
			Assert.True(Until(game, "EnemyPercent \"170\"", 8, "tap UnionBattle_Debuff_Use"), game.Screen());
			Assert.Contains("Option=UnionWar Method=UseBomb params=[\"601\"]", Log(game));
			// The UseBomb reply's UserInfo lowers Bomb from 2 to 1.
			Assert.Contains("UnionBattle_Debuff_Rest 1", game.Screen());
			Assert.Contains("DunText \"UnionBattle_ShieldLeft 2\"", game.Screen());
			// The 60 second cooldown has already ticked under a minute, hence the 00:00:5 prefix.
			Assert.Contains("timer \"00:00:5", game.Screen());

			game.Reply("UnionWar.openHundun", "{\"result\":\"Succeed\"}");
			Assert.True(Until(game, "UnionBattle_ShieldOpenTip 10", 2, "tap KAI_QI"), game.Screen());
			// A predicate that is always false makes Run spend the full second on the confirm tap;
			// its result is ignored.
			game.Run(() => false, 1, "tap " + MLString.QUE_DING);
			Assert.Contains("Option=UnionWar Method=openHundun params=[\"601\"]", Log(game));

			// The single buff is sent as buff 1, the group buff as buff 2.
			game.Reply("UnionWar.AddBuff", "{\"result\":\"Succeed\",\"SingleBuff\":{\"buffEffect\":10}}");
			Assert.True(Until(game, "UnionBattle_BuffTip UnionBattle_Buff_Single_Name 5", 2, "tap UnionBattle_Buff_Use"), game.Screen());
			Assert.True(Until(game, "UnionBattle_Use_SingleBuff", 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("Option=UnionWar Method=AddBuff params=[\"1\",\"601\"]", Log(game));
			// Split gives one more piece than matches, so 4 means three MainUnionWar requests are
			// in the log, and 5 at the group buff means four.
			Assert.True(game.Run(() => Log(game).Split("MainUnionWar").Length == 4, 3), Log(game));
			// Half a second passes on the refreshed war screen before the list is scrolled.
			game.Host.Wait(0.5f);
			// The war list is scrolled to its end, so the rank and buff buttons further down can
			// be found and tapped.
			GameObject.Find("biglist").GetComponent<UIScrollList>().ScrollListTo(1f);
			Assert.True(Until(game, "UnionBattle_AllRank", 2), game.Screen());
			game.Reply("UnionWar.AddBuff", "{\"result\":\"Succeed\",\"GroupBuff\":{\"buffEffect\":5}}");
			Assert.True(Until(game, "UnionBattle_BuffTip UnionBattle_Buff_Group_Name 20", 2, "tap UnionBattle_Buff_Use"), game.Screen());
			Assert.True(Until(game, "UnionBattle_Use_GroupBuff", 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("Option=UnionWar Method=AddBuff params=[\"2\",\"601\"]", Log(game));
			Assert.True(game.Run(() => Log(game).Split("MainUnionWar").Length == 5, 3), Log(game));
			game.Host.Wait(0.5f);

			GameObject.Find("biglist").GetComponent<UIScrollList>().ScrollListTo(1f);
			game.Reply("UnionWar.PointRank", "{\"1\":{\"Name\":\"ace\",\"VictoryPoint\":70},\"2\":{\"Name\":\"player10001\",\"VictoryPoint\":20}}");
			// Rows read rank, name and points; the signed-in player10001 is second with 20.
			Assert.True(Until(game, "Rank \"2  player10001  20\"", 3, "tap UnionBattle_AllRank"), game.Screen());
			Assert.Contains("Option=UnionWar Method=PointRank params=[\"601\"]", Log(game));
			Assert.True(Until(game, "MyPercent \"300\"", 3, "tap FAN_HUI"), game.Screen());
			// Coming back from the ranking needs another scroll before the reward button can be
			// tapped.
			GameObject.Find("biglist").GetComponent<UIScrollList>().ScrollListTo(1f);
			game.Reply("UnionWar.WarReward", "{\"TopOne\":{\"UnionExp\":300},\"Win\":{\"UnionExp\":200},\"Lose\":{\"UnionExp\":50}}");
			// Both the Lose reward's 50 exp and the TopOne's 300 must show on the reward panel.
			Assert.True(Until(game, "UnionBattle_Reward_Exp 50", 3, "tap UnionBattle_ViewReward"), game.Screen());
			Assert.Contains("UnionBattle_Reward_Exp 300", game.Screen());
		}
	}

	[Fact]
	public void WarHistoryShowsTheResultWithMemberPointsFifteenToAPageAndTheBombs()
	{
		using (TestGame game = new TestGame())
		{
			SignInToGuild(game, Apply);
			JsonObject ranks = new JsonObject();
			// Seventeen members with points i * 10, from m01 at 10 to m17 at 170, fill one page of
			// fifteen plus two.
			for (int i = 1; i <= 17; i++)
			{
				ranks[i.ToString()] = JsonNode.Parse("{\"Name\":\"m" + i.ToString("00") + "\",\"Win\":2,\"Lose\":1,\"VictoryPoint\":" + (i * 10) + "}");
			}
			game.Reply("UnionWar.HoldWarList", Review);
			game.Reply("UnionWar.WarHistory", "{\"UnionOne\":{\"Name\":\"GuildA\",\"IsWinner\":false,\"VictoryPoint\":150,\"Member\":12},"
				+ "\"UnionTwo\":{\"Name\":\"RivalOne\",\"IsWinner\":true,\"VictoryPoint\":180,\"Member\":10},\"RankList\":" + ranks.ToJsonString()
				+ ",\"BombList\":{\"1\":{\"UserName\":\"carol\",\"DestroyPoint\":30,\"Time\":125},\"2\":{\"UserName\":\"dave\",\"DestroyPoint\":20,\"Time\":600}}}");
			Assert.True(Until(game, "rightText \"UnionBattle_Review\"", 3, "tap Union/Home/btn_zhanzheng"), game.Screen());
			Assert.True(Until(game, "EnemyPercent \"180\"", 3, "tap UnionBattle_Review"), game.Screen());
			// 17 members at fifteen a page make 2 pages.
			Assert.True(Until(game, "page \"1 / 2\"", 3, "tap CHA_KAN"), game.Screen());
			Assert.Contains("Option=UnionWar Method=WarHistory params=[\"601\"]", Log(game));
			string screen = game.Screen();
			Assert.Contains("tip \"UnionBattle_Result_Lose GuildA\"", screen);
			Assert.Contains("UnionBattle_UnionNum RivalOne 10", screen);
			// Rows run from most points down: m17 (170) first and m03 (30) fifteenth, which leaves
			// m02 and m01 for page 2.
			Assert.True(screen.IndexOf("Name \"m17\"") < screen.IndexOf("Name \"m03\""), screen);
			Assert.Contains("Right \"170\"", screen);
			Assert.DoesNotContain("Name \"m02\"", screen);

			Assert.True(Until(game, "page \"2 / 2\"", 3, "tap CommonBg/jiantou"), game.Screen());
			Assert.Contains("Name \"m01\"", game.Screen());

			// The bomb tab lists both BombList entries on a single page.
			Assert.True(Until(game, "Name \"carol\"", 3, "tap DaoJu/bomb"), game.Screen());
			screen = game.Screen();
			Assert.Contains("page \"1 / 1\"", screen);
			// dave, with 20 points, is listed above carol, with 30, so this list is not ordered by
			// DestroyPoint.
			Assert.True(screen.IndexOf("Name \"dave\"") < screen.IndexOf("Name \"carol\""), screen);
			// carol's Time of 125 seconds shows as 02:05, minutes and seconds.
			Assert.True(screen.Contains("Right \"02:05\""), screen);
		}
	}

	[Fact]
	public void TheTransportRankingShowsConfigRewardsAndTheRankByStage()
	{
		using (TestGame game = new TestGame())
		{
			SignInToGuild(game, Apply);
			game.Reply("UnionYunLiang.getRank", "{\"1\":{\"ID\":777,\"Name\":\"Enemy\",\"MainName\":\"boss777\",\"CardID\":1001,\"Level\":5,\"Score\":900,\"Rank\":1},"
				+ "\"2\":{\"ID\":501,\"Name\":\"GuildA\",\"MainName\":\"player10001\",\"CardID\":1001,\"Level\":3,\"Score\":150,\"Rank\":2}}");
			// The transport ranking panel is opened directly, not through taps.
			UnionPage.Inst.SwitchPanel(UnionPanel.TransRank, 0);
			// The condition lines show without any UnionYunLiang request, as the next check
			// confirms.
			Assert.True(Until(game, "Condition \"UnionTransport_ZiZhong_CommonNeeded 300\"", 2), game.Screen());
			Assert.Contains("Condition \"UnionTransport_ZiZhong_CommonNeeded 100\"", game.Screen());
			Assert.DoesNotContain("UnionYunLiang", Log(game));

			// The reward tap is what asks for the ranking, for stage 1, and GuildA's Rank 2
			// appears.
			Assert.True(Until(game, "Rank \"RANK2 2\"", 3, "tap UnionTransport_Rank_Reward"), game.Screen());
			Assert.Contains("Option=UnionYunLiang Method=getRank params=[\"1\"]", Log(game));
			Assert.Contains("UnionTransport_Rank_Current 2", game.Screen());
			Assert.Contains("Reward1 \"UnionTransport_Rank_RewardFormat 50\"", game.Screen());
			// The arrow moves to stage 2, which sends getRank with 2 and changes the first reward
			// from 50 to 90.
			Assert.True(Until(game, "Reward1 \"UnionTransport_Rank_RewardFormat 90\"", 3, "tap TiaoZhan/jiantou"), game.Screen());
			Assert.Contains("Option=UnionYunLiang Method=getRank params=[\"2\"]", Log(game));
		}
	}

	[Fact]
	public void ACityWithARewardShowsItsArrowAndTheRewardIsCollectedOnceNotRefused()
	{
		using (TestGame game = new TestGame())
		{
			// The reward request is set to fail before sign-in, so the first collect tap is
			// refused.
			game.Reply("UnionWar.getCityReward", "{\"result\":\"Failure\"}");
			// City 1 is held by the signed-in guild 501 with BattleRewardFlag 1; city 2 stays with
			// union 777.
			SignInToGuild(game, Apply, "{\"ID\":1,\"UnionID\":501,\"UnionName\":\"GuildA\",\"BattleRewardFlag\":1}");
			Assert.True(Until(game, "rightText \"UnionBattle_Review\"", 3, "tap Union/Home/btn_zhanzheng"), game.Screen());
			// Only the city held by the guild with its reward waiting has the arrow.
			Assert.Equal(1, game.Screen().Split("ArrowObj").Length - 1);
			Assert.True(Until(game, "LING_QU", 3, "tap city_1"), game.Screen());
			// A refused collection leaves the arrow and the button.
			game.Run(() => false, 1, "tap LING_QU");
			Assert.Contains("ArrowObj", game.Screen());
			game.Reply("UnionWar.getCityReward", "{\"result\":\"Succeed\",\"Reward\":{\"Gold\":500}}");
			// The reward's Gold 500 shows as the TONG_QIAN line.
			Assert.True(Until(game, "name \"TONG_QIAN  500\"", 5, "tap LING_QU"), game.Screen());
			Assert.Contains("Option=UnionWar Method=getCityReward params=[\"1\"]", Log(game));
			Assert.DoesNotContain("ArrowObj", game.Screen());
		}
	}

	[Fact]
	public void AnOpponentIsAttackedOnceNotRefusedAndTheWarFightShowsItsPoints()
	{
		using (TestGame game = new TestGame())
		{
			const string war = "\"Round\":1,\"MaxRound\":3,\"EnemyID\":601,\"MyUnionName\":\"GuildA\",\"EnemyUnionName\":\"RivalOne\",\"EnemyVictoryPoint\":200,";
			// MyVictoryPoint 300 here and 312 in the MainUnionWar reply below differ by the 12
			// points the attack wins.
			SignInToGuild(game, "{\"stage\":\"warin\",\"countdown\":600," + war + "\"MyVictoryPoint\":300}");
			// Key 20001 of the member reply names the Attack_20001 button and is sent as the
			// attack's parameter.
			game.Reply("UnionWar.EnemyMember", "{\"20001\":{\"Name\":\"foe1\",\"VictoryPoint\":15}}");
			// The first Attack reply carries an error field, so the first tap is refused.
			game.Reply("UnionWar.Attack", "{\"error\":\"1\"}");
			game.Reply("UnionWar.MainUnionWar", "{" + war + "\"MyVictoryPoint\":312}");
			Assert.True(Until(game, "MyPercent \"300\"", 3, "tap Union/Home/btn_zhanzheng"), game.Screen());
			Assert.True(Until(game, "Opponent \"foe1  15\"", 3, "tap UnionBattle_Fight"), game.Screen());
			// A refused attack shows no fight.
			game.Run(() => false, 1, "tap Attack_20001");
			Assert.DoesNotContain("BattlePage", game.Screen());
			// Replacing the Attack reply makes the same tap start a fight; its VictoryPoint 12 and
			// WarStreak 2 feed the result lines checked below.
			game.Reply("UnionWar.Attack", "{\"result\":\"Succeed\",\"Win\":1,\"VictoryPoint\":12,\"UserInfo\":{\"Union\":{\"WarStreak\":2}},"
				+ "\"attackCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":1,\"CID\":1001,\"Level\":1,\"Attack\":100,\"Defense\":80,\"HP\":500}},"
				+ "\"defenseCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":11,\"CID\":1002,\"Level\":1,\"Attack\":10,\"Defense\":8,\"HP\":50}},"
				+ "\"round\":{\"0\":{\"RoundNow\":1,\"AID\":1,\"CSID\":0,\"DCards\":{\"1\":{\"DID\":11,\"Harm\":300,\"Hp\":0}}}}}");
			Assert.True(Until(game, "BattlePage", 3, "tap Attack_20001"), game.Screen());
			Assert.Contains("Option=UnionWar Method=Attack params=[\"20001\"]", Log(game));
			Assert.True(Until(game, "UnionBattle_GetVP 12", 5, "tap " + MLString.TIAO_GUO), game.Screen());
			Assert.Contains("PVP_LianSheng_Add 2", game.Screen());
			// Confirming the result refreshes the war through MainUnionWar for enemy 601, which
			// brings 300 + 12 = 312.
			Assert.True(Until(game, "MyPercent \"312\"", 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("Option=UnionWar Method=MainUnionWar params=[\"601\"]", Log(game));
		}
	}
}
