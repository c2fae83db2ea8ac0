/*
 * Runs the boss screens through TestGame: SignIn lays each test's members over the shared player
 * with TestGame.Lay, answers the power poll with no boss present and waits a second on the main
 * page, and OpenGuildBoss and Summon build on it for the guild boss tests. Replies are registered
 * before the tap that asks for them, and registering a method again mid-test changes what later
 * requests get, as the world and event boss tests do. See and Logged check the screen text and the
 * request log, and Count counts log lines holding a text. Fight and Ranks are reply pieces shared
 * between tests.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

// The bosses: the guild boss (summon, war, fight, record, rules), the world boss, the event boss and the boss season rank.
public class BossTests
{
	// One round in which card 1 hits the boss for 300; the reward is 120 gold.
	const string Fight = "{\"result\":\"Succeed\",\"Win\":1,\"attackCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":1,\"CID\":1001,\"Level\":1,\"Attack\":100,\"Defense\":80,\"HP\":500}},"
		+ "\"defenseCards\":{\"1\":{\"UseStatus\":1,\"Site\":1,\"ID\":11,\"CID\":5001,\"Level\":3,\"Attack\":100,\"Defense\":80,\"HP\":5000}},"
		+ "\"round\":{\"0\":{\"RoundNow\":1,\"AID\":1,\"CSID\":0,\"DCards\":{\"1\":{\"DID\":11,\"Harm\":300,\"Hp\":4700}}}},\"RewardMsg\":{\"Gold\":120}}";

	/// <summary>
	/// A JSON member, not a whole object, so it is spliced inside a reply's braces; player10001,
	/// rank 2 with 1500 damage, is the signed-in chief.
	/// </summary>
	const string Ranks = "\"RankList\":{\"1\":{\"ID\":20001,\"MainCardID\":1002,\"Name\":\"player20001\",\"Level\":30,\"Damage\":4000,\"Rank\":1,\"AttackNum\":9,\"LastAttack\":1},"
		+ "\"2\":{\"ID\":10001,\"MainCardID\":1001,\"Name\":\"player10001\",\"Level\":20,\"Damage\":1500,\"Rank\":2,\"AttackNum\":4}}";

	// Signs in (level 20, chief of guild 7) with the given members laid over the shared signed-in user.
	static void SignIn(TestGame game, string user = "{}")
	{
		JsonObject login = game.Player();
		login["Level"] = 20;
		login["userCrossing"] = JsonNode.Parse("{\"1\":{\"MapInfoID\":1}}");
		login["BigBossSessionInfo"] = new JsonObject();
		login["VisualBossSessionInfo"] = JsonNode.Parse("{\"BossId\":5001}");
		login["Union"] = JsonNode.Parse("{\"ID\":7,\"Name\":\"GUILD_7\",\"Level\":2,\"ChairmanName\":\"player10001\",\"MemberNum\":12,"
			+ "\"UnionMember\":{\"ID\":10001,\"UnionID\":7,\"NickName\":\"player10001\",\"PLevel\":1,\"IdioMission\":{}}}");
		// Laid over after the defaults, so a test's members replace these.
		TestGame.Lay(login, user);
		// HaveBoss 0 keeps the event boss away; the event boss test later answers 1 to bring it.
		game.Reply("ActionWorldBoss.getActionNum", "{\"BossAction\":3,\"PlayerAction\":1,\"HaveBoss\":0}");
		game.SignIn(login, "MiddleBtnList");
		// One second on the main page lets sign-in settle before the first tap.
		game.Host.Wait(1);
	}

	// The guild boss with 12 stones and 5 senior stones; IsBoss 0 opens the prepare panel, 1 with no countdown the fight.
	static void OpenGuildBoss(TestGame game, int isBoss, string panel)
	{
		// The countdown is 0 for isBoss 1, so the fight panel opens at once, and 30 otherwise.
		game.Reply("UnionBoss.UnionBossPanal", "{\"result\":\"Succeed\",\"UserInfo\":{\"Union\":{\"IsBoss\":" + isBoss + "},\"UnionBossSessionInfo\":{\"Hunshi1\":12,\"Hunshi2\":5,"
			+ "\"BossType\":\"BOSSTYPE\",\"BossId\":5001,\"CallType\":1,\"CallUserID\":10001,\"Countdown\":" + (isBoss == 1 ? 0 : 30) + ",\"MultiCards\":{\"2\":{\"1\":1002}},\"KillReward\":{\"KILL_1\":{\"Gold\":500}}}}}");
		// The Message entry is a hit that takes HpLeft from 5000 to 4800, read by the fight
		// panel's poll.
		game.Reply("UnionBoss.UnionBossInfo", "{\"result\":\"Succeed\",\"Level\":3,\"HpLeft\":5000,\"HpAll\":8000,\"BossLevelTime\":600,\"Message\":{\"4800\":200}}");
		SignIn(game);
		game.See("UnionHomePage", 3, "tap MainPageInfo/mid_botton_7");
		game.See(panel, 3, "tap UnionBoss/btn_yinglingdian");
		// The panel request sends guild 7.
		game.Logged("Option=UnionBoss Method=UnionBossPanal params=[\"7\"]");
	}

	// Summons with an ordinary stone from the prepare panel; the reply starts the summon countdown.
	static void Summon(TestGame game, int countdown)
	{
		// Countdown sets how long the summon panel waits before the fight.
		game.Reply("UnionBoss.CallBoss", "{\"result\":\"Succeed\",\"UserInfo\":{\"UnionBossSessionInfo\":{\"Hunshi1\":2,\"Countdown\":" + countdown + "}}}");
		game.See("UnionBossCallPanel", 3, "tap UnionBoss/zhaohuantanzi_0");
		// The ordinary-stone summon sends 1 and 1.
		game.Logged("Option=UnionBoss Method=CallBoss params=[\"1\",\"1\"]");
	}

	[Fact]
	public void TheGuildBossIsSummonedWithAStoneAndNotWithoutEnoughStones()
	{
		using (TestGame game = new TestGame())
		{
			OpenGuildBoss(game, 0, "UnionBossPreparePanel");
			game.See("hold_hunshi \"HoldHunShi 12\"");
			game.See("use_seniorhunshi \"UseSeniorHunShi 20\"");
			// 5 senior stones are fewer than the 20 a senior summon takes.
			game.See("Tip \"LackSeniorHunShi\"", 1, "tap UnionBoss/zhaohuantanzi_1");
			// The refused senior summon sends nothing.
			Assert.Equal(0, game.Count("Method=CallBoss"));
			Summon(game, 30);
			game.See("Tip \"UnionBossCallName 4CARD_5001BOSSTYPE\"");
			game.See("Cards/5001");
		}
	}

	[Fact]
	public void TheSummonerStartsTheWarEarly()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("UnionBoss.StartWar", "{\"result\":\"Succeed\"}");
			OpenGuildBoss(game, 0, "UnionBossPreparePanel");
			Summon(game, 30);
			game.Host.Wait(0.1f);
			// The start button's text holds the changing countdown number, so it is read from the
			// screen and tapped exactly.
			string start = Regex.Match(game.Screen(), "UnionBossBattle \\d+").Value;
			Assert.True(game.Run(() => game.Has("UnionBossBattlePanel"), 3, "tap " + start), game.Screen());
			game.Logged("Option=UnionBoss Method=StartWar params=[]");
			game.Logged("Option=UnionBoss Method=UnionBossInfo params=[\"7\"]");
			game.See("BossName \"CARD_5001(Lv3)\"");
			// The polled hit brings the boss from 5000 down to 4800.
			game.See("HPText \"4800/8000\"");
		}
	}

	[Fact]
	public void TheEndOfTheSummonCountdownAsksForTheFightOnce()
	{
		using (TestGame game = new TestGame())
		{
			OpenGuildBoss(game, 0, "UnionBossPreparePanel");
			Summon(game, 1);
			// A countdown of 1 reaches the fight panel within 3 seconds.
			game.See("UnionBossBattlePanel", 3);
			// One request from the summon panel and the fight panel's first poll.
			game.Host.Wait(1);
			Assert.Equal(2, game.Count("Method=UnionBossInfo"));
		}
	}

	[Fact]
	public void AGuildBossAttackPlaysTheFightAndShowsTheReward()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("UnionBoss.BossAttack", Fight);
			OpenGuildBoss(game, 1, "UnionBossBattlePanel");
			// The power attack costs 10 energy and is confirmed first.
			game.See("BigBoss_PowerAttack_Tip 10", 2, "tap BigBoss_PowerAttack");
			game.See("BattlePage", 3, "tap " + MLString.QUE_DING);
			// The power attack sends its 10 energy, 1 and guild 7.
			game.Logged("Option=UnionBoss Method=BossAttack params=[\"10\",\"1\",\"7\"]");
			game.See("NormalAttack", 4);
			game.See("FightResultMeths", 3, "tap " + MLString.TIAO_GUO);
			game.See("name \"TONG_QIAN  120\"", 3, "tap " + MLString.QUE_DING);
			// The fight is sent once, though it took a confirm.
			Assert.Equal(1, game.Count("Method=BossAttack"));
			// A normal attack out of cooldown is free and sent at once.
			game.Run(() => !game.Has("BaoXiang"), 3, "tap ShouYe/shouyeBg", "wait 0.5", "tap ShouYe/shouyeBg");
			game.See("UnionBossBattlePanel");
			game.See("BattlePage", 3, "tap BigBoss_Attack");
			// The normal attack sends 0, 0 and guild 7.
			game.Logged("Option=UnionBoss Method=BossAttack params=[\"0\",\"0\",\"7\"]");
		}
	}

	[Theory]
	[InlineData("1", "BigBoss_MultiAttack_tip", "UnionBossBattlePanel")]
	[InlineData("2", "UnionBoss_Defeated", "UnionBossPreparePanel")]
	[InlineData("3", "UnionBoss_Release", "UnionBossPreparePanel")]
	public void AnAttackErrorTakesItsPath(string error, string tip, string panel)
	{
		using (TestGame game = new TestGame())
		{
			// Each error code in an otherwise successful reply shows its tip and leaves the player
			// on the given panel with no fight.
			game.Reply("UnionBoss.BossAttack", "{\"result\":\"Succeed\",\"error\":\"" + error + "\"}");
			OpenGuildBoss(game, 1, "UnionBossBattlePanel");
			game.See("Tip \"" + tip + "\"", 2, "tap BigBoss_Attack");
			game.See(panel);
			Assert.DoesNotContain("BattlePage", game.Screen());
		}
	}

	[Fact]
	public void TheRecordTabListsEachBossesFightersAndTheRulesGoBack()
	{
		using (TestGame game = new TestGame())
		{
			// Records are keyed by the time each boss died, with one list of fighters per boss.
			game.Reply("UnionBoss.UnionBossAttackInfo", "{\"2024-05-01 20:10\":{\"1\":{\"bossid\":5001,\"id\":20001,\"rank\":1,\"name\":\"player20001\",\"attack\":5},"
				+ "\"2\":{\"bossid\":5001,\"id\":10001,\"rank\":2,\"name\":\"player10001\",\"attack\":3}},"
				+ "\"2024-05-02 20:30\":{\"1\":{\"bossid\":1003,\"id\":10001,\"rank\":1,\"name\":\"player10001\",\"attack\":7}}}");
			game.Reply("userFriends.getFriendsInfo", "{\"result\":{\"ID\":20001,\"NickName\":\"player20001\",\"Level\":33,\"Vip\":2,\"MainCardID\":1002}}");
			OpenGuildBoss(game, 0, "UnionBossPreparePanel");
			game.See("NameText0 \"player20001\"", 3, "tap TiaoZhanJiLu");
			game.Logged("Option=UnionBoss Method=UnionBossAttackInfo params=[\"7\"]");
			game.See("UnionBossHitTime \"UnionBossDiedTime 2024-05-01 20:10\"");
			game.See("ScoreText1 \"3\"");
			// One boss head per record time.
			Assert.Equal(2, Regex.Matches(game.Screen(), "GoblinBtn").Count);
			// The second boss's head shows its own fighters.
			game.See("UnionBossDiedTime 2024-05-02 20:30", 2, "tap GoblinBtn");
			game.See("ScoreText0 \"7\"");
			// The second boss had only one fighter.
			Assert.DoesNotContain("NameText1", game.Screen());
			game.See("LookPlayerInfoPage", 3, "tap UnionMemberInfo");
			// The profile shown is whatever the canned friend reply holds.
			game.Logged("Option=userFriends Method=getFriendsInfo params=[\"10001\"]");
			game.See("NickName \"player20001\"");
			game.See("Level \"DENG_JI 33\"");
			game.Run(() => !game.Has("LookPlayerInfoPage"), 2, "tap " + MLString.FAN_HUI);
			// The record tab's back goes to the prepare panel; the rules list the bonus cards and the kill rewards.
			game.See("UnionBossPreparePanel", 2, "tap " + MLString.FAN_HUI);
			game.See("Introduction \"YLD_Help\"", 2, "tap QIU_ZHU");
			game.See("BigBoss/font_2");
			game.See("Content \"KILL_1\"", 2, "tap UnionBossHitReward");
			game.See("UnionBossPreparePanel", 2, "tap QIU_ZHU");
		}
	}

	// The world boss's window is 43200-45000 s of the day; the reply sets the clock to one second before it.
	[Fact]
	public void TheWorldBossOpensItsWindowFightsWithTheTopTenAndEndsInTheResult()
	{
		using (TestGame game = new TestGame())
		{
			// CurrentTime is one second before the window, which is why the join button is waited
			// for below.
			game.Reply("WorldBoss.WorldBossPanal", "{\"result\":\"Succeed\",\"UserInfo\":{\"CurrentTime\":1700020799,\"BigBossSessionInfo\":{\"Session\":3,\"BossId\":5001}}}");
			game.Reply("WorldBoss.WorldBossInfo", "{\"result\":\"Succeed\",\"Level\":4,\"HpLeft\":9000,\"HpAll\":10000,\"AttackNum\":1,\"AttackAll\":3,\"MyRank\":5,\"Message\":{\"9500\":500}}");
			game.Reply("WorldBoss.PointRankNow", "{\"result\":\"Succeed\"," + Ranks + "}");
			game.Reply("WorldBoss.PointRank", "{\"result\":\"Succeed\",\"MyRank\":2,\"Duration\":900,\"Reward\":{\"Gold\":300,\"Item\":{\"24\":2}}," + Ranks + "}");
			game.Reply("WorldBoss.BossAttack", Fight);
			SignIn(game);
			game.See("BigBoss/icon", 3, "tap MainPageInfo/menu_renwu");
			game.See("BigBossPreparePanel", 3, "tap BigBoss/icon");
			game.Logged("Option=WorldBoss Method=WorldBossPanal");
			game.See("KaiZhanShiJian");
			game.See("BigBoss_Battle_JoinIn", 3);
			game.See("BigBossBattlePanel", 3, "tap BigBoss_Battle_JoinIn");
			// The Message hit takes HpLeft 9000 to 9500... the panel shows the Message key, 9500.
			game.See("HPText \"9500/10000\"");
			game.See("DetailText \"BigBoss_Battle_Mine 13\"");
			// The arrow opens the live ranking, which sends PointRankNow.
			game.See("NameText \"player20001\"", 2, "tap Union/Transport/jiantou_1");
			game.Logged("Option=WorldBoss Method=PointRankNow");
			game.See("DamageText \"1500\"");
			game.See("FightResultMeths", 8, "tap BigBoss_Attack");
			game.Logged("Option=WorldBoss Method=BossAttack params=[\"0\",\"0\"]");
			// The boss is beaten: the result shows the rank, the time it took and the rewards.
			game.Reply("WorldBoss.BossAttack", "{\"result\":\"Succeed\",\"error\":\"2\"}");
			game.See("DIAN_JI_LING_QU", 3, "tap " + MLString.QUE_DING);
			// Taps the home background until the reward chest leaves the screen.
			game.Run(() => !game.Has("BaoXiang"), 3, "tap ShouYe/shouyeBg", "wait 0.5", "tap ShouYe/shouyeBg");
			game.See("BigBossBattlePanel");
			game.See("BigBossResultPanel", 3, "tap BigBoss_Attack");
			game.See("Tip \"BigBoss_Defeated\"");
			game.See("Rank \"BigBoss_ResultFormat 9002\"");
			// The result shows the reward of 300 gold and 2 of item 24 from the PointRank reply.
			game.See("Detail \"[img(DaoJu/YinLiang:0,4.49,0.45,0.45)]x300   [img(BigBoss/ico_baowu:0,7.41,0.5,0.55)]x2\"");
			game.See("AtkCntText \"BigBoss_Result_AttackNumFormat 9\"");
			// The rules open over the result, and the title button brings the result back.
			game.See("BigBossHelpPanel", 2, "tap QIU_ZHU");
			game.See("BigBossResultPanel", 2, "tap QIU_ZHU");
		}
	}

	[Fact]
	public void TheWorldBossHelpShowsTheRewardsAndTheLastRank()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("WorldBoss.WorldBossPanal", "{\"result\":\"Succeed\",\"UserInfo\":{\"BigBossSessionInfo\":{\"Session\":3,\"BossId\":5001,\"RankReward\":{\"1\":{\"YuanBao\":50}},\"KillReward\":{\"Gold\":300},\"MultiCards\":{\"2\":{\"1\":1002}}}}}");
			game.Reply("WorldBoss.LastRank", "{\"result\":\"Succeed\",\"MyRank\":2,\"Duration\":900,\"Reward\":{}," + Ranks + "}");
			SignIn(game);
			game.See("BigBoss/icon", 3, "tap MainPageInfo/menu_renwu");
			game.See("BigBossPreparePanel", 3, "tap BigBoss/icon");
			game.See("BigBossHelpPanel", 2, "tap QIU_ZHU");
			// The rank-reward tab lists the 50 yuanbao of rank 1.
			game.See("text \"YUAN_BAO X 50\"", 2, "tap BigBoss_RankReward");
			game.See("Content \"BigBoss_RankFormat 1\"");
			// The last-rank tab sends LastRank and shows the shared Ranks list.
			game.See("NameText \"player20001\"", 2, "tap BigBoss_LastRank");
			game.Logged("Option=WorldBoss Method=LastRank");
			game.See("RankText \"RANK2 2\"");
			game.See("BigBossPreparePanel", 2, "tap QIU_ZHU");
		}
	}

	[Fact]
	public void TheEventBossPollsThePowerShowsItsBossesAndFightsOnceItComes()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("ActionWorldBoss.WorldBossPanal", "{\"result\":\"Succeed\",\"UserInfo\":{\"VisualBossSessionInfo\":{\"Session\":2,\"BossId\":1003,\"MultiCards\":{\"3\":{\"1\":1001}}}}}");
			game.Reply("ActionWorldBoss.WorldBossInfo", "{\"result\":\"Succeed\",\"Level\":2,\"HpLeft\":7000,\"HpAll\":9000,\"AttackNum\":2,\"AttackAll\":5,\"EndTime\":1200,\"Message\":{\"7400\":600}}");
			game.Reply("ActionWorldBoss.BossAttack", Fight);
			SignIn(game);
			// The "1/3" text follows the poll's PlayerAction 1 and BossAction 3.
			game.See("BossText \"1/3\"", 3, "tap MainPageInfo/menu_renwu");
			game.See("VisualBossPreparePanel", 3, "tap WuHunTuBiao/icon");
			game.See("VisualBossBeHit \"VisualBossWeak CARD_5001\"", 2, "tap VisualBossLabel");
			game.See("VisualBossInfos1 \"ACTIONBOSS_5001_DESC_2\"");
			game.See("Cards/1003 [ImageButton]");
			game.See("VisualBossPreparePanel", 2, "tap " + MLString.FAN_HUI);
			// The boss comes: the next power poll takes the panel to the fight.
			game.Reply("ActionWorldBoss.getActionNum", "{\"BossAction\":3,\"PlayerAction\":1,\"HaveBoss\":1}");
			game.See("VisualBossBattlePanel", 5);
			game.Logged("Option=ActionWorldBoss Method=WorldBossPanal");
			game.See("BossName \"CARD_1003(Lv2)\"");
			// As with the other bosses, the Message key 7400 is the HP shown.
			game.See("HPText \"7400/9000\"");
			// The rules return to the fight.
			game.See("VisualBossHelpPanel", 2, "tap QIU_ZHU");
			game.See("BigBoss/font_3");
			game.See("VisualBossBattlePanel", 2, "tap QIU_ZHU");
			game.See("BattlePage", 3, "tap BigBoss_Attack");
			game.Logged("Option=ActionWorldBoss Method=BossAttack params=[\"0\",\"0\"]");
			game.See("FightResultMeths", 4, "tap " + MLString.TIAO_GUO);
		}
	}

	[Fact]
	public void TheSeasonRankShowsBothGroupsFourTabsAndTheRewards()
	{
		using (TestGame game = new TestGame())
		{
			game.Reply("award.getBossSeasonAward", "{\"result\":\"Succeed\",\"Show\":\"1\",\"UserInfo\":{\"BossSeasonAward\":1}}");
			game.Reply("BossSeasonRank", "{\"1\":{\"ID\":20001,\"NickName\":\"player20001\",\"Level\":30,\"Rank\":1,\"Intergral\":8800,\"MainCardID\":1002,\"Vip\":3},"
				+ "\"2\":{\"ID\":20003,\"NickName\":\"player20003\",\"Level\":25,\"Rank\":4,\"Intergral\":5000,\"MainCardID\":1001}}");
			// BossSeasonAward 0 makes the season dialog show on sign-in, with DailyRank 7.
			SignIn(game, "{\"BossSeasonAward\":0,\"DailyRank\":7,\"BossGroup\":1,\"BossRank\":12}");
			game.See("contentText \"SAI_JI_PAI_MING_CHA_KAN 7\"");
			game.See("BossRankPage", 3, "tap ZUI_ZHONG_PAI_MING");
			game.See("Title \"XIN_BING_ZUXING_BING_ZU_DENG_JI 29RANK\"");
			game.See("Intergral \"JI_FEN 8800\"");
			game.See("Rank \"RANK2 4\"");
			game.See("ImageNum/TiaoZhan/2");
			// Four ranking tabs are shown.
			Assert.Equal(4, Regex.Matches(game.Screen(), "Text \"paihang_\\d\"").Count);
			game.Logged("Option=BossSeasonRank Method= params=[\"1\",\"1\",\"1\"]");
			// The second ranking tab repeats the request with 3 in the middle.
			game.Run(() => game.Count("Option=BossSeasonRank Method=") == 2, 2, "tap paihang_2");
			game.Logged("Option=BossSeasonRank Method= params=[\"1\",\"3\",\"1\"]");
			// The other group shows no own rank.
			game.See("Title \"LAO_BING_ZULAO_BING_ZU_DENG_JI 30RANK\"", 2, "tap TiaoZhan/jiantou");
			// The other group asks with 2 as its last parameter.
			game.Logged("Option=BossSeasonRank Method= params=[\"1\",\"1\",\"2\"]");
			game.See("MyRank \"NOTHING\"");
			game.See("text \"TONG_QIAN X 900\"", 2, "tap PAI_MING_JIANG_LI");
			game.See("Title \"LAO_BING_ZULAO_BING_ZU_DENG_JI 30PHOTO_CONDITION_REWARD\"");
			// Back in the player's group, the rewards include a card.
			game.See("BOSSRANKREWARD_1_2", 2, "tap TiaoZhan/jiantou");
			game.See("BossRewardCard");
			game.See("text \"YUAN_BAO X 30\"");
			// A rank reply that comes after the switch back to the rewards leaves them shown.
			game.Run(() => game.Count("Option=BossSeasonRank Method=") == 4, 2, "tap ZHAN_GONG_PAI_HANG", "tap PAI_MING_JIANG_LI");
			game.Host.Wait(0.5f);
			Assert.Contains("text \"YUAN_BAO X 30\"", game.Screen());
			// The late rank list does not replace the rewards.
			Assert.DoesNotContain("Intergral", game.Screen());
		}
	}

	[Fact]
	public void TheDailyRewardPanelTellsAPromotionAndLeadsToTheSeasonDialog()
	{
		using (TestGame game = new TestGame())
		{
			// The daily reward reply pays rank 5 and brings the promotion panel.
			game.Reply("award.getBossDayAward", "{\"result\":\"Succeed\",\"RewardID\":1,\"Rank\":5,\"Type\":1,\"Military\":1,\"UserInfo\":{\"BossDayAward\":1}}");
			game.Reply("award.getBossSeasonAward", "{\"result\":\"Succeed\",\"Show\":\"1\"}");
			SignIn(game, "{\"BossDayAward\":0,\"DailyRank\":7,\"Military\":2}");
			game.See("BossRewardPVPPanel");
			game.See("Descr \"ZUO_RI_PAI_MING_CHA_KAN 5\"");
			game.See("FaFang \"PVP_JunXian_Add");
			game.See("JUNXIAN_2\"");
			game.See("JunXianChangePanel");
			// Closing the daily panel opens the season dialog, which sends getBossSeasonAward.
			game.See("contentText \"SAI_JI_PAI_MING_CHA_KAN 7\"", 3, "tap CommonBtnUI/x_big");
			game.Logged("Option=award Method=getBossSeasonAward");
		}
	}
}
