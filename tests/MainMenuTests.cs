using System;
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

public class MainMenuTests
{
	// Signs in as a level-30 player whose reply carries what the menu's screens read, with the replies those screens ask for.
	static void SignIn(TestGame game, StringWriter errors, string until = "MiddleBtnList")
	{
		JsonObject user = JsonNode.Parse(File.ReadAllText(Path.Combine(game.Replies, "logIn.json"))).AsObject();
		user["Level"] = 30;
		user["Guide"] = JsonNode.Parse("{\"0\":1,\"1000\":1}");
		user["Union"] = JsonNode.Parse("{\"ID\":0}");
		user["BigBossSessionInfo"] = JsonNode.Parse("{\"Session\":1}");
		user["userItem"] = JsonNode.Parse("{\"4\":3,\"14\":1}");
		foreach (string name in new[] { "userEquip", "userCardShred", "EquipScrap", "buyGiftLess" })
		{
			user[name] = new JsonObject();
		}
		game.Reply("logIn", user.ToJsonString());
		game.Reply("ActionWorldBoss.getActionNum", "{\"BossAction\":0,\"PlayerAction\":0,\"HaveBoss\":0}");
		game.Reply("userFighting.showFightingUser", "{}");
		game.Reply("DailyTask.getTaskList", "{\"lastTime\":0,\"TaskMaxNum\":5,\"TaskCompleted\":0,\"dailyTask\":{}}");
		game.Reply("pumpingCard.getRecruitMsg", "{\"Message\":{}}");
		game.Reply("BossSeasonRank", "{}");
		game.Reply("userItem.shopBuyItem", "{\"result\":\"Succeed\"}");
		game.Reply("userItem.useItem", "{\"result\":\"Succeed\"}");
		game.Reply("userFriends.userFriendsList", "{}");
		game.Reply("arena", "{}");
		game.Reply("userMessage.systemMessage", "{}");
		Console.SetError(errors);
		Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")));
		game.Host.Wait(1);
		Assert.True(game.Run(() => game.Screen().Contains(until), 5, "type account tester01", "type password secret01", "tap login"), game.Screen());
	}

	[Fact]
	public void EachMenuButtonOpensItsScreenAndHomeReturns()
	{
		StringWriter errors = new StringWriter();
		TextWriter stderr = Console.Error;
		try
		{
			using (TestGame game = new TestGame())
			{
				SignIn(game, errors);
				string[] buttons =
				{
					"menu_zhenrong ZhenRongPage", "menu_renwu cMapMainUI", "menu_gongcheng GeRenZhanPage", "menu_richang MeiRiRenWuPage",
					"menu_zhaomu BazaarPage", "mid_botton_2 XunLianPage", "mid_botton_4 ArenaPage", "mid_botton_7 UnionPage",
					"mid_botton_8 LianHuaLuPage", "ico_junshi JunShiZhuYanPage", "ico_jiangli LingJiangPage", "ico_youjian MsgSystemPage",
					"ico_haogan FavorPage", "ico_huodong HuoDongPage", "ico_haoyou HaoYouPage", "ico_baoguo BaoGuoPage",
					"ico_kapai AllWuJiangPage", "ico_bangdan BossRankPage", "ico_chongzhi BazaarPage", "ico_tujian ShowAllCardPage",
					"ico_xitong SettingPage",
				};
				foreach (string pair in buttons)
				{
					string[] parts = pair.Split(' ');
					Assert.True(game.Run(() => game.Screen().Contains("  " + parts[1] + "\n"), 3, "tap MainPageInfo/" + parts[0]), pair + "\n" + game.Screen());
					game.Host.Wait(0.3f);
					Assert.True(game.Run(() => game.Screen().Contains("MiddleBtnList"), 3, "tap MainPageInfo/menu_zhuye"), pair + " home\n" + game.Screen());
				}
				Assert.DoesNotContain("Exception", errors.ToString());
				Assert.DoesNotContain("NoReplyFile", errors.ToString());
			}
		}
		finally
		{
			Console.SetError(stderr);
		}
	}

