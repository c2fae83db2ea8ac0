/*
 * Drives the card screens of a running TestGame. Each test registers canned server replies, signs
 * in with a built player and taps through the pages. It then checks the text dump from Screen and
 * the request lines in the log file. Each Run pairs a wait condition and a limit with the commands
 * to send, and Assert.True gets the screen dump as its message so a failed step shows what was on
 * screen. Replies are registered before the tap that sends their request, and the breakthrough and
 * bag tests re-register one mid-test so the next call of that request gets a new answer.
 */
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

public class CardTests
{
	// The signed-in user with five cards: 1 (in the line-up), 3, 4 and 5 of its kind, and 2.
	const string Cards = "\"cards\":{\"1\":{\"ID\":1,\"OrgCardID\":1001,\"Exp\":100,\"UseStatus\":1},\"2\":{\"ID\":2,\"OrgCardID\":1002},"
		+ "\"3\":{\"ID\":3,\"OrgCardID\":1001,\"Exp\":200},\"4\":{\"ID\":4,\"OrgCardID\":1001},\"5\":{\"ID\":5,\"OrgCardID\":1001,\"Exp\":300}}";

	// Signs in with the sign-in reply's members replaced by those of more (members, each followed by a comma) and the cards given.
	static void SignIn(TestGame game, string more = "", string cards = Cards)
	{
		// The extra members go straight after the opening brace and the card list closes the
		// object, so a cards argument replaces the default five cards whole rather than adding to
		// them.
		JsonObject user = game.Player("{" + more + cards + "}");
		game.SignIn(user, "cMainPageList");
		game.Host.Wait(1);
	}

	// The card details of the generals list's last row.
	static void OpenLastCard(TestGame game)
	{
		// The generals button's tap target has the card count and MaxCardNum in its label, so it
		// is built from GameDataMng.UserInfo at call time and has to follow the sign-in that fills
		// it.
		Assert.True(game.Run(() => game.Screen().Contains("AllWuJiangPage"), 2, "tap ZhuYe_WuJiang  " + GameDataMng.UserInfo.cards.Count + " " + GameDataMng.UserInfo.MaxCardNum), game.Screen());
		Assert.True(game.Run(() => game.Screen().Contains("SkillDescr"), 2, "tap XUAN_ZE"), game.Screen());
	}

	/// <summary>
	/// Reads the whole log each time, so Contains finds any request sent so far in the test, not
	/// only the latest.
	/// </summary>
	static string Log(TestGame game)
	{
		return File.ReadAllText(game.Log);
	}

	[Fact]
	public void AwakeningTakesTwoMaterialsAndShowsTheGainedCard()
	{
		using (TestGame game = new TestGame())
		{
			// Registered before sign-in so the compose request finds it: card 4 gains ComN 2 and
			// ATN 50, while 3 and 5 come back null and stop being offered as materials.
			game.Reply("userComposeCard", "{\"result\":\"Succeed\",\"UserInfo\":{\"cards\":{\"4\":{\"ComN\":2,\"ATN\":50},\"3\":null,\"5\":null}}}");
			SignIn(game);
			// The last row is card 4; its free materials 3 and 5 come picked.
			OpenLastCard(game);
			Assert.True(game.Run(() => game.Screen().Contains("JueXingPage"), 2, "tap JUE_XING"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("DIAN_JI_PING_MU_JI_XU"), 4, "tap 确定"), game.Screen());
			// The first list is the awakened card followed by its materials: 4, then 3 and 5.
			Assert.Contains("Option=userComposeCard Method= params=[\"4,3,5\",\"0\"]", Log(game));
			// The +50 matches the ATN the reply gave card 4.
			Assert.True(game.Run(() => game.Screen().Contains("GongJi \"GONG_JI150+50\""), 3, "tap ShouYe/shouyeBg"), game.Screen());
			// Back on the page only the card in the line-up is left, which is no material.
			Assert.True(game.Run(() => game.Screen().Contains("JueXingPage"), 3, "tap 确定"), game.Screen());
			// With 3 and 5 gone and card 1 held in the line-up, nothing is left to pick, so 确定 now
			// shows the shortage tip.
			Assert.True(game.Run(() => game.Screen().Contains("Tip \"SuCai_BuZuo\""), 2, "tap 确定"), game.Screen());
		}
	}

