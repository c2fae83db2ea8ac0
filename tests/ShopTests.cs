using System.IO;
using System.Text.Json.Nodes;
using Xunit;

public class ShopTests
{
	// Signs in as a level-30 VIP 1 player with 1000 gold and 200 yuanbao, the given fields laid over the reply.
	static void SignIn(TestGame game, string fields)
	{
		// Starts from the copied logIn.json reply, with nothing laid over it yet.
		JsonObject user = game.Player();
		user["Level"] = 30;
		user["Vip"] = 1;
		user["EnableVIP"] = 1;
		user["YuanBao"] = 200;
		// The test's fields are laid over the defaults set here.
		user["Union"] = JsonNode.Parse("{\"ID\":0}");
		user["buyGiftLess"] = new JsonObject();
		user["Activity"] = JsonNode.Parse("{\"Notice\":{},\"Config\":{}}");
		// Lay replaces each top-level member whole, so an "Activity" given by a test drops the
		// empty Notice and Config set just above.
		TestGame.Lay(user, fields);
		game.Reply("logIn", user.ToJsonString());
		game.Reply("pumpingCard.getRecruitMsg", "{\"Message\":{}}");
		// Waits for the login page, types the account and password, then waits until this control
		// name shows on the screen.
		game.SignIn("MainPageInfo/ico_jiangli");
	}

	[Fact]
	public void TheItemShopPagesFiltersPricesAndKeepsItsLimits()
	{
		// Dispose kills the server process, even when an assertion throws.
		using (TestGame game = new TestGame())
		{
			// Activity 13 sells item 12 at 35 and activity 75 gives one for two; item 12 is capped out, item 2 capped at 3, item 10 at 0 today.
			SignIn(game, "{\"Activity\":{\"Notice\":{\"13\":{\"ID\":13,\"STime\":0,\"ETime\":1800000000},\"75\":{\"ID\":75,\"STime\":0,\"ETime\":1800000000}},"
				+ "\"Config\":{\"DaojuDazheInfo\":{\"12\":35},\"ItemCountConfig\":{\"12\":{\"buy\":2,\"give\":1}}}},"
				+ "\"user_config\":{\"2\":{\"num\":3,\"flag\":1},\"12\":{\"num\":0,\"flag\":0}},\"limitEveryDay\":{\"10\":{\"item_count\":0}},\"userItem\":{}}");
			// This reply also sets item 2's daily count to 9, which the max-button check further
			// down depends on.
			game.Reply("userItem.shopBuyItem", "{\"result\":\"Succeed\",\"UserInfo\":{\"Gold\":500,\"userItem\":{\"14\":1},\"limitEveryDay\":{\"2\":{\"item_count\":9}}}}");
			// Each tap is retried every frame until its control exists. Frames then run for up to
			// 3 seconds, and the screen text is the failure message.
			Assert.True(game.Run(() => game.Screen().Contains("ShopPanel"), 3, "tap MainPageInfo/menu_zhaomu", "tap ShangCheng_2"), game.Screen());
			string screen = game.Screen();
			// Nine items, eight to a page, the discounted one first.
			Assert.Contains("Index \"1/2\"", screen);
			// The quotes keep "ITEM_1" from matching inside "ITEM_12" or "ITEM_10".
			Assert.True(screen.IndexOf("\"ITEM_12\"") < screen.IndexOf("\"ITEM_1\""), screen);
			// The trailing newline requires this price value to end its line.
			Assert.Contains("price \"70YUAN_BAO\"\n", screen);
			Assert.Contains("price \"35YUAN_BAO\"", screen);
			Assert.Contains("BuyFeedback \"Buy2Give1\"", screen);
			// Matches the num of 3 that user_config gives item 2.
			Assert.Contains("limit_num \"3\"", screen);

			// Page two reuses the first row, which item 12's cap had shut: item 14 is paid in gold and buys again.
			Assert.True(game.Run(() => game.Screen().Contains("Index \"2/2\""), 2, "tap BtnTexture/next"), game.Screen());
			// The gold price shows the row now holds item 14.
			Assert.Contains("price \"500TONG_QIAN\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("cQueRenPage"), 2, "tap GOU_MAI"), game.Screen());
			Assert.Contains("ZongJiaValue \"500 TONG_QIAN\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Reward \""), 3, "tap QUE_REN"), game.Screen());
			// The parameters are the item id and the count.
			Assert.Contains("Option=userItem Method=shopBuyItem params=[\"14\",\"1\"]", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("SHENG_YU COMMON_YELLOW1"), 3, "tap DIAN_JI_LING_QU"), game.Screen());

