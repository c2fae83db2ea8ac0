using System.IO;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

// The social screens: friends, friend requests, the invitation code, the arena, mail and chat.
public class SocialTests
{
	// A one-round fight that the attacker wins.
	const string Fight = "{\"Win\":1,\"attackCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":1,\"CID\":1001,\"Level\":1,\"SkillLevel1\":1,\"Attack\":100,\"Defense\":80,\"HP\":500}},"
		+ "\"defenseCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":11,\"CID\":1002,\"Level\":1,\"SkillLevel1\":1,\"Attack\":100,\"Defense\":80,\"HP\":300}},"
		+ "\"round\":{\"0\":{\"RoundNow\":1,\"AID\":1,\"CSID\":0,\"DCards\":{\"1\":{\"DID\":11,\"Harm\":300,\"Hp\":0}}}},\"reward\":{\"Gold\":true,\"AddGold\":50}}";

	/// <summary>
	/// Every test here signs in at level 20. The extra members are laid over after Level is set, so
	/// they can override it. Sign-in is done once the main page's MiddleBtnList shows.
	/// </summary>
	static void SignIn(TestGame game, string more = "")
	{
		JsonObject user = game.Player();
		user["Level"] = 20;
		TestGame.Lay(user, "{" + more + "}");
		game.SignIn(user, "MiddleBtnList");
	}

	/// <summary>
	/// Reads the whole server log and looks for the text. Used as a Run condition, so the check is
	/// repeated each frame until the request has been logged.
	/// </summary>
	static bool Sent(TestGame game, string request)
	{
		return File.ReadAllText(game.Log).Contains(request);
	}

