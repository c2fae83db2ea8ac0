/*
 * Drives the guild screens through a running TestGame. Each test registers canned replies keyed by
 * option and method and signs in as a level-20 player whose guild and member SignIn builds. It
 * then opens the guild from the main page and checks screen text and the request lines in the log.
 * A reply's UserInfo changes only the fields it names, as the prayer test checks. Several tests
 * re-register a reply mid-test so the next call gets another answer, and a few Run calls go
 * unchecked and only send taps.
 */
using System;
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

public class GuildTests
{
	// Signs in as a level-20 member (chief, PLevel 1) of guild 7, or of no guild; edit changes the guild member first.
	static void SignIn(TestGame game, Action<JsonObject> edit = null, bool inGuild = true)
	{
		JsonObject user = game.Player();
		user["Level"] = 20;
		user["UnionRewardFlag"] = 1;
		user["Chagne_captain"] = 1;
		user["userItem"] = JsonNode.Parse("{\"24\":1}");
		user["UnionShopLimit"] = new JsonObject();
		user["UnionShop_level_num"] = new JsonObject();
		user["UnionShopLimit_can_buy"] = JsonNode.Parse("{\"1\":2,\"3\":1}");
		user["Activity"] = JsonNode.Parse("{\"Notice\":{},\"Config\":{\"TaskAward\":{\"ID\":0,\"Num\":0}}}");
		// The four missions differ: 1 and 4 have Complete 0, 2 is complete with Flag 1, and 3 is
		// complete with Flag 2; the mission test shows 2 and hides 3.
		JsonObject member = JsonNode.Parse("{\"ID\":10001,\"UnionID\":7,\"NickName\":\"player10001\",\"PLevel\":1,\"BuyPoint\":300,\"Medal\":40,"
			+ "\"UnionScore\":500,\"PrayerLevel\":1,\"PrayerLeft\":3,\"IdioMission\":{\"1\":{\"ID\":1,\"MapID\":1,\"Complete\":0,\"Flag\":0},"
			+ "\"2\":{\"ID\":2,\"MapID\":2,\"Complete\":100,\"Flag\":1},\"3\":{\"ID\":3,\"MapID\":1,\"Complete\":100,\"Flag\":2},"
			+ "\"4\":{\"ID\":4,\"MapID\":3,\"Complete\":0,\"Flag\":0}}}").AsObject();
		// edit runs on the member before it goes into the union, so a changed PLevel is what
		// sign-in sees.
		if (edit != null)
		{
			edit(member);
		}
		// ChairmanName matches the member's NickName, which the hub shows as the chief.
		JsonObject union = JsonNode.Parse("{\"ID\":7,\"Name\":\"GUILD_7\",\"Level\":2,\"Exp\":2500,\"ChairmanName\":\"player10001\",\"Notice\":\"NOTICE_7\","
			+ "\"MemberNum\":12,\"Rank\":3,\"AutoAdmit\":1,\"ReMissionTimes\":2}").AsObject();
		union["UnionMember"] = member;
		// The union is built either way but attached only when inGuild, so a guildless player
		// signs in with no Union.
		if (inGuild)
		{
			user["Union"] = union;
		}
		game.SignIn(user, "MiddleBtnList");
	}

	static void OpenGuild(TestGame game)
	{
		// Without a guild the same button leads to the guild finder instead, so the guildless
		// tests tap it directly rather than calling this.
		Assert.True(game.Run(() => game.Screen().Contains("UnionHomePage"), 3, "tap MainPageInfo/mid_botton_7"), game.Screen());
	}

	static string Log(TestGame game)
	{
		// The whole log is read on each call, so counts taken with Split include every request
		// made so far in the test.
		return File.ReadAllText(game.Log);
	}