			// Hot items: 2 and 12; item 2 buys at most its cap of 3 though 200 yuanbao pay for 5 and today allows 9.
			Assert.True(game.Run(() => game.Screen().Contains("Index \"1/1\""), 2, "tap CommonBtnUI/renqi"), game.Screen());
			// The hot list leaves out item 1.
			Assert.DoesNotContain("\"ITEM_1\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("cQueRenPage"), 2, "tap GOU_MAI"), game.Screen());
			// Max picks the smallest of the cap 3, the 5 that 200 yuanbao pay for and today's 9,
			// so Num shows 3.
			Assert.True(game.Run(() => game.Screen().Contains("Num \"3\""), 2, "tap CommonBtnUI/bottonjia_max"), game.Screen());
			Assert.True(game.Run(() => !game.Screen().Contains("cQueRenPage"), 2, "tap QU_XIAO"), game.Screen());

			// Bags: item 10 alone, sold out for today, so its button does nothing.
			Assert.True(game.Run(() => !game.Screen().Contains("\"ITEM_2\""), 2, "tap CommonBtnUI/fudai"), game.Screen());
			Assert.Contains("\"ITEM_10\"", game.Screen());
			// The condition never holds, so this taps and then runs half a second of frames,
			// giving a dialog time to open before the check below.
			game.Run(() => false, 0.5f, "tap GOU_MAI");
			Assert.DoesNotContain("cQueRenPage", game.Screen());
			// Other items leave out item 11, which is not a shop item.
			Assert.True(game.Run(() => game.Screen().Contains("\"ITEM_1\""), 2, "tap CommonBtnUI/yaoshibaoxiang"), game.Screen());
			Assert.Contains("Index \"1/1\"", game.Screen());
		}
	}

	[Fact]
	public void GiftPacksKeepTheVipGateAndTheDailyCountAndABuyShowsTheChest()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, "{\"userItem\":{\"201\":1,\"202\":2}}");
			game.Reply("userItem.shopBuyItem", "{\"result\":\"Succeed\",\"UserInfo\":{\"Gold\":500,\"userItem\":{\"201\":1,\"202\":3}}}");
			// A gold total of 300 is what the name check after the buy expects.
			game.Reply("userItem.useItem", "{\"result\":\"Succeed\",\"UpdateMsg\":{\"Gold\":300}}");
			Assert.True(game.Run(() => game.Screen().Contains("LibaoPanel"), 3, "tap MainPageInfo/menu_zhaomu", "tap LiBao_2"), game.Screen());
			string screen = game.Screen();
			Assert.Contains("Text \"Yiyongyou\"", screen);
			Assert.Contains("Price \"JiaGe 500 TONG_QIAN\"", screen);
			// One buy is left today; after the buy it reads 0.
			Assert.Contains("HasNum \"JinriKeGoumaiCishu 1\"", screen);
			Assert.Contains("Text \"Goumai_XuyaoVIP 3\"", screen);

			Assert.True(game.Run(() => game.Screen().Contains("name \"TONG_QIAN  300\""), 3, "tap GOU_MAI"), game.Screen());
			string log = File.ReadAllText(game.Log);
			// The buy is sent before the use of the same item, 202.
			Assert.True(log.IndexOf("Method=shopBuyItem params=[\"202\",\"1\"]") < log.IndexOf("Method=useItem params=[\"202\",\"1\",\"user\",\"10001\"]"), log);
			// The list comes back with today's buys used up, and its button does nothing.
			Assert.True(game.Run(() => game.Screen().Contains("HasNum \"JinriKeGoumaiCishu 0\""), 3, "tap DIAN_JI_LING_QU"), game.Screen());
			game.Run(() => false, 0.5f, "tap GOU_MAI");
			// Exactly one buy request in the whole log means the second tap sent nothing.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(game.Log), "shopBuyItem"));
			// The player signed in at VIP 1, below the 3 shown, so this control opens the VIP
			// page.
			Assert.True(game.Run(() => game.Screen().Contains("VipPage"), 2, "tap Goumai_XuyaoVIP 3"), game.Screen());
		}
	}

	[Fact]
	public void TheMysticalShopSellsForHunyuAndRefreshesFreeThenByTokenThenForYuanbao()
	{
		using (TestGame game = new TestGame())
		{
			// Item 37's count is what hunyu_num shows. A timer of 0 lets the first fetch go free.
			SignIn(game, "{\"userItem\":{\"37\":50},\"MysticalShopCtime\":0}");
			// This reply sets the timer running, so the later manual refresh costs something.
			game.Reply("MysticalShop.getGoods", "{\"goods\":{\"0\":{\"id\":2,\"name\":\"CARD_1001\",\"item_type\":\"Card\",\"item_id\":1001,\"item_count\":1,\"cost\":30,\"had_buy\":1},"
				+ "\"1\":{\"id\":1,\"name\":\"ITEM_4\",\"item_type\":\"Item\",\"item_id\":4,\"item_count\":2,\"cost\":10,\"had_buy\":0}},\"UserInfo\":{\"MysticalShopCtime\":3600}}");
			game.Reply("MysticalShop.buyGood", "{\"result\":\"Succeed\",\"Reward\":{\"Item\":{\"4\":2}},\"UserInfo\":{\"userItem\":{\"37\":40,\"4\":2}}}");
			// 180 yuanbao is 200 less the refresh's 20, and item 38 is the refresh token that
			// shuaxinfu_num shows.
			game.Reply("MysticalShop.refreshGoods", "{\"goods\":{\"0\":{\"id\":5,\"name\":\"ITEM_9\",\"item_type\":\"Item\",\"item_id\":9,\"item_count\":1,\"cost\":100,\"had_buy\":0}},"
				+ "\"UserInfo\":{\"YuanBao\":180,\"userItem\":{\"37\":40,\"38\":1}}}");
			Assert.True(game.Run(() => game.Screen().Contains("ShenMiShangDian"), 3, "tap MainPageInfo/ico_jiangli"), game.Screen());
			// The timer has run out: one free fetch.
			Assert.True(game.Run(() => game.Screen().Contains("ItemName \"ITEM_4\""), 3, "tap ShenMiShangDian"), game.Screen());
			// Only one fetch was made on opening.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(game.Log), "getGoods"));
			Assert.Contains("hunyu_num \"50\"", game.Screen());

			Assert.True(game.Run(() => game.Screen().Contains("contentText \"QUE_REN_GOU_MAI 10HunYu\""), 2, "tap GoblinBtn"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("name \"ITEM_4  x2\""), 3, "tap QUE_REN"), game.Screen());
			Assert.Contains("Option=MysticalShop Method=buyGood params=[\"1\"]", File.ReadAllText(game.Log));
			Assert.Contains("hunyu_num \"40\"", game.Screen());
			// After the purchase, a tap on the goods button opens no prompt.
			game.Run(() => false, 0.5f, "tap DIAN_JI_LING_QU", "tap GoblinBtn");
			Assert.DoesNotContain("contentText", game.Screen());

			// No token while the timer runs: 20 yuanbao after a confirm.
			Assert.True(game.Run(() => game.Screen().Contains("ShenMiShangDian_ShuaXinQueRen"), 2, "tap SHOU_DONG_SHUA_XIN"), game.Screen());
			// The confirm dialog shows before any refresh request is sent.
			Assert.DoesNotContain("refreshGoods", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("ItemName \"ITEM_9\""), 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("shuaxinfu_num \"1\"", game.Screen());
			// 100 hunyu is more than the 40 held.
			Assert.True(game.Run(() => game.Screen().Contains("contentText \"HunYuBuZu\""), 2, "tap GoblinBtn"), game.Screen());
			game.Run(() => false, 0.5f, "tap QU_XIAO");
			// With a token the refresh goes at once.
			Assert.True(game.Run(() => System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(game.Log), "refreshGoods").Count == 2, 3, "tap SHOU_DONG_SHUA_XIN"), game.Screen());
			Assert.DoesNotContain("ShenMiShangDian_ShuaXinQueRen", game.Screen());
		}
	}
}
