using System;
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

public class ActivityTests
{
	// Signs in as a level-30 player; edit changes the sign-in reply first.
	static void SignIn(TestGame game, Action<JsonObject> edit = null)
	{
		JsonObject user = JsonNode.Parse(File.ReadAllText(Path.Combine(game.Replies, "logIn.json"))).AsObject();
		user["Level"] = 30;
		user["Activity"] = JsonNode.Parse("{\"Notice\":{},\"Config\":{\"TaskAward\":{\"ID\":0,\"Num\":0}}}");
		user["Union"] = JsonNode.Parse("{\"ID\":0}");
		user["BigBossSessionInfo"] = JsonNode.Parse("{\"Session\":1}");
		if (edit != null)
		{
			edit(user);
		}
		game.Reply("logIn", user.ToJsonString());
		Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")));
		game.Host.Wait(1);
		Assert.True(game.Run(() => game.Screen().Contains("MiddleBtnList"), 5, "type account tester01", "type password secret01", "tap login"), game.Screen());
	}

	static string Log(TestGame game)
	{
		return File.ReadAllText(game.Log);
	}

	[Fact]
	public void NoticesShowFiveToAPageWithTheLinkAndClaimTheReward()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, user =>
			{
				JsonObject notices = new JsonObject();
				for (int i = 1; i <= 7; i++)
				{
					notices[i.ToString()] = JsonNode.Parse("{\"ID\":" + i + ",\"Title\":\"Notice" + i + "\",\"Descr\":\"Text" + i + " see http://127.0.0.1/n" + i + " now\",\"Show\":1,\"STime\":0,\"ETime\":100,\"Time\":\"T\",\"Iknow\":0}");
				}
				user["Activity"]["Notice"] = notices;
			});
			game.Reply("Activity.activityIknow", "{\"result\":\"Succeed\",\"Reward\":{\"Gold\":100}}");
			Assert.True(game.Run(() => game.Screen().Contains("pageinfo \"1/2\""), 3, "tap MainPageInfo/ico_huodong"), game.Screen());
			Assert.Contains("Notice5", game.Screen());
			Assert.DoesNotContain("Notice6", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Text \"http://127.0.0.1/n2\""), 2, "tap Notice2"), game.Screen());
			Assert.Contains("Descr \"Text2 see  now\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  100"), 3, "tap HuoDong/praise"), game.Screen());
			Assert.Contains("Option=Activity Method=activityIknow params=[\"2\"]", Log(game));
		}
	}

	static JsonNode SignInConfig()
	{
		JsonObject days = new JsonObject();
		for (int k = 0; k < 7; k++)
		{
			days[k.ToString()] = JsonNode.Parse("{\"Day\":" + (k + 1) + ",\"RewardID\":{\"Gold\":" + (100 * (k + 1)) + "}}");
		}
		return JsonNode.Parse("{\"LoginData\":" + days.ToJsonString() + ",\"EndTime\":0,\"Stage\":1,\"Day\":2}");
	}

	// The reward hub's tabs in list order, each with its badge count ("" when none).
	static System.Collections.Generic.List<HuoDongTabBtn> Tabs()
	{
		UnityEngine.GameObject page = UnityEngine.GameObject.Find("LingJiangPage");
		object list = Type.GetType("LingJiangPage, Assembly-CSharp").GetField("_btnList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.GetValue(page.GetComponent(Type.GetType("LingJiangPage, Assembly-CSharp")));
		UIScrollList tabs = (UIScrollList)list;
		System.Collections.Generic.List<HuoDongTabBtn> result = new System.Collections.Generic.List<HuoDongTabBtn>();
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
				user["LoginAward"] = 0;
			});
			Assert.True(game.Run(() => game.Screen().Contains("LingJiangPage"), 3, "tap MainPageInfo/ico_jiangli"), game.Screen());
			System.Collections.Generic.List<string> names = Tabs().ConvertAll(t => t.TexStateButton.spriteText.st.Text + (t.gameObject.GetComponentInChildren<NumberSprite>() != null ? "*" : ""));
			// Tabs with something to take come first and carry a badge; the closed God of Wealth tab is hidden.
			Assert.Equal("JiangLi_2*", names[1]);
			Assert.DoesNotContain("JiangLi_7", names);
			Assert.Contains("WujiangYuan", names);
			// The bond draw opens at level 25.
			Tabs().Find(t => t.TexStateButton.spriteText.st.Text == "WujiangYuan").TexStateButton.ButtonCallBack();
			Assert.True(game.Run(() => game.Screen().Contains("FUNCTION_LOCK_UNTIL_XX_LEVEL 25"), 2), game.Screen());
			Assert.DoesNotContain("DestinyPanel", game.Screen());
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
				user["LoginEveryDayIsComplete"] = 0;
			});
			game.Reply("TaskNovice.awardQiandao", "{\"result\":\"Succeed\"}");
			Assert.True(game.Run(() => game.Screen().Contains("DI_JI_TIAN 7"), 3, "tap MainPageInfo/ico_jiangli", "tap JiangLi_2"), game.Screen());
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
				user["LoginAwardRand"] = JsonNode.Parse("[\"Gold\",\"Item:4\",\"Item:9\",\"Item:110\",\"CShred:1001\",\"Item:111\",\"Item:112\",\"CShred:1002\"]");
			});
			game.Reply("TaskNovice.newAwardQiandao", "{\"result\":\"Failure\"}");
			Assert.True(game.Run(() => game.Screen().Contains("MeiRiQianDaoTurnTablePanel"), 3, "tap MainPageInfo/ico_jiangli", "tap JiangLi_2"), game.Screen());
			game.Run(() => false, 1, "tap JiangLi/ling");
			Assert.DoesNotContain("MeiRiQianDaoTurnTable\n", game.Screen());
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
			Assert.InRange(GameDataMng.UserInfo.LastReflashTimer, 3590f, 3599f);
			Assert.True(game.Run(() => game.Screen().Contains("XuanShang_ShuaXinXiaoHao 10"), 2, "tap SHOU_DONG_SHUA_XIN"), game.Screen());
			game.Run(() => false, 1, "tap " + MLString.QUE_DING);
			Assert.Contains("Option=DailyTask Method=getTaskList params=[\"1\"]", Log(game));
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  50"), 3, "tap XuanShang_LingJiang"), game.Screen());
			Assert.Contains("Option=DailyTask Method=finishTask params=[\"7\"]", Log(game));
			Assert.Contains("XuanShang_WanChengShu 2/5", game.Screen());
			game.Run(() => false, 1, "tap DIAN_JI_LING_QU", "tap XuanShang_JieShou");
			Assert.Contains("Option=DailyTask Method=acceptTask params=[\"8\"]", Log(game));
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
				user["AccRecharge"] = 50;
				user["VipRewardFlag"] = 1;
			});
			game.Reply("TaskNovice.awardVipGift", "{\"result\":\"Succeed\"}");
			Assert.True(game.Run(() => game.Screen().Contains("VipPage"), 3, "tap MainPageInfo/menu_zhaomu", "tap _VIP"), game.Screen());
			Assert.Contains("ProgressValue \"50/100\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("VipWelfarePage"), 3, "tap DailyWelfare"), game.Screen());
			GameDataMng.GameInfo.VipRewardConfig[1] = new bagReward { Gold = 70 };
			game.Host.Wait(0.5f);
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  70"), 3, "tap LING_QU"), game.Said() + game.Screen());
			game.Run(() => false, 0.5f, "tap DIAN_JI_LING_QU");
			Assert.True(game.Run(() => game.Screen().Contains("UnionDailyReward_HaveGot"), 2, "tap LING_QU"), game.Screen());
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(Log(game), "awardVipGift"));
		}
	}
}