	[Fact]
	public void TheHubShowsTheGuildUpgradesItAndListsApplicants()
	{
		using (TestGame game = new TestGame())
		{
			// Registered before sign-in because the hub asks for the apply list with no tap; its
			// one applicant becomes UnionApplyTip 1, which the Run without commands below waits
			// for.
			game.Reply("Union.unionApplyList", "{\"result\":\"Succeed\",\"Rank\":\"3\",\"PlayerInfo\":{\"20001\":{\"ID\":20001,\"NickName\":\"player20001\"}}}");
			game.Reply("Union.unionUpgrade", "{\"result\":\"Succeed\"}");
			SignIn(game);
			OpenGuild(game);
			Assert.True(game.Run(() => game.Screen().Contains("UnionApplyTip 1")), game.Screen());
			string screen = game.Screen();
			Assert.Contains("Title \"UnionInfo_Level3 GUILD_7 2\"", screen);
			// Exp 2500 from the sign-in is shown against the level's limit.
			Assert.Contains("exp \"2500/2000\"", screen);
			// The chairman, the player's contribution and medals.
			Assert.Contains("ChairText \"UnionChief COMMON_YELLOW player10001\"", screen);
			// 300 and 40 are the member's BuyPoint and Medal.
			Assert.Contains("COMMON_WHITE300\"", screen);
			Assert.Contains("COMMON_WHITE40\"", screen);
			Assert.Contains("Info \"12/25\"", screen);
			Assert.Contains("UnionGongGao NOTICE_7", screen);
			Assert.Contains("Union/Home/btn_shenmiao", screen);
			Assert.True(game.Run(() => game.Screen().Contains("UnionUpgradePage"), 3, "tap UnionUpgrade"), game.Screen());
			// The upgrade request carries only the guild ID, 7.
			Assert.Contains("Option=Union Method=unionUpgrade params=[\"7\"]", Log(game));
			// tishi_bg opens the applicant list, which shows the player20001 returned earlier.
			Assert.True(game.Run(() => game.Screen().Contains("Name \"player20001\""), 3, "tap Union/Home/tishi_bg"), game.Screen());
		}
	}

	[Fact]
	public void TheAssistantRenamesTheGuildSetsAutoAdmitAndAsksForTheLead()
	{
		using (TestGame game = new TestGame())
		{
			// The rename reply is re-registered below without ErrorType, so the second XIU_GAI
			// gets a success.
			game.Reply("Union.unionEditName", "{\"result\":\"Succeed\",\"ErrorType\":\"1\"}");
			game.Reply("Union.unionEditAutoAdmit", "{\"result\":\"Succeed\"}");
			game.Reply("Union.applicationCaptain", "{\"result\":\"Succeed\"}");
			SignIn(game, member => member["PLevel"] = 2);
			OpenGuild(game);
			// This Run's result is not checked; the next step's wait for NameObj confirms the
			// assistant opened.
			game.Run(() => game.Screen().Contains("AssistObj"), 2, "tap Union/Home/btn_xiaomishu");
			Assert.True(game.Run(() => game.Screen().Contains("NameObj"), 2, "tap Union_ChangName"), game.Screen());
			// The field takes ten characters at most; "1" means the name is taken.
			Assert.True(game.Run(() => game.Screen().Contains("UnionCreate_Repeat"), 3, "type UITextField NEWGUILD_LONGNAME", "tap XIU_GAI"), game.Screen());
			// NEWGUILD_LONGNAME has 17 characters, and the request carries its first ten,
			// NEWGUILD_L.
			Assert.Contains("Method=unionEditName params=[\"7\",\"NEWGUILD_L\"]", Log(game));
			game.Reply("Union.unionEditName", "{\"result\":\"Succeed\"}");
			Assert.True(game.Run(() => game.Screen().Contains("Title \"NEWGUILD_L\""), 3, "tap XIU_GAI"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("ShenQing_Success"), 3, "tap _TuanZhang_BianGeng", "tap 确定"), game.Screen());
			Assert.Contains("Option=Union Method=applicationCaptain", Log(game));
			Assert.True(game.Run(() => !game.Screen().Contains("AssistObj"), 3, "tap CommonBtnUI/select_big", "tap ZhaoMuUI/botton_guanbi"), game.Screen());
			// The union signed in with AutoAdmit 1; select_big and then closing the dialog sends
			// the setting as 2.
			Assert.Contains("Method=unionEditAutoAdmit params=[\"7\",\"2\"]", Log(game));
		}
	}

