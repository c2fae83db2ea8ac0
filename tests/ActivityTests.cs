/*
 * Drives the game's reward hub and activity screens through TestGame: each test builds a sign-in
 * reply with SignIn, registers canned answers with Reply, then taps through screens and checks the
 * screen text and the request log. Run(condition, seconds, commands) runs the taps and returns
 * whether the condition came true in time; with a condition of false it only taps and lets the
 * time pass. Each request shows in the log as an "Option=... Method=... params=[...]" line, so a
 * log check shows which call and arguments a tap sent. Replies are registered before the tap that
 * sends the request, and registering a method again changes what later requests of it get, which
 * the retry steps rely on.
 */
using System;
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

public class ActivityTests
{
	// Signs in as a level-30 player; edit changes the sign-in reply first.
	static void SignIn(TestGame game, Action<JsonObject> edit = null)
	{
		// Every test here starts from the shared player; the members set below are defaults that
		// edit can still replace.
		JsonObject user = game.Player();
		// Level 30 is past the 25 the bond draw needs; the locked-tab test drops to 20 through
		// edit to see the lock.
		user["Level"] = 30;
		user["Union"] = JsonNode.Parse("{\"ID\":0}");
		user["BigBossSessionInfo"] = JsonNode.Parse("{\"Session\":1}");
		// edit runs after the defaults, so a test's own values win, for example Level 20 in the
		// locked-tab test.
		if (edit != null)
		{
			edit(user);
		}
		// MiddleBtnList is the same text the level-reward test waits for after going back to the
		// main page.
		game.SignIn(user, "MiddleBtnList");
	}

	static string Log(TestGame game)
	{
		// Reads the whole log each call, so a check sees every request since sign-in, in any
		// order.
		return File.ReadAllText(game.Log);
	}

	// Opens the reward hub, which first fetches the novice task state (TaskNovice/showRewardState).
	static void OpenHub(TestGame game)
	{
		// Passing the screen as the message prints what was shown if the tab list never appears
		// within 3 seconds.
		Assert.True(game.Run(() => game.Screen().Contains("HuoDongTabBtn"), 3, "tap MainPageInfo/ico_jiangli"), game.Screen());
	}