	[Fact]
	public void FriendsListToastSparGiftDeleteToastAllInviteAndNews()
	{
		using (TestGame game = new TestGame())
		{
			// Friend 203 has no Intimacy, so only 201 and 202 give the intimacy lines checked
			// below. FriendDynamic feeds the news tab checked at the end.
			game.Reply("userFriends.userFriendsList", "{\"FriendsList\":{\"201\":{\"FriendID\":201,\"NickName\":\"friend201\",\"Level\":5,\"Intimacy\":15},"
				+ "\"202\":{\"FriendID\":202,\"NickName\":\"friend202\",\"Level\":6,\"Intimacy\":75},\"203\":{\"FriendID\":203,\"NickName\":\"friend203\",\"Level\":7}},"
				+ "\"FriendDynamic\":{\"1\":{\"FriendID\":201,\"Name\":\"friend201\",\"Type\":\"Gold\",\"Params\":300}}}");
			// These four actions share one success reply, because the test only checks what each
			// one sends.
			foreach (string method in new[] { "toast", "present", "friendDelete", "friendInvite" })
			{
				game.Reply("userFriends." + method, "{\"result\":\"Succeed\"}");
			}
			// Sparring with a friend answers with the fight record, so a result screen follows, as
			// after an arena attack.
			game.Reply("userFriends.friendNotes", "{\"Fighting\":" + Fight + "}");
			game.Reply("userFriends.showRecommendFriends", "{\"FriendsList\":{\"301\":{\"UserID\":301,\"NickName\":\"player301\",\"Level\":8,\"IsInvite\":1}}}");
			game.Reply("userFriends.friendSearch", "{\"FriendsList\":{\"302\":{\"UserID\":302,\"NickName\":\"player302\",\"Level\":9,\"IsInvite\":2}}}");
			SignIn(game);
			// friend203 is the last of the three rows, so waiting for it waits for the whole list.
			Assert.True(game.Run(() => game.Screen().Contains("friend203"), 3, "tap MainPageInfo/ico_haoyou"), game.Screen());
			string screen = game.Screen();
			// Three friends are listed, so the count reads 3.
			Assert.Contains("FriendNum \"HAO_YOU_SHU 3/29\"", screen);
			Assert.Contains("Intimacy \"HaoYou_ZuiJiuDu 15 ZHAN_YOU_DU_2\"", screen);
			Assert.Contains("Intimacy \"HaoYou_ZuiJiuDu 75 ZHAN_YOU_DU_5\"", screen);

			// The last row's buttons are friend 203's.
			Assert.True(game.Run(() => Sent(game, "Method=toast params=[\"203\"]"), 3, "tap JING_JIU"));
			// Given 8 seconds rather than 3, since the fight plays out frame by frame before its
			// result screen shows.
			Assert.True(game.Run(() => game.Screen().Contains("INTERCHARGE_REWARD"), 8, "tap QIE_CUO"), game.Screen());
			Assert.Contains("Method=friendNotes params=[\"203\"]", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("friend203"), 3, "tap " + MLString.QUE_DING), game.Screen());

			// The gift is chosen among the cards out of the line-up (card 2, ORG 1002).
			Assert.True(game.Run(() => Sent(game, "Method=present params=[\"203\",\"2\"]"), 3, "tap HaoYou_FaSongYaoQingMa", "tap " + GameDataMng.GameInfo.CardAllInfo[1002].Name, "tap " + MLString.QUE_DING));
			// The friends-list reply is left unchanged, so friend 203 is still listed for the
			// managing step that follows.
			Assert.True(game.Run(() => Sent(game, "Method=friendDelete params=[\"203\"]"), 3, "tap SHAN_CHU", "tap " + MLString.QUE_DING));
			// Managing: two chosen, deleted at once.
			Assert.True(game.Run(() => Sent(game, "Method=friendDelete params=[\"201,203\"]"), 3, "tap DEL_FRIEND", "tap friend201", "tap friend203", "tap SHAN_CHU"));

			// Toasting all needs VIP 2: refused at VIP 0, sent at VIP 2.
			Assert.True(game.Run(() => game.Screen().Contains("YijianJingjiuTiaojian 2"), 3, "tap HAO_YOU_JING_JIU"), game.Screen());
			// Set straight in the client's user data, not through a reply. The next tap reads it.
			GameDataMng.UserInfo.Vip = 2;
			// With VIP 2 the same button sends every listed friend's ID plus "all".
			Assert.True(game.Run(() => Sent(game, "Method=toast params=[\"201,202,203\",\"all\"]"), 3, "tap HAO_YOU_JING_JIU"));

			// The recommended list's only player has IsInvite 1, and the page shows the
			// already-invited text.
			Assert.True(game.Run(() => game.Screen().Contains("YI_JING_YAO_QING_GUO"), 3, "tap YAO_QING_HAO_YOU"), game.Screen());
			// The typed name is what gets sent as the search parameter (checked below). The search
			// reply lists player302, who has IsInvite 2.
			Assert.True(game.Run(() => game.Screen().Contains("player302"), 3, "type UITextField player302", "tap ChaZhao"), game.Screen());
			Assert.Contains("Method=friendSearch params=[\"player302\"]", File.ReadAllText(game.Log));
			// The invitation carries the found player's UserID.
			Assert.True(game.Run(() => game.Screen().Contains("YAO_QING_CHENG_GONG"), 3, "tap YAO_QING"), game.Screen());
			Assert.Contains("Method=friendInvite params=[\"302\"]", File.ReadAllText(game.Log));

			// The news tab shows the dynamic's Name, Type and Params in that order.
			Assert.True(game.Run(() => game.Screen().Contains("Dynamic \"friend201 Gold 300\""), 3, "tap GT_Friend_Page"), game.Screen());
		}
	}

	[Fact]
	public void FriendRequestsAcceptOneAndRefuseAnother()
	{
		using (TestGame game = new TestGame())
		{
			// Two requests wait. MsgInvite 2 is laid over the sign-in reply as well.
			game.Reply("userFriends.friendsWaitingList", "{\"FriendsList\":{\"401\":{\"FriendID\":401,\"NickName\":\"player401\"},\"402\":{\"FriendID\":402,\"NickName\":\"player402\"}}}");
			game.Reply("userFriends.friendAcceptOrRefuse", "{\"result\":\"Succeed\"}");
			game.Reply("userFriends.userFriendsList", "{}");
			SignIn(game, "\"MsgInvite\":2");
			Assert.True(game.Run(() => game.Screen().Contains("player402"), 3, "tap MainPageInfo/ico_haoyou"), game.Screen());
			Assert.Contains("player401", game.Screen());
			// Replaced before the tap, so the list fetched after accepting player402 no longer
			// holds them.
			game.Reply("userFriends.friendsWaitingList", "{\"FriendsList\":{\"401\":{\"FriendID\":401,\"NickName\":\"player401\"}}}");
			// The accept button that is tapped belongs to player402's row, as the logged request
			// shows.
			Assert.True(game.Run(() => !game.Screen().Contains("player402"), 3, "tap JIE_SHOU"), game.Screen());
			Assert.Contains("Method=friendAcceptOrRefuse params=[\"402\",\"Accept\"]", File.ReadAllText(game.Log));
			// An empty reply empties the list once player401 is refused.
			game.Reply("userFriends.friendsWaitingList", "{}");
			Assert.True(game.Run(() => !game.Screen().Contains("player401"), 3, "tap JUE_JUE_YAO_QING"), game.Screen());
			Assert.Contains("Method=friendAcceptOrRefuse params=[\"401\",\"Refuse\"]", File.ReadAllText(game.Log));
			// Going back lands on the friends page, not the main page.
			Assert.True(game.Run(() => game.Screen().Contains("HaoYouPage"), 3, "tap FAN_HUI"), game.Screen());
		}
	}

	[Fact]
	public void AnInvitationCodeIsRefusedThenBound()
	{
		using (TestGame game = new TestGame())
		{
			// The first bind is answered with Failure.
			game.Reply("InviteCode.inviteCodeBind", "{\"result\":\"Failure\"}");
			// EnableYaoQing 1 is laid over the sign-in reply before the advisor page is opened.
			SignIn(game, "\"EnableYaoQing\":1");
			Assert.True(game.Run(() => game.Screen().Contains("JunShiZhuYanPage"), 2, "tap MainPageInfo/ico_junshi"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("YaoQingMa_FaSong"), 2, "tap JUN_SHI_JIN_NANG_1", "tap 2.ZHU_YAN_YUAN_BAO_1", "tap _YaoQiangMa_Page"), game.Screen());
			// A failed bind shows the hint text and does not show a bound code.
			Assert.True(game.Run(() => game.Screen().Contains("YaoQingMa_TiShi"), 3, "type UITextField CODE77", "tap YaoQingMa_FaSong"), game.Screen());
			Assert.Contains("Option=InviteCode Method=inviteCodeBind params=[\"CODE77\"]", File.ReadAllText(game.Log));
			// The text field still holds CODE77, so the second send only taps.
			game.Reply("InviteCode.inviteCodeBind", "{\"result\":\"Succeed\"}");
			Assert.True(game.Run(() => game.Screen().Contains("DangQian \"YaoQingMa_DangQianBangDing CODE77\""), 3, "tap YaoQingMa_FaSong"), game.Screen());
		}
	}

	[Fact]
	public void ArenaRivalsAttackHistoryTopAndTheCoolDownSkipped()
	{
		using (TestGame game = new TestGame())
		{
			// Rival 3 is the last row and the only one with a Level, so its line is waited for.
			game.Reply("arena", "{\"ArenaList\":{\"1\":{\"ID\":1,\"NickName\":\"rival1\"},\"2\":{\"ID\":2,\"NickName\":\"rival2\"},\"3\":{\"ID\":3,\"NickName\":\"rival3\",\"Level\":12}}}");
			// The attack reply sets a 600-second BattleTimer alongside the fight.
			game.Reply("arena.arenaAttack", "{\"Fighting\":" + Fight + ",\"UserInfo\":{\"BattleTimer\":600}}");
			// The skip request is answered with BattleTimer 0, which clears the count-down.
			game.Reply("coolingTime", "{\"UserInfo\":{\"BattleTimer\":0}}");
			game.Reply("arena.getArenaHistory", "{\"History\":{\"1\":{\"Name\":\"rival2\",\"Content\":\"CONTENT_1\"}}}");
			game.Reply("arena.arenaTop", "{\"ArenaTop\":{\"1\":{\"NickName\":\"top1\",\"Level\":50}}}");
			SignIn(game);
			Assert.True(game.Run(() => game.Screen().Contains("Rival \"rival3 DENG_JI 12\""), 3, "tap MainPageInfo/mid_botton_4"), game.Screen());
			Assert.Contains("rival1", game.Screen());
			// Waits up to 8 seconds while the fight plays.
			Assert.True(game.Run(() => game.Screen().Contains("FIGHTRESULT_GAINGOLD"), 8, "tap PVP_GongJi"), game.Screen());
			// The attack goes to rival 3, the row whose buttons were tapped, by its ID.
			Assert.Contains("Option=arena Method=arenaAttack params=[\"3\"]", File.ReadAllText(game.Log));
			// Only the count-down's start is matched, since it runs down while frames pass.
			Assert.True(game.Run(() => game.Screen().Contains("CD \"ArenaCD 5"), 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.True(game.Run(() => !game.Screen().Contains("CD \"ArenaCD"), 3, "tap JingJiChang_TiaoGuo"), game.Screen());
			// The skip is logged with an empty method and "arena" as its only parameter.
			Assert.Contains("Option=coolingTime Method= params=[\"arena\"]", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("History \"rival2 CONTENT_1\""), 3, "tap TiaoZhanJiLu"), game.Screen());
			// The rank shown first is the ArenaTop key 1. The request asks for page "1".
			Assert.True(game.Run(() => game.Screen().Contains("Top \"1 top1 DENG_JI 50\""), 3, "tap ArenaRank"), game.Screen());
			Assert.Contains("Option=arena Method=arenaTop params=[\"1\"]", File.ReadAllText(game.Log));
		}
	}

	// What the main page's mail button shows, up to the next button.
	static string MailBadge(TestGame game)
	{
		// Cuts the screen dump from the mail button up to the next button, so that a PinkNum
		// belonging to another button is not counted. If either name is missing from the dump,
		// IndexOf gives -1 and Substring or IndexOf throws.
		string screen = game.Screen();
		int start = screen.IndexOf("ico_youjian [");
		return screen.Substring(start, screen.IndexOf("ico_haogan", start) - start);
	}

	[Fact]
	public void MailTabsListTheirMessagesAndAGiftIsClaimedOnceNotRefused()
	{
		using (TestGame game = new TestGame())
		{
			// The system list's reply also sets MsgSystem to 0.
			game.Reply("userMessage.systemMessage", "{\"Message\":{\"0\":{\"Content\":\"SYSTEM_1\",\"Time\":1}},\"UserInfo\":{\"MsgSystem\":0}}");
			game.Reply("userMessage.playerMessage", "{\"Message\":{\"0\":{\"Name\":\"player501\",\"Content\":\"HELLO\",\"Time\":2}}}");
			game.Reply("userMessage.battleMessage", "{\"Message\":{\"0\":{\"Name\":\"player502\",\"Content\":\"BATTLE_1\",\"Time\":3}}}");
			game.Reply("userMessage.giftMessage", "{\"Message\":{\"0\":{\"ID\":601,\"Type\":2,\"Name\":\"player503\",\"Content\":\"GIFT_1\",\"Time\":4}}}");
			game.Reply("award.awardMessageGift", "{\"result\":\"Failure\"}");
			// With MsgSystem 1 and MsgGift 2 laid over, the badge shows 3.
			SignIn(game, "\"MsgSystem\":1,\"MsgGift\":2");
			Assert.Contains("PinkNum/3", MailBadge(game));
			Assert.True(game.Run(() => game.Screen().Contains("Msg \"SYSTEM_1\""), 3, "tap MainPageInfo/ico_youjian"), game.Screen());
			Assert.Contains("Option=userMessage Method=systemMessage params=[\"1\"]", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("Msg \"player501 HELLO\""), 3, "tap WAN_JIA_XIAO_XI"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Msg \"player502 BATTLE_1\""), 3, "tap ZHAN_DOU_JI_LU"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Msg \"player503 GIFT_1\""), 3, "tap LI_WU_XIANG"), game.Screen());
			// A refused claim keeps the gift.
			game.Run(() => false, 1, "tap LING_QU");
			Assert.Contains("GIFT_1", game.Screen());
			Assert.DoesNotContain("LING_QU_CHENG_GONG", game.Screen());
			// The successful claim also sets MsgGift to 0.
			game.Reply("award.awardMessageGift", "{\"result\":\"Succeed\",\"UserInfo\":{\"MsgGift\":0}}");
			Assert.True(game.Run(() => !game.Screen().Contains("GIFT_1"), 3, "tap LING_QU"), game.Screen());
			Assert.Contains("Option=award Method=awardMessageGift params=[\"601\"]", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("MiddleBtnList"), 3, "tap FAN_HUI"), game.Screen());
			// Both counts are now 0, so the badge shows no number.
			Assert.DoesNotContain("PinkNum", MailBadge(game));
		}
	}

	[Fact]
	public void ChatOpensFromTheTickerAndAsksForNewMessagesFromTheLastTime()
	{
		using (TestGame game = new TestGame())
		{
			// The reply's Time is the value the next request must send.
			game.Reply("Chat.getChatData", "{\"Time\":1700000100,\"Chat\":{\"0\":{\"Type\":1,\"Text\":\"CHAT_1\"},\"1\":{\"Type\":1,\"Text\":\"CHAT_2\"}}}");
			SignIn(game);
			// The ticker under the player bar is tapped by its talk icon.
			Assert.True(game.Run(() => game.Screen().Contains("Chat \"CHAT_2\""), 3, "tap MainPageInfo/talk"), game.Screen());
			// The first request starts from time 0.
			Assert.Contains("Option=Chat Method=getChatData params=[\"0\"]", File.ReadAllText(game.Log));
			game.Reply("Chat.getChatData", "{\"Time\":1700000200,\"Chat\":{\"0\":{\"Type\":1,\"Text\":\"CHAT_3\"}}}");
			// No command is sent. The chat polls again by itself within 5 seconds, using the new
			// reply.
			Assert.True(game.Run(() => game.Screen().Contains("Chat \"CHAT_3\""), 5), game.Screen());
			// Earlier messages stay on screen when new ones arrive.
			Assert.Contains("Chat \"CHAT_1\"", game.Screen());
			// The second request sends the Time from the first reply.
			Assert.Contains("Option=Chat Method=getChatData params=[\"1700000100\"]", File.ReadAllText(game.Log));
		}
	}
}
