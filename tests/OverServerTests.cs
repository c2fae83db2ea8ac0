/*
 * Opens the contest page with a login reply that carries the contest's notice and config, and a
 * points reply chosen by each test, then walks its tabs: cards, ranks, milestone rewards and the
 * countdown. Each check reads the screen dump or the request log. A reply can be registered again
 * partway through, and later requests get the newer one, which lets one test first claim a reward
 * and then meet the server's end-of-contest error. OpenContest has to run before any tab is
 * tapped, because it is what leaves the page open.
 */
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

public class OverServerTests
{
	// Signs in with contest 501 open (until ETime) and a contest config, then opens the contest from the main page icon.
	static void OpenContest(TestGame game, string myPoint)
	{
		JsonObject user = game.Player();
		// EndTime in the config is earlier than the notice's ETime; the second test's server time
		// is later than both.
		user["Activity"] = JsonNode.Parse("{\"Notice\":{\"501\":{\"ID\":501,\"Descr\":\"NOTICE_501\",\"STime\":1699990000,\"ETime\":1700100000,\"Time\":\"11/14~11/16\"}},"
			+ "\"Config\":{\"OverServerConfig\":{\"EndTime\":1700090000,\"ShowCards\":{\"1\":{\"1001\":0},\"2\":{\"2001\":0}},\"SpecialCards\":{\"1\":{\"1002\":2}}}}}");
		game.Reply("logIn", user.ToJsonString());
		// The points reply is what each test passes in, so the points, the claim flags and the
		// server time shown on the page come from the caller.
		game.Reply("PointRank.getMyPoint", myPoint);
		// Sign-in stops once the contest icon shows; the icon is tapped next until the points
		// label appears.
		game.SignIn("HuoDong/OverServer/icon");
		Assert.True(game.Run(() => game.Screen().Contains("OverServer_MyPointFormat"), 5, "tap HuoDong/OverServer/icon"), game.Screen());
	}

	[Fact]
	public void TheContestShowsItsCardsRanksAndRewardsAndClaimsAMilestone()
	{
		using (TestGame game = new TestGame())
		{
			OpenContest(game, "{\"result\":\"Succeed\",\"UserInfo\":{\"OverServerPoint\":350,\"OverServerFlags\":{\"100\":1,\"200\":1,\"300\":1}}}");
			// 350 is the OverServerPoint from the points reply.
			Assert.True(game.Screen().Contains("MyPoint \"OverServer_MyPointFormat 350\""), game.Screen());
			Assert.Contains("HuoDong/OverServer/x2", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("CardInfoPage"), 2, "tap card"), game.Screen());
			Assert.True(game.Run(() => !game.Screen().Contains("CardInfoPage"), 2, "tap FAN_HUI"), game.Screen());

			// The ranking tab lists replies in row order from 0: the first row's score becomes
			// ScoreText0 and the second row's name becomes NameText1.
			game.Reply("PointRank.getPoinRank", "{\"1\":{\"Rank\":1,\"points\":900,\"nickname\":\"alpha\",\"serverid\":\"S1\"},\"2\":{\"Rank\":2,\"points\":800,\"nickname\":\"beta\",\"serverid\":\"S2\"}}");
			Assert.True(game.Run(() => game.Screen().Contains("NameText1 \"beta\""), 5, "tap OverServer_Tab2"), game.Screen());
			Assert.Contains("ScoreText0 \"900\"", game.Screen());
			// Opening the tab asks for the ranking with parameter "0"; tapping the second ranking
			// button asks again with "2".
			Assert.Contains("Option=PointRank Method=getPoinRank params=[\"0\"]", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => File.ReadAllText(game.Log).Contains("Option=PointRank Method=getPoinRank params=[\"2\"]"), 2, "tap paihang_2"));