	[Fact]
	public void BuyingAndUsingAnItemGoThroughTheConfirmDialog()
	{
		StringWriter errors = new StringWriter();
		TextWriter stderr = Console.Error;
		try
		{
			using (TestGame game = new TestGame())
			{
				SignIn(game, errors);
				game.Run(() => game.Screen().Contains("ShopPanel"), 3, "tap MainPageInfo/menu_zhaomu", "tap ShangCheng_2");
				// Item 9 is priced in gold (1000 each), so two of them are short of gold, not of yuanbao.
				Assert.True(game.Run(() => game.Screen().Contains("cQueRenPage"), 3, "tap GOU_MAI"), game.Screen());
				Assert.Contains("ZongJiaValue \"1000 TONG_QIAN\"", game.Screen());
				Assert.True(game.Run(() => game.Screen().Contains("contentText"), 3, "tap CommonBtnUI/bottonjia"), game.Screen());
				Assert.Contains("contentText \"YIN_LIANG_BU_ZU\"", game.Screen());
				Assert.Contains("Num \"1\"", game.Screen());
				game.Host.Wait(0.2f);
				Assert.True(game.Run(() => game.Screen().Contains("Reward \""), 3, "tap QUE_REN"), game.Screen());
				Assert.Contains("Option=userItem Method=shopBuyItem params=[\"9\",\"1\"]", File.ReadAllText(game.Log));
				Assert.Contains("Reward \"NING_HUO_DE_LE 1LIANG_CIITEM_9\"", game.Screen());
				Assert.True(game.Run(() => !game.Screen().Contains("cQueRenPage"), 3, "tap DIAN_JI_LING_QU"), game.Screen());
				Assert.DoesNotContain("CheckResultPage", game.Screen());

				// Using: the max button counts the three held.
				PagesRoot.CreatePage<cQueRenPage>(false).SetData(GameDataMng.GameInfo.Item[4], DaojuPageType.UseItems, null);
				Assert.True(game.Run(() => game.Screen().Contains("QING_XUAN_ZE_SHI_YONG"), 3), game.Screen());
				Assert.True(game.Run(() => game.Screen().Contains("Num \"3\""), 3, "tap CommonBtnUI/bottonjia_max"), game.Screen());
				Assert.True(game.Run(() => game.Screen().Contains("SHI_YONG_CHENG_GONG"), 3, "tap QUE_REN"), game.Screen());
				Assert.Contains("Option=userItem Method=useItem params=[\"4\",\"3\",\"user\",\"10001\"]", File.ReadAllText(game.Log));
				Assert.DoesNotContain("Exception", errors.ToString());
			}
		}
		finally
		{
			Console.SetError(stderr);
		}
	}

	[Fact]
	public void TheWelcomeStepOfTheGuideRenamesThePlayer()
	{
		GuidePage.isGuiding = true;
		GuidePage.CurGuideType = (int)GuidePage.GuideType.ZhuYe_HuanYing;
		try
		{
			using (TestGame game = new TestGame())
			{
				game.Reply("Renamed.renamed", "{\"result\":\"Succeed\",\"UserInfo\":{\"NickName\":\"NewName\"}}");
				SignIn(game, new StringWriter(), "ChangeNameCreateText");
				Assert.True(game.Run(() => game.Screen().Contains("name \"NewName\""), 3, "type UITextField NewName", "tap XIU_GAI"), game.Screen());
				Assert.Contains("Option=Renamed Method=renamed params=[\"NewName\"]", File.ReadAllText(game.Log));
				Assert.DoesNotContain("ChangeUnionNamePage", game.Screen());
			}
		}
		finally
		{
			GuidePage.isGuiding = false;
		}
	}

	[Fact]
	public void TheSettingsLeaveAMessageThroughTheMessageSender()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("User.leaveMessage", "{\"result\":\"Succeed\"}");
			SignIn(game, new StringWriter());
			Assert.True(game.Run(() => game.Screen().Contains("LIAN_XI_KE_FU"), 3, "tap MainPageInfo/ico_xitong"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("FA_SONG"), 3, "tap LIAN_XI_KE_FU"), game.Screen());
			Assert.True(game.Run(() => File.ReadAllText(game.Log).Contains("leaveMessage"), 3, "type UITextField the map is slow", "tap FA_SONG"), File.ReadAllText(game.Log));
			Assert.Contains("Option=User Method=leaveMessage params=[\"\",\"the map is slow\"]", File.ReadAllText(game.Log));
		}
	}
}