	[Fact]
	public void NoticesShowFiveToAPageWithTheLinkAndClaimTheReward()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				JsonObject notices = new JsonObject();
				// Seven notices at five to a page make two pages, hence the "1/2" checked below.
				for (int i = 1; i <= 7; i++)
				{
					// Each description holds a link; the test expects it lifted out into its own
					// Text line, which leaves the double space in "Text2 see  now". Only notice 2
					// carries a Cards reward, equipment 2004.
					notices[i.ToString()] = JsonNode.Parse("{\"ID\":" + i + ",\"Title\":\"Notice" + i + "\",\"Descr\":\"Text" + i + " see http://127.0.0.1/n" + i + " now\",\"Show\":1,\"STime\":0,\"ETime\":100,\"Time\":\"T\",\"Iknow\":0"
						+ (i == 2 ? ",\"Cards\":{\"Equip\":{\"2004\":1}}}" : "}"));
				}
				user["Activity"]["Notice"] = notices;
			});
			// The 100 gold of this reply is what the reward screen shows as "TONG_QIAN  100".
			game.Reply("Activity.activityIknow", "{\"result\":\"Succeed\",\"Reward\":{\"Gold\":100}}");
			Assert.True(game.Run(() => game.Screen().Contains("pageinfo \"1/2\""), 3, "tap MainPageInfo/ico_huodong"), game.Screen());
			Assert.Contains("Notice5", game.Screen());
			// Notice6 is the first one past the five on page one.
			Assert.DoesNotContain("Notice6", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Text \"http://127.0.0.1/n2\""), 2, "tap Notice2"), game.Screen());
			Assert.Contains("Descr \"Text2 see  now\"", game.Screen());
			// Notice 2 gives a treasure (equipment type 2), which shows its health cap.
			Assert.Contains("ATTACK_MAX \"HP_MAX ", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  100"), 3, "tap HuoDong/praise"), game.Screen());
			// The claim sends the notice's ID, 2, as its only parameter.
			Assert.Contains("Option=Activity Method=activityIknow params=[\"2\"]", Log(game));
		}
	}

	/// <summary>
	/// Builds a seven-day sign-in table where day k+1 pays 100*(k+1) gold; for example k = 2 gives
	/// day 3 and 300 gold.
	/// </summary>
	static JsonNode SignInConfig()
	{
		JsonObject days = new JsonObject();
		for (int k = 0; k < 7; k++)
		{
			days[k.ToString()] = JsonNode.Parse("{\"Day\":" + (k + 1) + ",\"RewardID\":{\"Gold\":" + (100 * (k + 1)) + "}}");
		}
		// Day 2 with Stage 1 is where the player stands; the grid test's awardQiandao parameters
		// are these same two values.
		return JsonNode.Parse("{\"LoginData\":" + days.ToJsonString() + ",\"EndTime\":0,\"Stage\":1,\"Day\":2}");
	}

	// The reward hub's tabs in list order, each with its badge count ("" when none).
	static System.Collections.Generic.List<HuoDongTabBtn> Tabs()
	{
		// GameObject.Find finds only active objects, so this must be called while the hub page is
		// open.
		UnityEngine.GameObject page = UnityEngine.GameObject.Find("LingJiangPage");
		// The tab list is a private field, read by reflection from the LingJiangPage component in
		// the game assembly.
		object list = Type.GetType("LingJiangPage, Assembly-CSharp").GetField("_btnList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.GetValue(page.GetComponent(Type.GetType("LingJiangPage, Assembly-CSharp")));
		UIScrollList tabs = (UIScrollList)list;
		System.Collections.Generic.List<HuoDongTabBtn> result = new System.Collections.Generic.List<HuoDongTabBtn>();
		// Items come back in the list's own order, so an index like names[1] means the second tab
		// shown.
		for (int i = 0; i < tabs.Count; i++)
		{
			result.Add((HuoDongTabBtn)tabs.GetItem(i));
		}
		return result;
	}

	[Fact]
	public void TheRewardHubHidesBadgesAndLocksItsTabs()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				user["Level"] = 20;
				user["MeiRiQianDaoConfig"] = SignInConfig();
				// LoginAward 0 leaves today's sign-in reward unclaimed, which gives the sign-in
				// tab JiangLi_2 something to take.
				user["LoginAward"] = 0;
			});
			Assert.True(game.Run(() => game.Screen().Contains("HuoDongTabBtn"), 3, "tap MainPageInfo/ico_jiangli"), game.Screen());
			// Each tab becomes its label text, with "*" added when a NumberSprite badge sits under
			// it.
			System.Collections.Generic.List<string> names = Tabs().ConvertAll(t => t.TexStateButton.spriteText.st.Text + (t.gameObject.GetComponentInChildren<NumberSprite>() != null ? "*" : ""));
			// Tabs with something to take come first and carry a badge; the closed God of Wealth tab is hidden.
			Assert.Equal("JiangLi_2*", names[1]);
			Assert.DoesNotContain("JiangLi_7", names);
			Assert.Contains("WujiangYuan", names);
			// The bond draw opens at level 25.
			Tabs().Find(t => t.TexStateButton.spriteText.st.Text == "WujiangYuan").TexStateButton.ButtonCallBack();
			// No commands are given: Run only waits up to 2 seconds for the lock tip.
			Assert.True(game.Run(() => game.Screen().Contains("FUNCTION_LOCK_UNTIL_XX_LEVEL 25"), 2), game.Screen());
			Assert.DoesNotContain("DestinyPanel", game.Screen());
		}
	}

	[Fact]
	public void TheLevelRewardTabBadgesWhatItsLastListOffersAndAClaimTakesTheBadge()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			// Two level rewards, at 10 and 40; at level 30 only the level-10 one can be claimed.
			game.Reply("TaskNovice.showJiangli", "{\"result\":\"Succeed\",\"data\":{\"1\":{\"Level\":10,\"YuanBao\":20,\"IsReceived\":0},\"2\":{\"Level\":40,\"YuanBao\":50,\"IsReceived\":0}}}");
			game.Reply("TaskNovice.awardJiangli", "{\"result\":\"Succeed\"}");
			// Looked up again on every call, so it always finds the tab of the hub that is open
			// now, also after the hub is reopened.
			Func<HuoDongTabBtn> tab = () => Tabs().Find(t => t.TexStateButton.spriteText.st.Text == "JiangLi_0");
			Func<bool> badged = () => tab().GetComponentInChildren<NumberSprite>() != null;
			OpenHub(game);
			tab().TexStateButton.ButtonCallBack();
			Assert.True(game.Run(() => game.Screen().Contains("LING_QU")), game.Screen());
			// On the first opening no list had been fetched yet, so the tab shows no badge even
			// though the level-10 reward is due.
			Assert.False(badged());
			// Opened again, the hub counts the level-10 reward that the last list offered.
			Assert.True(game.Run(() => game.Screen().Contains("MiddleBtnList"), 3, "tap MainPageInfo/menu_zhuye"), game.Screen());
			OpenHub(game);
			Assert.True(badged());
			tab().TexStateButton.ButtonCallBack();
			Assert.True(game.Run(() => game.Screen().Contains("LING_QU")), game.Screen());
			Assert.True(game.Run(() => !badged(), 3, "tap LING_QU"), game.Screen());
			// The claim sends the reward's level, 10, not its list key 1.
			Assert.Contains("Option=TaskNovice Method=awardJiangli params=[\"10\"]", Log(game));
		}
	}

	[Fact]
	public void SignInStampsTheGridAndSpinsTheWheel()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				user["MeiRiQianDaoConfig"] = SignInConfig();
				user["LoginAward"] = 0;
				// LoginEveryDayIsComplete 0 leads to the stamp grid; the second game sets it to 1
				// and gets the wheel instead.
				user["LoginEveryDayIsComplete"] = 0;
			});
			game.Reply("TaskNovice.awardQiandao", "{\"result\":\"Succeed\"}");
			OpenHub(game);
			Assert.True(game.Run(() => game.Screen().Contains("DI_JI_TIAN 7"), 3, "tap JiangLi_2"), game.Screen());
			// Days 1 and 2 are stamped; today is day 3, worth 300.
			Assert.Equal(2, game.Screen().Split("HuoDong/shoudao").Length - 1);
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  300"), 3, "tap QIAN_DAO"), game.Screen());
			Assert.Contains("Option=TaskNovice Method=awardQiandao params=[\"1\",\"2\"]", Log(game));
			Assert.Equal(3, game.Screen().Split("HuoDong/shoudao").Length - 1);
		}
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				user["MeiRiQianDaoConfig"] = SignInConfig();
				user["LoginAward"] = 0;
				user["LoginEveryDayIsComplete"] = 1;
				// The eight wheel entries; the test does not depend on which one the draw lands
				// on.
				user["LoginAwardRand"] = JsonNode.Parse("[\"Gold\",\"Item:4\",\"Item:9\",\"Item:110\",\"CShred:1001\",\"Item:111\",\"Item:112\",\"CShred:1002\"]");
			});
			// The first spin is answered with Failure, to check the wheel is not started.
			game.Reply("TaskNovice.newAwardQiandao", "{\"result\":\"Failure\"}");
			OpenHub(game);
			Assert.True(game.Run(() => game.Screen().Contains("MeiRiQianDaoTurnTablePanel"), 3, "tap JiangLi_2"), game.Screen());
			game.Run(() => false, 1, "tap JiangLi/ling");
			// The trailing newline matches only the wheel's own line, not
			// MeiRiQianDaoTurnTablePanel.
			Assert.DoesNotContain("MeiRiQianDaoTurnTable\n", game.Screen());
			// From here the same request succeeds, and 200 gold is shown once the wheel stops.
			game.Reply("TaskNovice.newAwardQiandao", "{\"result\":\"Succeed\",\"Reward\":{\"Gold\":200}}");
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  200"), 5, "tap JiangLi/ling"), game.Screen());
			Assert.Contains("MeiRiQianDaoTurnTable\n", game.Screen());
			Assert.Contains("Option=TaskNovice Method=newAwardQiandao params=[\"10\",\"20\"]", Log(game));
		}
	}

	[Fact]
	public void DailyTasksListRefreshForPayAcceptAndClaim()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			// Task 7 is done (CurNum 3 of Num 3, Status 1) and task 8 is not yet taken (Status 0);
			// with TaskCompleted 1 of TaskMaxNum 5 the count reads "1/5".
			game.Reply("DailyTask.getTaskList", "{\"result\":\"Succeed\",\"lastTime\":3600,\"TaskMaxNum\":5,\"TaskCompleted\":1,\"dailyTask\":{"
				+ "\"7\":{\"Descr\":\"TaskA\",\"Num\":3,\"CurNum\":3,\"Status\":1,\"Reward\":{\"Gold\":50}},"
				+ "\"8\":{\"Descr\":\"TaskB\",\"Num\":2,\"CurNum\":0,\"Status\":0,\"Reward\":{\"YuanBao\":5}}}}");
			foreach (string method in new[] { "finishTask", "acceptTask" })
			{
				game.Reply("DailyTask." + method, "{\"result\":\"Succeed\"}");
			}
			Assert.True(game.Run(() => game.Screen().Contains("XuanShang_WanChengDu 3/3"), 3, "tap MainPageInfo/menu_richang"), game.Screen());
			Assert.Contains("MissionCompletedText \"XuanShang_WanChengShu 1/5\"", game.Screen());
			// The countdown runs from the reply's lastTime.
			game.Host.Wait(2);
			// After about 2 seconds the timer, started at lastTime 3600, is between 3590 and 3599,
			// which leaves room for frame timing.
			Assert.InRange(GameDataMng.UserInfo.LastReflashTimer, 3590f, 3599f);
			Assert.True(game.Run(() => game.Screen().Contains("XuanShang_ShuaXinXiaoHao 10"), 2, "tap SHOU_DONG_SHUA_XIN"), game.Screen());
			game.Run(() => false, 1, "tap " + MLString.QUE_DING);
			// The paid refresh, confirmed above, asks for the list again with parameter 1.
			Assert.Contains("Option=DailyTask Method=getTaskList params=[\"1\"]", Log(game));
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  50"), 3, "tap XuanShang_LingJiang"), game.Screen());
			Assert.Contains("Option=DailyTask Method=finishTask params=[\"7\"]", Log(game));
			// Claiming task 7 raises the completed count from 1 to 2.
			Assert.Contains("XuanShang_WanChengShu 2/5", game.Screen());
			// The first tap closes the reward screen, then task 8 is accepted.
			game.Run(() => false, 1, "tap DIAN_JI_LING_QU", "tap XuanShang_JieShou");
			Assert.Contains("Option=DailyTask Method=acceptTask params=[\"8\"]", Log(game));
			// The claimed task leaves the list.
			Assert.DoesNotContain("TaskA", game.Screen());
		}
	}

	[Fact]
	public void VipShowsItsProgressAndClaimsTheDailyWelfareOnce()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				user["Vip"] = 1;
				// AccRecharge 50 toward the next level shows as the "50/100" progress.
				user["AccRecharge"] = 50;
				user["VipRewardFlag"] = 1;
			});
			game.Reply("TaskNovice.awardVipGift", "{\"result\":\"Succeed\"}");
			Assert.True(game.Run(() => game.Screen().Contains("VipPage"), 3, "tap MainPageInfo/menu_zhaomu", "tap _VIP"), game.Screen());
			Assert.Contains("ProgressValue \"50/100\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("VipWelfarePage"), 3, "tap DailyWelfare"), game.Screen());
			game.Host.Wait(0.5f);
			// Said() is added to the failure message along with the screen.
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  70"), 3, "tap LING_QU"), game.Said() + game.Screen());
			game.Run(() => false, 0.5f, "tap DIAN_JI_LING_QU");
			// The second tap shows the already-taken tip instead of sending again, which the
			// single match below confirms.
			Assert.True(game.Run(() => game.Screen().Contains("UnionDailyReward_HaveGot"), 2, "tap LING_QU"), game.Screen());
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(Log(game), "awardVipGift"));
		}
	}

	[Fact]
	public void BondDrawPicksTheSeedPaysInSoulJadeAndRunsOutOfDraws()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				user["DestinyAward"] = 1;
				// Item 37 starts at 100 and the draw reply sets it to 90, the soul count checked
				// after the draw.
				user["userItem"] = JsonNode.Parse("{\"37\":100,\"48\":1}");
				user["cards"]["3"] = JsonNode.Parse("{\"ID\":3,\"OrgCardID\":1003,\"Exp\":0,\"UseStatus\":0}");
			});
			// The reply also sets DestinyAward to 0, so a second draw is refused with the VIP tip.
			game.Reply("userCard.JieYuan", "{\"result\":\"Succeed\",\"CardId\":1002,\"CardNum\":1,\"Reward\":{\"Card\":{\"1002\":1}},\"UserInfo\":{\"DestinyAward\":0,\"userItem\":{\"37\":90}}}");
			OpenHub(game);
			Assert.True(game.Run(() => game.Screen().Contains("DestinyPanel"), 2, "tap WujiangYuan"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("XUAN_ZE"), 2, "tap Select_WuJiang"), game.Screen());
			// The seed's partner shows beside it.
			Assert.True(game.Run(() => game.Screen().Contains("CardName \"CARD_1002\""), 2, "tap XUAN_ZE"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("JIE_YUAN_PANEL_QUE_REN_HUN_YU 10 0 1"), 2, "tap JIE_YUAN_PANEL_HUN_YU_JIE_YUAN"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("DestinyTurnTable"), 3, "tap QUE_REN"), game.Screen());
			// The draw sends card 3, the seed picked above, with 0.
			Assert.Contains("Option=userCard Method=JieYuan params=[\"3\",\"0\"]", Log(game));
			// The wheel stops, then the drawn general is shown.
			Assert.True(game.Run(() => game.Screen().Contains("GainCardPage"), 12), game.Screen());
			game.Host.Wait(1);
			Assert.True(game.Run(() => game.Screen().Contains("currentSoulNum \"90\""), 3, "tap 确定"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("TIP_DESTINY_VIP"), 2, "tap JIE_YUAN_PANEL_HUN_YU_JIE_YUAN"), game.Screen());
		}
	}

	[Fact]
	public void WordCollectionFlipsACardForItsCostAndExchangesACompleteSet()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				user["Activity"] = JsonNode.Parse("{\"Notice\":{\"71\":{\"ID\":71,\"Title\":\"Words\",\"Descr\":\"d\",\"Show\":1,\"STime\":0,\"ETime\":2000000000,\"Time\":\"T\",\"Iknow\":0}},"
					+ "\"Config\":{\"TaskAward\":{\"ID\":0,\"Num\":0},\"WordsCost\":5,\"WordsConfig\":{\"1\":{\"Condition\":{\"1\":{\"1\":11,\"2\":12}},\"Reward\":{\"Gold\":300},\"Level\":1,\"State\":1,\"Descr\":\"SetA\"}}}}");
				user["WordsNum"] = 1;
				// Slot 0 holds word 11 already turned; slot 1 holds word 12 face down, the card
				// flipped below.
				user["WordsSet"] = JsonNode.Parse("{\"0\":{\"Word\":{\"ID\":11},\"Turn\":1},\"1\":{\"Word\":{\"ID\":12}}}");
			});
			// The flip reply turns slot 1 and sets YuanBao to 45.
			game.Reply("WordCollect.TurnCard", "{\"result\":\"Succeed\",\"data\":{\"Word\":{\"ID\":12},\"Turn\":1},\"UserInfo\":{\"YuanBao\":45,\"WordsSet\":{\"1\":{\"Turn\":1}}}}");
			game.Reply("WordCollect.WordsExChange", "{\"result\":\"Failure\"}");
			OpenHub(game);
			Assert.True(game.Run(() => game.Screen().Contains("WordsSetActivity"), 2, "tap Words"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("JiangLi_WZSJ_Confirm 5"), 2, "tap JiangLi/jizihuodong/frame_back"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("front_12"), 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("CurYuanBao \"45\"", game.Screen());
			// The flip sends the slot index 1.
			Assert.Contains("Option=WordCollect Method=TurnCard params=[\"1\"]", Log(game));
			// A refused exchange gives nothing.
			game.Host.Wait(1);
			game.Run(() => false, 1, "tap JiangLi/jizihuodong/jiangptuidhuan");
			game.Run(() => false, 1, "tap JiangLi/ling");
			Assert.Contains("Option=WordCollect Method=WordsExChange", Log(game));
			Assert.DoesNotContain("BaoXiang", game.Screen());
			// The second exchange succeeds and marks set 1 done (State 0) and WordsNum 0.
			game.Reply("WordCollect.WordsExChange", "{\"result\":\"Succeed\",\"UserInfo\":{\"WordsNum\":0,\"Activity\":{\"Config\":{\"WordsConfig\":{\"1\":{\"State\":0}}}}}}");
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  300"), 3, "tap JiangLi/ling"), game.Screen());
			// The exchange sends 1 and 1.
			Assert.Contains("Option=WordCollect Method=WordsExChange params=[\"1\",\"1\"]", Log(game));
			Assert.True(game.Run(() => game.Screen().Contains("JiangLi/over_txt"), 2, "tap DIAN_JI_LING_QU"), game.Screen());
		}
	}

	[Fact]
	public void NoviceRewardsPickTheFreeGeneralAndRouteTheTasks()
	{
		using (TestGame game = new TestGame())
		{
			// TaskNovice 1 opens the reward page; the second game sets 0 and gets the condition
			// page instead.
			SignIn(game, user => { user["TaskNovice"] = 1; user["NoviceRound"] = 1; });
			game.Reply("TaskNovice.showRewardState", "{\"result\":\"Succeed\",\"Achievement\":{\"9\":0},\"IsOldPlayer\":0}");
			game.Reply("TaskNovice.awardTaskNovice", "{\"result\":\"Succeed\",\"CardID\":\"1003\"}");
			OpenHub(game);
			Assert.True(game.Run(() => game.Screen().Contains("NoviceRewardPage"), 2, "tap JiangLi_1"), game.Screen());
			// Only the rewards a new player may see are offered.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(game.Screen(), "Text \"XUAN_ZE\""));
			Assert.True(game.Run(() => game.Screen().Contains("GainCardPage"), 3, "tap XUAN_ZE"), game.Screen());
			// The chosen reward is sent as 1, and the reply's CardID 1003 leads to the card page.
			Assert.Contains("Option=TaskNovice Method=awardTaskNovice params=[\"1\"]", Log(game));
		}
		using (TestGame game = new TestGame())
		{
			SignIn(game, user => { user["TaskNovice"] = 0; user["NoviceRound"] = 1; });
			game.Reply("TaskNovice.showRewardState", "{\"result\":\"Succeed\",\"Achievement\":{\"9\":0},\"IsOldPlayer\":0}");
			OpenHub(game);
			Assert.True(game.Run(() => game.Screen().Contains("NoviceConditionPage"), 2, "tap JiangLi_1"), game.Screen());
			// The first task tap shows the sign-in tip; the second opens the bazaar.
			Assert.True(game.Run(() => game.Screen().Contains("DENG_LU_TI_SHI"), 2, "tap TaskLiuNian"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("BazaarPage"), 3, "tap TaskBazaar"), game.Screen());
		}
	}

	[Fact]
	public void SeasonScoreRewardsOpenEachReachedChestAndListTheOwnGroup()
	{
		using (TestGame game = new TestGame())
		{
			// BossGroup 2 picks the group the season list shows, and a score of 320 decides which
			// chests the panel opens.
			SignIn(game, user => { user["BossGroup"] = 2; user["BossIntergral"] = 320; });
			// The chests from 150 up to the score 320: 200 and 300, the top tier.
			int ended = 0;
			// The panel is made directly with 150 as the starting score; ended counts its finish
			// callback.
			MyPanelBase.CreatePanel<JiFenAwardPanel>(PagesRoot.instance.transform).Init(150, () => ended++);
			// Waits 0.2 seconds before the first tap on BlinkText.
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  20"), 3, "wait 0.2", "tap BlinkText"), game.Screen());
			game.Run(() => false, 1.5f, "tap DIAN_JI_LING_QU");
			// After the first chest the panel has not finished yet.
			Assert.Equal(0, ended);
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  30"), 3, "tap BlinkText"), game.Screen());
			game.Run(() => false, 1, "tap DIAN_JI_LING_QU");
			// The second chest is the last, so the callback runs once and the panel closes.
			Assert.Equal(1, ended);
			Assert.DoesNotContain("JiFenAwardPanel", game.Screen());
			// The season list shows the player's own group only.
			Type season = Type.GetType("ZhanGongAwardPanel, Assembly-CSharp");
			// CreatePage is generic, so it is closed over the panel's type, found by name, and
			// called by reflection with false.
			object page = typeof(PagesRoot).GetMethod("CreatePage").MakeGenericMethod(season).Invoke(null, new object[] { false });
			// Init takes a factory; one returning null is enough for the list to show.
			season.GetMethod("Init").Invoke(page, new object[] { (Func<TiaoZhanPanel, MyPanelBase>)(panel => null) });
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN X 30"), 2), game.Screen());
			Assert.Contains("TONG_QIAN X 10", game.Screen());
			// The closing quote keeps "X 1" from matching the "X 10" line.
			Assert.DoesNotContain("TONG_QIAN X 1\"", game.Screen());
		}
	}

	[Fact]
	public void TheHubsRequestAndTopUpTabsShowTheirData()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				user["Activity"]["Notice"] = JsonNode.Parse("{\"55\":{\"ID\":55,\"Title\":\"C\",\"Descr\":\"C\",\"Show\":1,\"STime\":0,\"ETime\":2000000000,\"Time\":\"T\",\"Iknow\":0}}");
				// Of the 700 topped up, the 500 tier is already taken, so the 1000 tier with 42
				// gold is what the tab shows.
				user["Activity"]["Config"]["LeijiChongzhi"] = JsonNode.Parse("{\"ID\":2,\"YuanBao\":700,\"CanLing\":1,\"Config\":{\"1\":{\"YuanBao\":500,\"IsReceived\":1,\"Reward\":{\"Gold\":41}},\"2\":{\"YuanBao\":1000,\"IsReceived\":0,\"Reward\":{\"Gold\":42}}}}");
				user["Activity"]["Config"]["DanbiChongzhi"] = JsonNode.Parse("{\"ID\":34,\"YuanBao\":{},\"CanLing\":0,\"Config\":{\"1\":{\"YuanBao\":300,\"IsReceived\":0,\"Reward\":{\"Gold\":51}}}}");
			});
			game.Reply("TaskNovice.showJiangli", "{\"result\":\"Succeed\",\"data\":{\"1\":{\"Level\":10,\"YuanBao\":61,\"IsReceived\":0}}}");
			game.Reply("TaskNovice.showCaishen", "{\"result\":\"Succeed\",\"data\":{\"Reward\":0,\"LessNum\":3,\"Message\":{\"1\":\"Msg71\"}}}");
			game.Reply("TaskNovice.showMizhao", "{\"result\":\"Succeed\",\"data\":{\"Time\":100,\"IsChongZhi\":0,\"LevelRewardConfig\":{\"20\":{\"Reward\":{\"Gold\":81},\"IsReceived\":0}}}}");
			game.Reply("ProtectAct.WoLongQianDao", "{\"result\":\"Succeed\",\"data\":{\"AlProtected\":91,\"AlDay\":0,\"TotalDay\":0,\"SpyState\":0}}");
			OpenHub(game);
			// Each row holds the tab label, text its page must show and the request it sends; the
			// two top-up tabs read sign-in data and send nothing, so their method is null.
			string[,] tabs = { { "JiangLi_0", "JiangLi_LingJiang_Item 10 61", "showJiangli" }, { "JiangLi_7", "Msg71", "showCaishen" }, { "JiangLi_3", "HUO_DE_TONG_QIAN_1 81", "showMizhao" },
				{ "BH_Title", "BH_YiBaoHu 91", "WoLongQianDao" }, { "JiangLi_6", "1000 HUO_DE_TONG_QIAN_1 42", null }, { "JiangLi_8", "300 HUO_DE_TONG_QIAN_1 51", null } };
			for (int i = 0; i < tabs.GetLength(0); i++)
			{
				string tab = tabs[i, 0], data = tabs[i, 1];
				Tabs().Find(t => t.TexStateButton.spriteText.st.Text == tab).TexStateButton.ButtonCallBack();
				// The tab label goes first in the message so a failure names the tab.
				Assert.True(game.Run(() => game.Screen().Contains(data), 3), tab + game.Screen());
				if (tabs[i, 2] != null)
				{
					Assert.Contains("Method=" + tabs[i, 2], Log(game));
				}
			}
		}
	}
}