			// 350 points is past every milestone; the newest row (300) is claimed, and a second tap finds it taken.
			game.Reply("PointRank.ExChangeReword", "{\"result\":\"Succeed\",\"UserInfo\":{\"OverServerFlags\":{\"100\":1,\"200\":1,\"300\":2}}}");
			Assert.True(game.Run(() => game.Screen().Contains("NextText \"OverServer_NextPointFormat NOTHING\""), 2, "tap OverServer_Tab3"), game.Screen());
			// Tapping claim on the row for 300 opens a reward box that shows 30 yuanbao.
			Assert.True(game.Run(() => game.Screen().Contains("name \"YUAN_BAO  30\""), 5, "tap JiangLi/ling"), game.Screen());
			Assert.Contains("Option=PointRank Method=ExChangeReword params=[\"300\"]", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => !game.Screen().Contains("BaoXiang"), 2, "tap DIAN_JI_LING_QU"), game.Screen());
			// The claim reply set the flag for 300 to 2, so a second tap only shows that the
			// reward has been taken.
			Assert.True(game.Run(() => game.Screen().Contains("OverServer_RewardHaveGot"), 2, "tap JiangLi/ling"), game.Screen());

			Assert.True(game.Run(() => game.Screen().Contains("Countdown \"OverServer_CDFormat TimeFormat_DHMS 1 00 5"), 2, "tap OverServer_Tab4"), game.Screen());
			Assert.Contains("text \"YUAN_BAO X 300\"", game.Screen());

			// The server's Error "1" says the contest is over: its end message shows and the player goes home.
			game.Reply("PointRank.ExChangeReword", "{\"Error\":\"1\"}");
			// With the points reply reset, the flag for 300 is back to 1 when the page reopens, so
			// the claim is offered again and meets the error reply.
			game.Reply("PointRank.getMyPoint", "{\"result\":\"Succeed\",\"UserInfo\":{\"OverServerFlags\":{\"100\":1,\"200\":1,\"300\":1}}}");
			Assert.True(game.Run(() => game.Screen().Contains("HuoDong/OverServer/icon"), 2, "tap FAN_HUI"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("OverServer_MyPointFormat"), 5, "tap HuoDong/OverServer/icon"), game.Screen());
			// This waits out its whole limit, so the tab switch finishes before the claim is
			// tapped.
			game.Run(() => false, 1, "tap OverServer_Tab3");
			Assert.True(game.Run(() => game.Screen().Contains("OverServer_EndTip"), 5, "tap JiangLi/ling"), game.Screen());
			// The end tip closes the contest page, and no reward box opens.
			Assert.DoesNotContain("OverServerPage", game.Screen());
			Assert.DoesNotContain("BaoXiang", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("HuoDong/OverServer/icon")), game.Screen());

			// An equipment in the description opens its details.
			Assert.True(game.Run(() => game.Screen().Contains("OverServer_MyPointFormat"), 5, "tap HuoDong/OverServer/icon"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Title \"EQUIP_2001\""), 2, "tap equip"), game.Screen());
		}
	}

	[Fact]
	public void AClaimAfterTheEndShowsTheEndMessageAndSendsNothing()
	{
		using (TestGame game = new TestGame())
		{
			// The server's clock is past the contest's end when the page opens.
			OpenContest(game, "{\"result\":\"Succeed\",\"UserInfo\":{\"CurrentTime\":1700200000,\"OverServerPoint\":350,\"OverServerFlags\":{\"100\":1,\"200\":1,\"300\":1}}}");
			// The server time in the points reply is past the end, so the countdown shows that the
			// contest is over.
			Assert.True(game.Run(() => game.Screen().Contains("Countdown \"OverServer_IsOver\""), 2, "tap OverServer_Tab4"), game.Screen());
			game.Run(() => false, 1, "tap OverServer_Tab3");
			Assert.True(game.Run(() => game.Screen().Contains("OverServer_EndTip"), 2, "tap JiangLi/ling"), game.Screen());
			// The wait gives any claim request time to reach the log, so the check below shows
			// that nothing was sent, not that it was still pending.
			game.Host.Wait(1);
			Assert.DoesNotContain("ExChangeReword", File.ReadAllText(game.Log));
			Assert.DoesNotContain("OverServerPage", game.Screen());
			Assert.Contains("cMainPageList", game.Screen());
		}
	}
}