	[Fact]
	public void AGradeFourCardAwakensAgain()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("userComposeCard", "{\"result\":\"Succeed\",\"UserInfo\":{\"cards\":{\"4\":{\"ComN\":2},\"3\":null}}}");
			// Card 4, the last row, was awakened once; card 3 is its material.
			SignIn(game, "", "\"cards\":{\"1\":{\"ID\":1,\"OrgCardID\":1003,\"Exp\":100,\"UseStatus\":1},\"3\":{\"ID\":3,\"OrgCardID\":1003,\"Exp\":300},"
				+ "\"4\":{\"ID\":4,\"OrgCardID\":1003,\"ComN\":1}}");
			OpenLastCard(game);
			Assert.True(game.Run(() => game.Screen().Contains("JueXingPage"), 2, "tap JUE_XING"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("DIAN_JI_PING_MU_JI_XU"), 4, "tap 确定"), game.Screen());
			// With card 1 in the line-up, card 3 is the only free card of kind 1003, and the
			// request takes just it.
			Assert.Contains("Option=userComposeCard Method= params=[\"4,3\",\"0\"]", Log(game));
		}
	}

	[Fact]
	public void BreakThroughsTakeOneMaterialOfTheKindEachAndTheRebirthFlag()
	{
		using (TestGame game = new TestGame())
		{
			// Gold 700 here and 200 in the next reply differ by the 500 the second step asks. Card
			// 2, the line-up card in the last row, is the one broken through, and the other two of
			// kind 1001 go one per step.
			game.Reply("userComposeCard", "{\"result\":\"Succeed\",\"UserInfo\":{\"Gold\":700,\"cards\":{\"2\":{\"ComN\":5},\"3\":null}}}");
			SignIn(game, "", "\"cards\":{\"3\":{\"ID\":3,\"OrgCardID\":1001,\"Exp\":3500},\"4\":{\"ID\":4,\"OrgCardID\":1001,\"Exp\":3500},"
				+ "\"2\":{\"ID\":2,\"OrgCardID\":1001,\"Exp\":3500,\"ComN\":4,\"UseStatus\":1}}");
			OpenLastCard(game);
			// The 300 is asked while card 2 is at ComN 4.
			Assert.True(game.Run(() => game.Screen().Contains("NeedYinLiang \"TONG_QIAN 300\""), 2, "tap TuPo"), game.Screen());
			// The zhuanshengdan tap before 确定 is what makes the second list 0,1; the later step,
			// sent without it, logs 0,0.
			Assert.True(game.Run(() => game.Screen().Contains("DIAN_JI_PING_MU_JI_XU"), 4, "tap zhuanshengdan", "tap 确定"), game.Screen());
			Assert.Contains("Option=userComposeCard Method= params=[\"2,3\",\"0,1\"]", Log(game));
			Assert.Contains("DengJi \"DENG_JI3 36\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("GainWuJiangPage_JueXing"), 3, "tap ShouYe/shouyeBg"), game.Screen());
			// The next step asks the silver of ComN 5 and takes the other card of the kind, though the name now reads CARD_1001+1.
			Assert.True(game.Run(() => game.Screen().Contains("NeedYinLiang \"TONG_QIAN 500\""), 3, "tap 确定"), game.Screen());
			// Registered after the first request so the second call gets this reply, which brings
			// card 2 to ComN 6 and nulls card 4.
			game.Reply("userComposeCard", "{\"result\":\"Succeed\",\"UserInfo\":{\"Gold\":200,\"cards\":{\"2\":{\"ComN\":6},\"4\":null}}}");
			Assert.True(game.Run(() => game.Screen().Contains("DIAN_JI_PING_MU_JI_XU"), 4, "tap 确定"), game.Screen());
			Assert.Contains("Option=userComposeCard Method= params=[\"2,4\",\"0,0\"]", Log(game));
		}
	}

	[Fact]
	public void AGiftRaisesTheFavourOfTheChosenGeneral()
	{
		using (TestGame game = new TestGame())
		{
			// Item 40 drops from 2 to 1 and card 1 gets Favorability 30; the screen shows both
			// once the gift is sent.
			game.Reply("userCard.sendGift", "{\"result\":\"Succeed\",\"UserInfo\":{\"userItem\":{\"40\":1},\"cards\":{\"1\":{\"Favorability\":30}}}}");
			SignIn(game, "\"Level\":20,\"userItem\":{\"40\":2},");
			Assert.True(game.Run(() => game.Screen().Contains("Text \"ITEM_40 x2\""), 2, "tap MainPageInfo/ico_haogan"), game.Screen());
			// The first card is the one chosen at first.
			Assert.True(game.Run(() => game.Screen().Contains("Favor \"Favor30\""), 3, "tap ITEM_40 x2"), game.Screen());
			Assert.Contains("Option=userCard Method=sendGift params=[\"40\",\"1\"]", Log(game));
			Assert.Contains("Text \"ITEM_40 x1\"", game.Screen());
		}
	}

	[Fact]
	public void ALineUpPlaceTakesAnotherCard()
	{
		using (TestGame game = new TestGame())
		{
			// The reply moves UseStatus 1 from card 1 to card 2, and with it the main page's
			// picture changes from Cards/1003 to Cards/1002.
			game.Reply("userChooseCards", "{\"result\":\"Succeed\",\"UserInfo\":{\"cards\":{\"1\":{\"UseStatus\":0},\"2\":{\"UseStatus\":1}}}}");
			SignIn(game, "", "\"cards\":{\"1\":{\"ID\":1,\"OrgCardID\":1003,\"UseStatus\":1},\"2\":{\"ID\":2,\"OrgCardID\":1002}}");
			Assert.Contains("Cards/1003", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("DianJi_TuPian_GengHuan"), 2, "tap MainPageInfo/menu_zhenrong"), game.Screen());
			// The picture of the place opens the cards; the last row is card 2.
			Assert.True(game.Run(() => game.Screen().Contains("XuanZe_GengHuan_Wujiang"), 2, "tap card"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Name \"SHU CARD_1002 Lv 1\""), 2, "tap XUAN_ZE"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Cards/1002"), 3, "tap 确定"), game.Screen());
			// The first value is the card put into the place; the second is empty here.
			Assert.Contains("Option=userChooseCards Method= params=[\"2\",\"\"]", Log(game));
			Assert.DoesNotContain("Cards/1003", game.Screen());
		}
	}

	[Fact]
	public void TheChooserOfAPlaceWhoseCardListsLastLeavesNoRowsBehind()
	{
		using (TestGame game = new TestGame())
		{
			string cards = "\"1\":{\"ID\":1,\"OrgCardID\":1001,\"UseStatus\":1}";
			// Card 1 is written before the loop, so the loop adds cards 2 to 10: nine rows of kind
			// 1002 for the chooser.
			for (int i = 2; i <= 10; i++)
			{
				cards += ",\"" + i + "\":{\"ID\":" + i + ",\"OrgCardID\":1002}";
			}
			SignIn(game, "", "\"cards\":{" + cards + "}");
			Assert.True(game.Run(() => game.Screen().Contains("DianJi_TuPian_GengHuan"), 2, "tap MainPageInfo/menu_zhenrong"), game.Screen());
			// The chooser scrolls to the place's card, its last row; closed, it takes all its rows with it.
			Assert.True(game.Run(() => game.Screen().Contains("XuanZe_GengHuan_Wujiang"), 2, "tap card"), game.Screen());
			Assert.True(game.Run(() => !game.Screen().Contains("ChooseWuJiangPage"), 2, "tap FAN_HUI"), game.Screen());
			// No chooser rows may stay after FAN_HUI, and the next tap must open the chooser
			// again.
			Assert.DoesNotContain("WuJiangChooseItem", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("XuanZe_GengHuan_Wujiang"), 2, "tap card"), game.Screen());
		}
	}

	[Fact]
	public void AFullRosterDismissesTwoChosenGenerals()
	{
		using (TestGame game = new TestGame())
		{
			// MaxCardNum 5 against the five default cards makes the roster full, which the 5/5
			// count later shows.
			SignIn(game, "\"MaxCardNum\":5,\"YuanBao\":730,\"userItem\":{},\"PYuanBao50CTime\":0,\"FirstPump1\":1,\"FirstPump2\":1,\"FirstPump3\":1,"
				+ "\"Activity\":{\"Notice\":{},\"Config\":{\"WanLiDiscount\":{\"startTime\":0,\"endTime\":0}}},");
			Assert.True(game.Run(() => game.Screen().Contains("CHOUKA_METHOD_FREERECRUIT_TAG"), 3, "tap MainPageInfo/menu_zhaomu"), game.Screen());
			game.Reply("userSellCards", "{\"result\":\"Succeed\",\"UserInfo\":{\"cards\":{\"4\":null,\"3\":null}}}");
			// The condition never holds, so this call only sends the tap and waits out its limit;
			// its result is not checked.
			game.Run(() => false, 2, "tap CHOUKA_METHOD_FREERECRUIT_TAG");
			Assert.True(game.Run(() => game.Screen().Contains("ZHAO_MU_WU_JIANG_YI_MANG"), 2, "tap CHOUKA_METHOD_FREERECRUIT_TAG"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("CardNum \"5/5\""), 2, "tap QIAN_SAN_WU_JIANG"), game.Screen());
			Assert.Contains("Title \"XUAN_ZE_CHU_SHOU_WU_JIANG\"", game.Screen());
			// The line-up's card 1 is not offered; a chosen row says so, and the next tap takes the row above it.
			Assert.True(game.Run(() => game.Screen().Split("Text \"UnionPost_Selected\"").Length == 3, 2, "tap XUAN_ZE", "tap XUAN_ZE"), game.Screen());
			// Selling two leaves three of five, matching the reply that nulls 4 and 3; the log
			// keeps them in the order they were chosen.
			Assert.True(game.Run(() => game.Screen().Contains("CardNum \"3/5\""), 3, "tap WuJiang_ChuShou"), game.Screen());
			Assert.Contains("Option=userSellCards Method= params=[\"4,3\"]", Log(game));
		}
	}

	[Fact]
	public void ShardsAreExchangedForTheirCardAndScrapsShow()
	{
		using (TestGame game = new TestGame())
		{
			// The reply leaves 5 shards of kind 1003 and adds card 6 of that kind.
			game.Reply("userItem.useCardShred", "{\"result\":\"Succeed\",\"UserInfo\":{\"userCardShred\":{\"1003\":5},\"cards\":{\"6\":{\"ID\":6,\"OrgCardID\":1003}}}}");
			SignIn(game, "\"userCardShred\":{\"1002\":3,\"1003\":45},\"EquipScrap\":{\"2001\":4},");
			Assert.True(game.Run(() => game.Screen().Contains("ShredNum \"45/40\""), 2, "tap ZhuYe_WuJiang  " + GameDataMng.UserInfo.cards.Count + " " + GameDataMng.UserInfo.MaxCardNum), game.Screen());
			Assert.Contains("ShredNum \"3/20\"", game.Screen());
			Assert.Contains("Number \"HUO_DE_DAO_JU_1 EQUIP_2001SUI_PIAN 4\"", game.Screen());
			Assert.Contains("ScrapNum \"4/10\"", game.Screen());
			// The last row's 45 shards of the 40 that card 1003 takes are exchanged for it.
			Assert.True(game.Run(() => game.Screen().Contains("Tip \"DuiHuan_ChengGong\""), 3, "tap DuiHuan"), game.Screen());
			Assert.Contains("Option=userItem Method=useCardShred params=[\"1003\"]", Log(game));
			Assert.Contains("ShredNum \"5/40\"", game.Screen());
			Assert.Contains("Name \"CARD_1003\"", game.Screen());
			// With 5 of 40 left, a second exchange only brings up the shortage tip.
			Assert.True(game.Run(() => game.Screen().Contains("Tip \"WU_HUN_BU_ZU\""), 2, "tap DuiHuan"), game.Screen());
		}
	}

	[Fact]
	public void TheBagUsesAnItemThroughTheCountDialogAndOpensAChest()
	{
		using (TestGame game = new TestGame())
		{
			// The reply sets item 4 to 0, and its row then leaves the bag.
			game.Reply("userItem.useItem", "{\"result\":\"Succeed\",\"UserInfo\":{\"userItem\":{\"4\":0}}}");
			SignIn(game, "\"userItem\":{\"4\":3,\"10\":1},");
			Assert.True(game.Run(() => game.Screen().Contains("daoJuNum \"YONG_YOU_SHU3\""), 3, "tap MainPageInfo/menu_zhaomu", "tap BAO_GUO"), game.Screen());
			Assert.Contains("daoJuName \"ITEM_10\"", game.Screen());
			// All three of item 4, through the count dialog; the row goes.
			Assert.True(game.Run(() => game.Screen().Contains("QING_XUAN_ZE_SHI_YONG"), 2, "tap LIANXU_SHIYONG"), game.Screen());
			// bottonjia_max raises the count to all three held before QUE_REN sends it.
			Assert.True(game.Run(() => !game.Screen().Contains("ITEM_4"), 3, "tap CommonBtnUI/bottonjia_max", "tap QUE_REN"), game.Screen());
			Assert.Contains("Option=userItem Method=useItem params=[\"4\",\"3\",\"user\",\"10001\"]", Log(game));
			// The chest, item 10, held 100 coins.
			game.Reply("userItem.useItem", "{\"result\":\"Succeed\",\"UpdateMsg\":{\"Gold\":100},\"UserInfo\":{\"userItem\":{\"10\":0}}}");
			// Swapped in after the first use, this reply's UpdateMsg gives 100 Gold, shown as the
			// reward name, and sets item 10 to 0.
			Assert.True(game.Run(() => game.Screen().Contains("name \"TONG_QIAN  100\""), 3, "tap KAI_QI"), game.Screen());
			Assert.Contains("Option=userItem Method=useItem params=[\"10\",\"1\",\"user\",\"10001\"]", Log(game));
			Assert.True(game.Run(() => game.Screen().Contains("DANG_QIAN_MEI_DAO_JU"), 3, "tap ShouYe/shouyeBg"), game.Screen());
		}
	}
}