	[Fact]
	public void MissionsListTheOpenOnesAndReroll()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("Union.ResetUnionMap", "{\"result\":\"Succeed\"}");
			// The reroll takes mission 2 away and brings mission 5 on map 1.
			game.Reply("Union.ReUnionMap", "{\"result\":\"Succeed\",\"UserInfo\":{\"Union\":{\"UnionMember\":{\"IdioMission\":{\"2\":null,"
				+ "\"5\":{\"ID\":5,\"MapID\":1,\"Complete\":0,\"Flag\":0}}}}}}");
			SignIn(game);
			OpenGuild(game);
			// The reroll count 2 comes from the union's ReMissionTimes.
			Assert.True(game.Run(() => game.Screen().Contains("UnionRemission_Times 2"), 3, "tap Union/Home/btn_neizheng"), game.Screen());
			string screen = game.Screen();
			// ResetUnionMap is sent when the mission page opens, with the guild ID and 0.
			Assert.Contains("Option=Union Method=ResetUnionMap params=[\"7\",\"0\"]", Log(game));
			Assert.Contains("MISSION_2", screen);
			Assert.DoesNotContain("MISSION_3", screen);
			// Only mission 2 waits for its reward; the collected one (Flag 2) does not.
			Assert.Equal(1, screen.Split("Text \"UnionMission_Ereward\"").Length - 1);
			Assert.True(game.Run(() => game.Screen().Contains("UnionRemission_Success2"), 3, "tap JunShiZhuYan/tiao_1", "tap 确定"), game.Screen());
			Assert.Contains("Option=Union Method=ReUnionMap params=[\"7\"]", Log(game));
			// After the reply nulls mission 2, its row leaves the list without reopening the page.
			Assert.True(game.Run(() => !game.Screen().Contains("MISSION_2")), game.Screen());
		}
	}

	[Fact]
	public void ThePrayerShowsTheRewardAndTheTempleShopSells()
	{
		using (TestGame game = new TestGame())
		{
			// The reply lays only the prayers left on the member.
			game.Reply("Union.templeWield", "{\"result\":\"Succeed\",\"BaseScore\":10,\"AddScore\":2,\"buffLevel\":2,\"Medal\":5,\"Reward\":{\"Gold\":100},"
				+ "\"UserInfo\":{\"Union\":{\"UnionMember\":{\"PrayerLeft\":2}}}}");
			// Six goods with IDs 100 to 105, each one of item 4 for 50 contribution, so the shop
			// shows six ITEM_4 names.
			JsonObject goods = new JsonObject();
			for (int i = 0; i < 6; i++)
			{
				goods[i.ToString()] = JsonNode.Parse("{\"id\":" + (100 + i) + ",\"item_type\":\"Item\",\"item_id\":4,\"item_count\":1,\"costGongxian\":50,\"had_buy\":0}");
			}
			game.Reply("TempleShop.getGoods", "{\"result\":\"Succeed\",\"goods\":" + goods.ToJsonString() + "}");
			game.Reply("TempleShop.Purchase", "{\"result\":\"Succeed\",\"Reward\":{\"Item\":{\"4\":1}}}");
			SignIn(game);
			OpenGuild(game);
			// The temple reads PrayerLeft 3 from the sign-in; the prayer's reply leaves 2, shown
			// on the second visit.
			Assert.True(game.Run(() => game.Screen().Contains("UnionTemple_Left 3"), 3, "tap Union/Home/btn_shenmiao"), game.Screen());
			// The prayer gets a limit of 8 before its reward shows, and the Reward's 100 Gold
			// appears as TONG_QIAN 100.
			Assert.True(game.Run(() => game.Screen().Contains("ItemName"), 8, "tap Union/Temple/chouqian_0"), game.Screen());
			Assert.Contains("name \"TONG_QIAN  100\"", game.Screen());
			Assert.Equal(6, game.Screen().Split("ItemName \"ITEM_4\"").Length - 1);
			// Dismisses the reward box; the result is not checked.
			game.Run(() => !game.Screen().Contains("BaoXiang"), 2, "tap ShouYe/shouyeBg");
			// The GoblinBtn tap opens the purchase confirm, and QUE_REN then buys the good.
			Assert.True(game.Run(() => game.Screen().Contains("QUE_REN_GOU_MAI"), 2, "tap GoblinBtn"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("name \"ITEM_4  x1\""), 3, "tap QUE_REN"), game.Screen());
			Assert.Contains("Option=TempleShop Method=Purchase", Log(game));
			// Back in the hub the rest of the member stays: the post's badge and the assistant, then the prayer's cost.
			Assert.True(game.Run(() => game.Screen().Contains("MiddleBtnList"), 3, "tap MainPageInfo/menu_zhuye"), game.Screen());
			OpenGuild(game);
			Assert.Contains("junxian_1", game.Screen());
			Assert.Contains("Union/Home/btn_xiaomishu", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("UnionTemple_Left 2"), 3, "tap Union/Home/btn_shenmiao"), game.Screen());
			Assert.Contains("YuanBaoNeed \"100\"", game.Screen());
		}
	}

	[Fact]
	public void TheGuildShopHasThreeTabsAndSells()
	{
		using (TestGame game = new TestGame())
		{
			// Goods 1, 3 and 4 are Category 1 and good 2 is Category 2. Good 4 needs guild level 3
			// while the guild is level 2, hence UnionShop_LevelLimit 3 on the first tab. Good 3
			// carries a StartTime and an EndTime.
			game.Reply("Union.getChangeableShopItem", "{\"1\":{\"ID\":1,\"Type\":3,\"ItemID\":4,\"Category\":1,\"Sort\":1,\"NeedUnionLevel\":1,\"PersonalScore\":50},"
				+ "\"2\":{\"ID\":2,\"Type\":3,\"ItemID\":9,\"Category\":2,\"Sort\":2,\"NeedUnionLevel\":1,\"PersonalMedal\":5},"
				+ "\"3\":{\"ID\":3,\"Type\":3,\"ItemID\":9,\"Category\":1,\"Sort\":6,\"NeedUnionLevel\":1,\"PersonalScore\":20,\"StartTime\":1600000000,\"EndTime\":2000000000},"
				+ "\"4\":{\"ID\":4,\"Type\":3,\"ItemID\":4,\"Category\":1,\"Sort\":4,\"NeedUnionLevel\":3,\"PersonalScore\":20}}");
			game.Reply("Union.toBuyItem", "{\"result\":\"Succeed\",\"bag\":{\"Item\":{\"9\":1}}}");
			SignIn(game);
			OpenGuild(game);
			Assert.True(game.Run(() => game.Screen().Contains("daoJuName"), 3, "tap Union/Home/btn_junku"), game.Screen());
			// 300 is the member's BuyPoint, and 40, on the next tab, its Medal.
			Assert.Contains("UnionShop_CurGongXian 300", game.Screen());
			Assert.Contains("UnionShop_LevelLimit 3", game.Screen());
			Assert.Contains("UnionPrice_GongXian 50", game.Screen());
			// Execute sends the tap without waiting, and the check straight after expects the
			// medal count already shown.
			game.Host.Execute("tap Union_WeekLimit");
			Assert.Contains("UnionShop_CurXunZhang 40", game.Screen());
			// The medals tab adds the shipped guild good to the reply's.
			Assert.True(game.Run(() => game.Screen().Contains("Price \"UnionPrice_JinPai 10\""), 2, "tap Union_JinPai"), game.Screen());
			// Back on the first tab its three goods show once each.
			Assert.True(game.Run(() => game.Screen().Contains("UnionShop_CurGongXian 300"), 2, "tap Union_GongXian"), game.Screen());
			// Split gives one more part than matches, so the count is three goods after coming
			// back, none repeated.
			Assert.Equal(3, game.Screen().Split("daoJuName").Length - 1);
			// The last good is the timed one, with one left today.
			Assert.True(game.Run(() => game.Screen().Contains("name \"ITEM_9  x1\""), 3, "tap QING_XUAN_ZE_GOU_MAI"), game.Screen());
			// The purchase carries the good's ID, 3, and a count of 1.
			Assert.Contains("Option=Union Method=toBuyItem params=[\"3\",\"1\"]", Log(game));
		}
	}

	[Fact]
	public void NoticesShowTenToAPageAndRunInTheTicker()
	{
		using (TestGame game = new TestGame())
		{
			JsonObject notices = new JsonObject();
			// Notice i is dated i hours before a fixed time, so NOTE_1 is the newest and NOTE_12
			// the oldest; twelve notices fill one page of ten and a second of two.
			for (int i = 1; i <= 12; i++)
			{
				notices[i.ToString()] = JsonNode.Parse("{\"UserID\":10001,\"Title\":\"T\",\"Content\":\"NOTE_" + i + "\",\"Time\":" + (1700000000 - i * 3600) + "}");
			}
			game.Reply("Union.unionGetNotice", "{\"result\":\"Succeed\",\"Notice\":" + notices.ToJsonString() + "}");
			SignIn(game);
			OpenGuild(game);
			// The ticker fills from the notice reply with no tap, within a limit of 5.
			Assert.True(game.Run(() => game.Screen().Contains("GongGao \"《动态》NOTE_"), 5), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("pageinfo \"1/2\""), 3, "tap Union/Home/btn_tuanyuan"), game.Screen());
			Assert.Contains("Name \"NOTE_10\"", game.Screen());
			Assert.DoesNotContain("Name \"NOTE_11\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("pageinfo \"2/2\""), 3, "tap CommonBg/jiantou"), game.Screen());
			// The second page holds the two oldest, NOTE_11 and NOTE_12.
			Assert.Contains("Name \"NOTE_12\"", game.Screen());
		}
	}

	[Fact]
	public void TheDailyGuildRewardIsClaimedAndErrorOneClearsTheGuild()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("TaskNovice.awardUnionReward", "{\"result\":\"Succeed\"}");
			SignIn(game);
			Assert.True(game.Run(() => game.Screen().Contains("UnionDailyReward"), 3, "tap MainPageInfo/ico_jiangli"), game.Screen());
			// The current level 2 is the guild's Level from sign-in.
			Assert.True(game.Run(() => game.Screen().Contains("UnionDailyReward_CurLevel 2"), 3, "tap UnionDailyReward"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("name \"TONG_QIAN  2000\""), 3, "tap LING_QU"), game.Screen());
			Assert.Contains("Option=TaskNovice Method=awardUnionReward", Log(game));
			// Re-registered with Error 1, so the second claim reports the player was removed,
			// offers to apply instead and leaves the Union ID at 0.
			game.Reply("TaskNovice.awardUnionReward", "{\"result\":\"Succeed\",\"Error\":\"1\"}");
			game.Run(() => !game.Screen().Contains("BaoXiang"), 2, "tap ShouYe/shouyeBg");
			Assert.True(game.Run(() => game.Screen().Contains("UnionDailyReward_BeKicked"), 3, "tap LING_QU"), game.Screen());
			Assert.Contains("UnionDailyReward_Apply", game.Screen());
			Assert.Equal(0, GameDataMng.UserInfo.Union.ID);
		}
	}

	[Fact]
	public void WithNoGuildAPlayerFindsViewsAndAppliesToOne()
	{
		using (TestGame game = new TestGame())
		{
			// GUILD_7, at level 4, holds 17 members; GUILD_8 is the one viewed and applied to.
			game.Reply("Union.unionList", "{\"result\":\"Succeed\",\"UnionList\":{\"1\":{\"ID\":7,\"Name\":\"GUILD_7\",\"Level\":4,\"MemberNum\":17},"
				+ "\"2\":{\"ID\":8,\"Name\":\"GUILD_8\",\"Level\":1,\"MemberNum\":3}}}");
			game.Reply("Union.unionPanel", "{\"result\":\"Succeed\",\"Union\":{\"ID\":8,\"Name\":\"GUILD_8\",\"Level\":1,\"ChairmanName\":\"boss8\",\"Notice\":\"NOTICE_8\",\"MemberNum\":3}}");
			game.Reply("Union.unionApply", "{\"result\":\"Succeed\",\"ErrorType\":\"1\"}");
			SignIn(game, inGuild: false);
			Assert.True(game.Run(() => game.Screen().Contains("GUILD_8"), 3, "tap MainPageInfo/mid_botton_7"), game.Screen());
			// The finder loads with an empty search key and 0.
			Assert.Contains("Option=Union Method=unionList params=[\"\",\"0\"]", Log(game));
			Assert.Contains("Member \"17/35\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("NOTICE_8"), 3, "tap View_8"), game.Screen());
			Assert.Contains("Method=unionPanel params=[\"8\"]", Log(game));
			// ErrorType 1 brings UnionApply_Full; the reply is then re-registered without it, so
			// applying to GUILD_7 succeeds.
			Assert.True(game.Run(() => game.Screen().Contains("UnionApply_Full"), 3, "tap Union_ApplyUnion"), game.Screen());
			Assert.Contains("Method=unionApply params=[\"8\"]", Log(game));
			game.Reply("Union.unionApply", "{\"result\":\"Succeed\"}");
			Assert.True(game.Run(() => game.Screen().Contains("UnionApply_Success"), 3, "tap Apply_7"), game.Screen());
			game.Reply("Union.unionList", "{\"result\":\"Succeed\",\"UnionList\":{\"1\":{\"ID\":8,\"Name\":\"GUILD_8\",\"Level\":1}}}");
			// The new list holds only GUILD_8, so after the search GUILD_7 is gone from the
			// screen.
			Assert.True(game.Run(() => !game.Screen().Contains("GUILD_7"), 3, "tap FAN_HUI", "type FindKey GUILD_8", "tap UnionFind"), game.Screen());
			Assert.Contains("Method=unionList params=[\"GUILD_8\",\"0\"]", Log(game));
		}
	}

	[Fact]
	public void WithNoGuildAPlayerCreatesOneAndReachesItsHub()
	{
		using (TestGame game = new TestGame())
		{
			// An empty list reply makes the finder show its empty tip.
			game.Reply("Union.unionList", "{\"result\":\"Succeed\"}");
			game.Reply("Union.unionCreate", "{\"result\":\"Succeed\",\"ErrorType\":\"1\"}");
			SignIn(game, inGuild: false);
			Assert.True(game.Run(() => game.Screen().Contains("UnionFind_EmptyTip"), 3, "tap MainPageInfo/mid_botton_7"), game.Screen());
			// Creating with no name typed shows UnionCreate_Empty.
			Assert.True(game.Run(() => game.Screen().Contains("UnionCreate_Empty"), 3, "tap UnionCreate", "tap UnionCreate_YinLiang"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("UnionCreate_Repeat"), 3, "type UnionName NEWGUILD", "type UnionSign SIGN", "tap UnionCreate_YinLiang"), game.Screen());
			// Paying by YinLiang sends 2 as the first value, and YuanBao below sends 1, each
			// followed by the typed name and sign.
			Assert.Contains("Option=Union Method=unionCreate params=[\"2\",\"NEWGUILD\",\"SIGN\"]", Log(game));
			game.Reply("Union.unionCreate", "{\"result\":\"Succeed\",\"UserInfo\":{\"YuanBao\":0,\"Union\":{\"ID\":9,\"Name\":\"NEWGUILD\",\"Level\":1,"
				+ "\"ChairmanName\":\"player10001\",\"MemberNum\":1,\"UnionMember\":{\"ID\":10001,\"UnionID\":9,\"PLevel\":1}}}}");
			// The second create reply carries the new Union, ID 9, with the player as a PLevel 1
			// member, so the page goes straight to its hub.
			Assert.True(game.Run(() => game.Screen().Contains("Title \"UnionInfo_Level3 NEWGUILD 1\""), 3, "tap UnionCreate_YuanBao"), game.Screen());
			Assert.Contains("Method=unionCreate params=[\"1\",\"NEWGUILD\",\"SIGN\"]", Log(game));
			Assert.Contains("UnionHomePage", game.Screen());
		}
	}

	/// <summary>
	/// Three members: the player 10001 at PLevel 1 and two at PLevel 20; the appoint test changes
	/// 10002 to PLevel 2.
	/// </summary>
	const string Members = "{\"result\":\"Succeed\",\"UnionMember\":{\"1\":{\"ID\":10001,\"NickName\":\"player10001\",\"PLevel\":1,\"MainCard\":1001},"
		+ "\"2\":{\"ID\":10002,\"NickName\":\"player10002\",\"PLevel\":20,\"MainCard\":1001},\"3\":{\"ID\":10003,\"NickName\":\"player10003\",\"PLevel\":20,\"MainCard\":1002}}}";

	[Fact]
	public void MembersAreListedTheLeaderKicksOneAndAMemberQuits()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("Union.unionShowMember", Members);
			game.Reply("Union.unionKick", "{\"result\":\"Succeed\"}");
			SignIn(game);
			OpenGuild(game);
			Assert.True(game.Run(() => game.Screen().Contains("Name \"player10003\""), 3, "tap Union/Home/btn_chengyuan"), game.Screen());
			Assert.Contains("Option=Union Method=unionShowMember params=[\"7\"]", Log(game));
			// The leader may kick the two others and dissolve the guild, not quit it.
			Assert.Equal(2, game.Screen().Split("Text \"Union_Banish\"").Length - 1);
			Assert.Contains("Union_Dissolve", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("UnionBanish_Admit"), 3, "tap Union_Banish"), game.Screen());
			// Split on unionShowMember giving 3 parts means the list was requested again after the
			// kick was confirmed.
			Assert.True(game.Run(() => Log(game).Split("unionShowMember").Length == 3, 3, "tap " + MLString.QUE_DING), Log(game));
			Assert.Contains("Method=unionKick params=[\"7\",\"10003\"]", Log(game));
		}
		using (TestGame game = new TestGame())
		{
			game.Reply("Union.unionShowMember", Members);
			game.Reply("Union.unionQuit", "{\"result\":\"Succeed\"}");
			game.Reply("Union.unionList", "{\"result\":\"Succeed\"}");
			// Signed in at PLevel 20, the player sees Union_Quit and no Union_Banish.
			SignIn(game, member => member["PLevel"] = 20);
			OpenGuild(game);
			Assert.True(game.Run(() => game.Screen().Contains("Union_Quit"), 3, "tap Union/Home/btn_chengyuan"), game.Screen());
			Assert.DoesNotContain("Union_Banish", game.Screen());
			// The quit sets the Union ID to 0, and the finder, fed an empty unionList, shows its
			// empty tip.
			Assert.True(game.Run(() => game.Screen().Contains("UnionFind_EmptyTip"), 3, "tap Union_Quit", "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("Method=unionQuit params=[\"7\",\"10001\"]", Log(game));
			Assert.Equal(0, GameDataMng.UserInfo.Union.ID);
		}
	}

	[Fact]
	public void TheLeaderAppointsAMemberToAPostAndHandsTheLeadToTheVice()
	{
		using (TestGame game = new TestGame())
		{
			// Member 10002 is changed to PLevel 2 in the list; it is the one named under
			// UnionPost_Appointed and later handed the lead.
			game.Reply("Union.unionShowMember", Members.Replace("player10002\",\"PLevel\":20", "player10002\",\"PLevel\":2"));
			game.Reply("Union.unionPositionAssign", "{\"result\":\"Succeed\"}");
			game.Reply("Union.unionDemise", "{\"result\":\"Succeed\"}");
			SignIn(game);
			OpenGuild(game);
			Assert.True(game.Run(() => game.Screen().Contains("UnionPost_Appointed"), 3, "tap Union/Home/btn_quanxian"), game.Screen());
			Assert.Contains("Name \"player10002\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Select_10003"), 3, "tap UnionPost_Appointed"), game.Screen());
			Assert.Contains("UnionAppoint_Tip", game.Screen());
			// The appoint list offers 10003 but not the player's own 10001.
			Assert.DoesNotContain("Select_10001", game.Screen());
			Assert.True(game.Run(() => Log(game).Split("unionShowMember").Length == 3, 3, "tap Select_10003"), Log(game));
			// The assignment carries the guild, member 10003, then 3 and 0; the member list is
			// requested again afterwards.
			Assert.Contains("Method=unionPositionAssign params=[\"7\",\"10003\",\"3\",\"0\"]", Log(game));
			Assert.True(game.Run(() => game.Screen().Contains("UnionDemiss_Tip"), 3, "tap UnionPost_Demiss"), game.Screen());
			Assert.True(game.Run(() => Log(game).Contains("Method=unionDemise params=[\"7\",\"10002\"]"), 3, "tap " + MLString.QUE_DING), Log(game));
		}
	}

	[Fact]
	public void ApplicantsAreAdmittedOrRefused()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("Union.unionApplyList", "{\"result\":\"Succeed\",\"Rank\":\"3\",\"PlayerInfo\":{\"20001\":{\"ID\":20001,\"NickName\":\"player20001\"},"
				+ "\"20002\":{\"ID\":20002,\"NickName\":\"player20002\"}}}");
			game.Reply("Union.unionApplyProcess", "{\"result\":\"Succeed\"}");
			SignIn(game);
			OpenGuild(game);
			// tishi_bg opens the applicants, and both are listed before either is handled.
			Assert.True(game.Run(() => game.Screen().Contains("Name \"player20002\""), 3, "tap Union/Home/tishi_bg"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("UnionAdmit_Success"), 3, "tap Admit_20001"), game.Screen());
			// Admitting sends 1 and refusing, below, sends 2, each with guild 7 and the
			// applicant's ID; each handled row leaves the screen.
			Assert.Contains("Method=unionApplyProcess params=[\"7\",\"1\",\"20001\"]", Log(game));
			Assert.DoesNotContain("player20001", game.Screen());
			Assert.True(game.Run(() => !game.Screen().Contains("player20002"), 3, "tap Refuse_20002"), game.Screen());
			Assert.Contains("Method=unionApplyProcess params=[\"7\",\"2\",\"20002\"]", Log(game));
		}
	}

	[Fact]
	public void TheRankListsGuildsInOrder()
	{
		using (TestGame game = new TestGame())
		{
			// The reply lists GUILD_8 first with Rank 2 and GUILD_6 second with Rank 1; the screen
			// puts GUILD_6 first, so the order follows Rank, not the reply's keys.
			game.Reply("Union.unionRank", "{\"result\":\"Succeed\",\"UnionRank\":{\"1\":{\"ID\":8,\"Name\":\"GUILD_8\",\"Level\":3,\"ChairmanName\":\"boss8\",\"Exp\":2800,\"Rank\":2},"
				+ "\"2\":{\"ID\":6,\"Name\":\"GUILD_6\",\"Level\":4,\"ChairmanName\":\"boss6\",\"Exp\":3500,\"Rank\":1}}}");
			SignIn(game);
			OpenGuild(game);
			Assert.True(game.Run(() => game.Screen().Contains("UnionRank_NameGUILD_8"), 3, "tap Union/Home/btn_paiming"), game.Screen());
			Assert.Contains("Option=Union Method=unionRank params=[\"7\",\"all\"]", Log(game));
			string screen = game.Screen();
			Assert.True(screen.IndexOf("UnionRank_NameGUILD_6") < screen.IndexOf("UnionRank_NameGUILD_8"), screen);
			// 3500 is GUILD_6's Exp, and Mine 3 is the player's guild Rank from sign-in.
			Assert.Contains("Score \"UnionRank_Score3500\"", screen);
			Assert.Contains("Mine \"UnionRank_Mine3\"", screen);
		}
	}

	[Fact]
	public void TransportShowsItsStateStartsFinishesRobsACarAndOpensItsRank()
	{
		using (TestGame game = new TestGame())
		{
			// Each reply sets the transport figures for one step: stage 2 with YunLiang 3 and
			// UnionZiZhong 150 when the page opens, YunLiang 2 after starting, then UnionZiZhong
			// 180 and 300 Gold after finishing.
			game.Reply("UnionYunLiang.yunLiangStage", "{\"result\":\"Succeed\",\"UserInfo\":{\"Union\":{\"TransStage\":2,\"YunLiang\":3,\"UnionZiZhong\":150}}}");
			game.Reply("UnionYunLiang.yunliangStart", "{\"result\":\"Succeed\",\"UserInfo\":{\"Union\":{\"YunLiang\":2}}}");
			game.Reply("UnionYunLiang.yunliangFinish", "{\"result\":\"Succeed\",\"UserInfo\":{\"Union\":{\"UnionZiZhong\":180}},\"Reward\":{\"Gold\":300}}");
			game.Reply("UnionYunLiang.chooseUnion", "{\"result\":\"Succeed\",\"Unions\":{\"1\":{\"ID\":8,\"Name\":\"GUILD_8\"}}}");
			game.Reply("UnionYunLiang.userYLInfo", "{\"result\":\"Succeed\",\"Car\":{\"ID\":20001,\"NickName\":\"driver1\",\"Level\":12}}");
			// In the one round, card 1 deals 300 harm to defender 11, whose HP of 50 ends at 0;
			// Win 1 and ZiZhong 30 then show on the result.
			game.Reply("UnionYunLiang.yunliangQiangDuo", "{\"result\":\"Succeed\",\"Win\":1,\"ZiZhong\":30,\"attackCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":1,\"CID\":1001,\"Level\":1,\"Attack\":100,\"Defense\":80,\"HP\":500}},"
				+ "\"defenseCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":11,\"CID\":1002,\"Level\":1,\"Attack\":10,\"Defense\":8,\"HP\":50}},"
				+ "\"round\":{\"0\":{\"RoundNow\":1,\"AID\":1,\"CSID\":0,\"DCards\":{\"1\":{\"DID\":11,\"Harm\":300,\"Hp\":0}}}}}");
			SignIn(game);
			OpenGuild(game);
			Assert.True(game.Run(() => game.Screen().Contains("ZiZhong \"UnionTransport_ZiZhong_Common 150\""), 3, "tap Union/Home/btn_yunliang"), game.Screen());
			// The first stage request carries the player's guild, 7, and 0.
			Assert.Contains("Option=UnionYunLiang Method=yunLiangStage params=[\"7\",\"0\"]", Log(game));
			Assert.Contains("Stage \"UnionTransport_Rank_Senior\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("YunLiang \"Union_YunLiang2\""), 3, "tap UnionTransport_YaYun_Start"), game.Screen());
			Assert.Contains("Method=yunliangStart params=[\"1\",\"0\"]", Log(game));
			Assert.True(game.Run(() => game.Screen().Contains("name \"TONG_QIAN  300\""), 5, "tap UnionTransport_LingJinag"), game.Screen());
			Assert.Contains("UnionTransport_ZiZhong_Common 180", game.Screen());
			// Dismisses the reward box; the result is not checked.
			game.Run(() => !game.Screen().Contains("BaoXiang"), 2, "tap ShouYe/shouyeBg");

			Assert.True(game.Run(() => game.Screen().Contains("Union_8"), 3, "tap Union_YunLiang_QiangDuo"), game.Screen());
			// The stage reply is re-registered with the rival's cars, and the next stage request
			// carries guild 8 instead of 7.
			game.Reply("UnionYunLiang.yunLiangStage", "{\"result\":\"Succeed\",\"Cars\":{\"1\":{\"ID\":20001,\"NickName\":\"driver1\"}}}");
			Assert.True(game.Run(() => game.Screen().Contains("Car_20001"), 3, "tap Union_8"), game.Screen());
			Assert.Contains("Method=yunLiangStage params=[\"8\",\"0\"]", Log(game));
			Assert.True(game.Run(() => game.Screen().Contains("DENG_JI3 12"), 3, "tap Car_20001"), game.Screen());
			Assert.Contains("Method=userYLInfo params=[\"20001\"]", Log(game));
			// The rob request carries the car's ID, 20001, then 1 and 0, and opens the battle.
			Assert.True(game.Run(() => game.Screen().Contains("BattlePage"), 3, "tap Union_YunLiang_QiangDuo"), game.Screen());
			Assert.Contains("Method=yunliangQiangDuo params=[\"20001\",\"1\",\"0\"]", Log(game));
			// TIAO_GUO skips to the battle result within a limit of 5.
			Assert.True(game.Run(() => game.Screen().Contains("UnionBattle_GetZiZhong 30"), 5, "tap " + MLString.TIAO_GUO), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("UnionTransportPage"), 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("TransRankPanel"), 3, "tap UnionRank"), game.Screen());
		}
	}
}
