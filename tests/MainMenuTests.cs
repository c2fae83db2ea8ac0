/*
 * Drives the signed-in main page through TestGame's scripted taps and canned server replies, then
 * checks the screen dump, the request log and what was written to Console.Error. SignIn fills the
 * player record from game.Player(), registers a reply for every request the menu's screens send,
 * redirects Console.Error into the caller's writer and signs in until a given element shows. Each
 * test then chains game.Run calls (a condition, a limit and the taps to make) and asserts their
 * results. Tests that redirect Console.Error put the saved writer back in a finally block, so a
 * failed assert still restores it for the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

public class MainMenuTests
{
	// Signs in as a level-30 player at the guide's step whose reply carries what the menu's screens read, with the replies those screens ask for.
	static void SignIn(TestGame game, StringWriter errors, string until = "MiddleBtnList", GuidePage.GuideType guide = GuidePage.GuideType.EnterCottage)
	{
		JsonObject user = game.Player();
		user["Level"] = 30;
		user["CurGuideType"] = (int)guide;
		// Two guide steps are marked as done; the step the player is on comes from CurGuideType
		// above.
		user["Guide"] = JsonNode.Parse("{\"0\":1,\"1000\":1}");
		user["Union"] = JsonNode.Parse("{\"ID\":0}");
		user["BigBossSessionInfo"] = JsonNode.Parse("{\"Session\":1}");
		user["userItem"] = JsonNode.Parse("{\"4\":3,\"14\":1}");
		// These members are set to empty objects rather than left as the base record has them, so
		// screens that enumerate them find nothing to list.
		foreach (string name in new[] { "userEquip", "userCardShred", "EquipScrap", "buyGiftLess" })
		{
			user[name] = new JsonObject();
		}
		// Every reply is registered before game.SignIn, because signing in and the first screens
		// send these requests at once; a request with no registered reply shows up as a
		// NoReplyFile line on Console.Error.
		game.Reply("logIn", user.ToJsonString());
		game.Reply("ActionWorldBoss.getActionNum", "{\"BossAction\":0,\"PlayerAction\":0,\"HaveBoss\":0}");
		game.Reply("userFighting.showFightingUser", "{}");
		game.Reply("DailyTask.getTaskList", "{\"lastTime\":0,\"TaskMaxNum\":5,\"TaskCompleted\":0,\"dailyTask\":{}}");
		game.Reply("pumpingCard.getRecruitMsg", "{\"Message\":{}}");
		game.Reply("BossSeasonRank", "{}");
		game.Reply("Union.unionList", "{\"result\":\"Succeed\",\"UnionList\":{}}");
		game.Reply("userItem.shopBuyItem", "{\"result\":\"Succeed\"}");
		game.Reply("userFriends.userFriendsList", "{}");
		game.Reply("arena", "{}");
		game.Reply("userMessage.systemMessage", "{}");
		// The redirect comes before sign-in so exceptions thrown while signing in are also
		// captured and seen by the final asserts.
		Console.SetError(errors);
		// The default marker "MiddleBtnList" is also what the menu test waits for after tapping
		// home, so sign-in ends on the same screen every button is tapped from.
		game.SignIn(until);
	}

	[Fact]
	public void EachMenuButtonOpensItsScreenAndHomeReturns()
	{
		StringWriter errors = new StringWriter();
		// Kept so the finally block can restore the process-wide error writer whatever happens in
		// between.
		TextWriter stderr = Console.Error;
		try
		{
			using (TestGame game = new TestGame())
			{
				SignIn(game, errors);
				// Each button, its screen and a text that the screen shows.
				string[] buttons =
				{
					"menu_zhenrong ZhenRongPage Tip \"DianJi_TuPian_GengHuan\"", "menu_renwu cMapMainUI renwuName \"DI_JI_ZHANG 2  BIGMAP_2\"",
					"menu_gongcheng GeRenZhanPage Title \"ZhanLi_TaoFa\"", "menu_richang MeiRiRenWuPage MissionCompletedText \"XuanShang_WanChengShu 0/5\"",
					"menu_zhaomu BazaarPage YinLiang \"DANGQIAN_TONGQIAN1000\"", "mid_botton_2 XunLianPage xunlianinfo1 \"KAPAI_XUNLIAN_INIT1\"",
					"mid_botton_4 ArenaPage Text \"PVP_DuiShou\"", "mid_botton_7 UnionPage EmptyTip \"UnionFind_EmptyTip\"",
					"mid_botton_8 LianHuaLuPage tip \"LianHuaTip\"", "ico_junshi JunShiZhuYanPage Text \"JUN_SHI_ZHU_YAN_1 50\"",
					"ico_jiangli LingJiangPage Title \"Jiang_li\"", "ico_youjian MsgSystemPage Text \"XI_TONG_XIAO_XI\"",
					"ico_haogan FavorPage TopTip \"Favor_TopTip\"", "ico_huodong HuoDongPage Title \"Activity_Notice\"",
					"ico_haoyou HaoYouPage Text \"WO_DE_HAO_YOU\"", "ico_baoguo BaoGuoPage daoJuNum \"YONG_YOU_SHU3\"",
					"ico_kapai AllWuJiangPage Name \"CARD_1002\"", "ico_bangdan BossRankPage PaiMing \"WODE_PAIMING\"",
					"ico_chongzhi BazaarPage renMinBi \"6\"", "ico_tujian ShowAllCardPage Name \"CARD_5001\"",
					"ico_xitong SettingPage yinXiao \"YING_XIAO\"",
				};
				foreach (string pair in buttons)
				{
					// Split with a count of 3 keeps the text whole even when it holds spaces:
					// "ico_junshi JunShiZhuYanPage Text \"JUN_SHI_ZHU_YAN_1 50\"" gives
					// "ico_junshi", "JunShiZhuYanPage" and "Text \"JUN_SHI_ZHU_YAN_1 50\"".
					string[] parts = pair.Split(' ', 3);
					// The screen name must appear on its own line indented by two spaces, so a
					// name that only appears inside a text, or as the start of a longer name, does
					// not satisfy the check; the failure message carries the row and the whole
					// screen.
					Assert.True(game.Run(() => game.Screen().Contains("  " + parts[1] + "\n"), 3, "tap MainPageInfo/" + parts[0]), pair + "\n" + game.Screen());
					Assert.True(game.Run(() => game.Screen().Contains(parts[2]), 1), pair + "\n" + game.Screen());
					game.Host.Wait(0.3f);
					// Each round ends back on the main page, so every button is tapped from the
					// same starting screen.
					Assert.True(game.Run(() => game.Screen().Contains("MiddleBtnList"), 3, "tap MainPageInfo/menu_zhuye"), pair + " home\n" + game.Screen());
				}
				Assert.DoesNotContain("Exception", errors.ToString());
				// The message keeps only the NoReplyFile lines, so a failure names the requests
				// that had no reply instead of dumping all of the error output.
				Assert.True(!errors.ToString().Contains("NoReplyFile"), string.Join("\n", errors.ToString().Split('\n').Where(l => l.Contains("NoReplyFile"))));
			}
		}
		finally
		{
			Console.SetError(stderr);
		}
	}

	[Fact]
	public void BuyingAnItemGoesThroughTheConfirmDialog()
	{
		StringWriter errors = new StringWriter();
		TextWriter stderr = Console.Error;
		try
		{
			using (TestGame game = new TestGame())
			{
				SignIn(game, errors);
				// This call's result is not asserted; the purchase button tapped next fails its
				// own assert if the shop never opened.
				game.Run(() => game.Screen().Contains("ShopPanel"), 3, "tap MainPageInfo/menu_zhaomu", "tap ShangCheng_2");
				// Item 9 is priced in gold (1000 each), so two of them are short of gold, not of yuanbao.
				Assert.True(game.Run(() => game.Screen().Contains("cQueRenPage"), 3, "tap GOU_MAI"), game.Screen());
				// One item is shown first, with a total of 1000.
				Assert.Contains("ZongJiaValue \"1000 TONG_QIAN\"", game.Screen());
				Assert.True(game.Run(() => game.Screen().Contains("contentText"), 3, "tap CommonBtnUI/bottonjia"), game.Screen());
				Assert.Contains("contentText \"YIN_LIANG_BU_ZU\"", game.Screen());
				// The count stays at 1 after the refused increase, which is why the logged request
				// below asks for one item.
				Assert.Contains("Num \"1\"", game.Screen());
				game.Host.Wait(0.2f);
				Assert.True(game.Run(() => game.Screen().Contains("Reward \""), 3, "tap QUE_REN"), game.Screen());
				// The request carries the item id and the count as strings, item 9 and count 1.
				Assert.Contains("Option=userItem Method=shopBuyItem params=[\"9\",\"1\"]", File.ReadAllText(game.Log));
				Assert.Contains("Reward \"NING_HUO_DE_LE 1LIANG_CIITEM_9\"", game.Screen());
				Assert.True(game.Run(() => !game.Screen().Contains("cQueRenPage"), 3, "tap DIAN_JI_LING_QU"), game.Screen());
				// Closing the reward leaves no result page behind.
				Assert.DoesNotContain("CheckResultPage", game.Screen());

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
		using (TestGame game = new TestGame())
		{
			// The rename reply is registered before sign-in because the guide's welcome step is
			// where sign-in stops.
			game.Reply("Renamed.renamed", "{\"result\":\"Succeed\",\"UserInfo\":{\"NickName\":\"NewName\"}}");
			SignIn(game, new StringWriter(), "ChangeNameCreateText", GuidePage.GuideType.ZhuYe_HuanYing);
			// Tapping the rename button with the field still empty shows the empty-name error and
			// sends no request.
			Assert.True(game.Run(() => game.Screen().Contains("NI_CHENG_WEI_KONG_ERROR"), 3, "tap XIU_GAI"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("name \"NewName\""), 3, "type UITextField NewName", "tap XIU_GAI"), game.Screen());
			Assert.Contains("Option=Renamed Method=renamed params=[\"NewName\"]", File.ReadAllText(game.Log));
			// A condition that is never true makes this call run out its whole limit, giving the
			// game time to move past the rename before the checks.
			game.Run(() => false, 1);
			Assert.DoesNotContain("ChangeUnionNamePage", game.Screen());
			// After the rename, the guide reports that step 1002 was reached.
			Assert.Contains("Option=Guide Method= params=[\"1002\"]", File.ReadAllText(game.Log));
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
			// The first parameter is an empty string and the second is the typed text.
			Assert.Contains("Option=User Method=leaveMessage params=[\"\",\"the map is slow\"]", File.ReadAllText(game.Log));
		}
	}
}
