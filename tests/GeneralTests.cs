/*
 * Drives the general screens: card details and lock, list sorting, training with its talent and
 * discount pricing, WuHun levels and skills, recruiting, and the seed picker. SignIn rebuilds the
 * login reply around a fixed set of five cards and lets each test splice in extra user fields.
 * Actions go through game.Run by control name; results are checked on the screen text, the request
 * log and GameDataMng.UserInfo. Replies are registered with game.Reply before the tap that sends
 * their request.
 */
using System.IO;
using Xunit;

public class GeneralTests
{
	// The signed-in user with five cards: 1 (the main card, favour level 1), 2 and 4 (same skill), 3 (locked), 5 (a material card).
	const string Cards = "\"cards\":{\"1\":{\"ID\":1,\"OrgCardID\":1001,\"Exp\":100,\"UseStatus\":1,\"SkillLevel1\":1,\"Flevel\":1},"
		+ "\"2\":{\"ID\":2,\"OrgCardID\":1002,\"SkillLevel1\":1},\"3\":{\"ID\":3,\"OrgCardID\":1001,\"Exp\":500,\"SkillLevel1\":1,\"Locked\":1},"
		+ "\"4\":{\"ID\":4,\"OrgCardID\":1003,\"SkillLevel1\":1},\"5\":{\"ID\":5,\"OrgCardID\":5001}}";

	static void SignIn(TestGame game, string more = "")
	{
		string login = File.ReadAllText(Path.Combine(game.Replies, "logIn.json"));
		// Everything from "cards" onward is cut and replaced by the card set plus one closing
		// brace, so cards must be the last field of the login reply; more is spliced in before it
		// and must end with a comma.
		game.Reply("logIn", login.Substring(0, login.IndexOf("\"cards\"")) + "\"userItem\":{\"9\":0}," + more + Cards + "}");
		game.SignIn("cMainPageList");
		game.Host.Wait(1);
	}

	// The generals list, then the main card's details (its row is the last one built).
	static void OpenMainCard(TestGame game)
	{
		Assert.True(game.Run(() => game.Screen().Contains("AllWuJiangPage"), 2, "tap ZhuYe_WuJiang  5 10"), game.Screen());
		Assert.True(game.Run(() => game.Screen().Contains("SkillDescr"), 2, "tap XUAN_ZE"), game.Screen());
	}

	[Fact]
	public void DetailsShowStatsWithBonusSkillLockAndBiography()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			OpenMainCard(game);
			// Attack 110 plus the favour bonus 10 of grade 1; the skill's chance and effect at level 1.
			Assert.Contains("GONG_1:120", game.Screen());
			Assert.Contains("FANG_1:88", game.Screen());
			Assert.Contains("WUJIANG_INFO5:SKILL_1(1/10)", game.Screen());
			Assert.Contains("SkillDescr \"20 100\"", game.Screen());
			game.Reply("userCard.cardLock", "{\"result\":\"Succeed\",\"UserInfo\":{\"cards\":{\"1\":{\"Locked\":1}}}}");
			// The lock is checked through the log line first, then through the state the reply
			// sets.
			Assert.True(game.Run(() => File.ReadAllText(game.Log).Contains("Option=userCard Method=cardLock params=[\"1\",\"1\"]"), 2, "tap comm/ico_unlock"));
			Assert.True(game.Run(() => GameDataMng.UserInfo.cards[1].LockState));
			Assert.True(game.Run(() => game.Screen().Contains("WuJiang_Sex \"WuJiangSex Sex_Woman\""), 2, "tap LieZhuan"), game.Screen());
			Assert.Contains("WuJiang_Wuqi \"WuQiType WuQi1\"", game.Screen());
			// Opening the biography replaces the details panel, so CardInfoPanel must be gone.
			Assert.DoesNotContain("CardInfoPanel", game.Screen());
		}
	}

	[Fact]
	public void SortingTheGeneralsListTwiceShowsEachCardOnce()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			Assert.True(game.Run(() => game.Screen().Contains("AllWuJiangPage"), 2, "tap ZhuYe_WuJiang  5 10"), game.Screen());
			// Sorting twice in a row is what would show rows built again without clearing the
			// previous ones.
			for (int i = 0; i < 2; i++)
			{
				Assert.True(game.Run(() => game.Screen().Contains("PAI_LIE_SHUN_XU"), 2, "tap PAI_XU"), game.Screen());
				Assert.True(game.Run(() => !game.Screen().Contains("PAI_LIE_SHUN_XU"), 2, "tap " + MLString.QUE_DING), game.Screen());
			}
			game.Host.Wait(0.5f);
			// Splitting on the row marker gives one more piece than there are rows, so 5 means
			// each of the five cards once.
			Assert.Equal(5, game.Screen().Split("WuJiangChooseItem [").Length - 1);
		}
	}

	// Main card level 2 (Exp 100) takes cards 5, 2 and 4 (card 3 is locked). Each gives
	// round((20 + 10 + Soul*2/(Grade+1)) / 2^0.25): 59, 36 and 39, so 134; two share the skill at 30% a level,
	// so 60%; each costs floor(2^0.2 * (300 + 40) * 0.2) * 5 = 390 silver, 1170 for three.
	static void PickAllMaterials(TestGame game, int gain = 134)
	{
		OpenMainCard(game);
		Assert.True(game.Run(() => game.Screen().Contains("XunLianPage"), 2, "tap XUN_LIAN"), game.Screen());
		// Select all takes 3: card 1 is the card being trained and card 3 is locked.
		Assert.True(game.Run(() => game.Screen().Contains("Select_WuJiang_Num 3"), 2, "tap QUAN_XUAN"), game.Screen());
		Assert.Contains("KAPAI_XUNLIAN_INFO1 " + gain, game.Screen());
		// The second figure is the gain less 100: 134 - 100 = 34.
		Assert.Contains("KAPAI_XUNLIAN_INFO2 2 0 3 " + (gain - 100), game.Screen());
		Assert.Contains("KAPAI_XUNLIAN_INFO3 1 2 60", game.Screen());
	}

	[Fact]
	public void TheTrainingTalentAddsItsPercentToThePredictedGain()
	{
		using (TestGame game = new TestGame())
		{
			// Talent 3 (the shipped TalentCaolian) at level 2 adds 20%: 134 * 1.2 = 161.
			SignIn(game, "\"Talents\":{\"3\":2},");
			// 161 also makes the second figure 161 - 100 = 61.
			PickAllMaterials(game, 161);
		}
	}

	/// <summary>
	/// The window is filled by string.Replace on {0} and {1}, since string.Format would fail on the
	/// JSON braces.
	/// </summary>
	const string Discount = "\"Activity\":{\"Notice\":{\"4\":{\"ID\":4,\"STime\":1699990000,\"ETime\":1800000000}},"
		+ "\"Config\":{\"XunlianDazheInfo\":{\"Discount\":0.8,\"StartTime1\":{0},\"EndTime1\":{1}}}},";

	[Fact]
	public void TrainingInsideTheDiscountWindowCostsLessAndShowsTheEffect()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, Discount.Replace("{0}", "0").Replace("{1}", "86399"));
			PickAllMaterials(game);
			// 1170 * 0.8 = 936, within the 1000 silver held.
			Assert.Contains("SUOXU_TONGQIANTIAOZHAN_ORANGE936ZHE_KOU 8", game.Screen());
			// Exp 234 = 100 + 134 and Gold 64 = 1000 - 936; cards 2, 4 and 5 are removed by null.
			game.Reply("userStrengthenCard", "{\"result\":\"Succeed\",\"UserInfo\":{\"Gold\":64,\"cards\":{\"1\":{\"Exp\":234,\"SkillLevel1\":2},\"2\":null,\"4\":null,\"5\":null}}}");
			// The condition can never be met and the result is not checked; the call is only for
			// its tap.
			game.Run(() => false, 0.5f, "tap 确定");
			Assert.True(game.Run(() => game.Screen().Contains("DENG_JI 2 -> 3"), 3, "tap 确定"), game.Screen());
			// The training card goes first, then the materials in the order picked: 5, 2, 4.
			Assert.Contains("Option=userStrengthenCard Method= params=[\"1,5,2,4\",\"0\"]", File.ReadAllText(game.Log));
			Assert.Contains("JI_NENG 1 -> 2", game.Screen());
			Assert.False(GameDataMng.UserInfo.cards.ContainsKey(5));
		}
	}

	[Fact]
	public void TrainingOutsideTheDiscountWindowWithTooLittleSilverShowsTheTip()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, Discount.Replace("{0}", "20000").Replace("{1}", "30000"));
			PickAllMaterials(game);
			// Outside the window no discount applies, so the full 1170 shows in red against 1000
			// held.
			Assert.Contains("SUOXU_TONGQIANCOMMON_RED1170\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("EQUIP_STRENGTHEN_WRONG"), 2, "tap 确定"), game.Screen());
			// No userStrengthenCard line at all proves the tip stopped the request.
			Assert.DoesNotContain("userStrengthenCard", File.ReadAllText(game.Log));
		}
	}

	[Fact]
	public void WuHunLevelsUpWithTheStoredExperienceAndSkillsUpForPoints()
	{
		using (TestGame game = new TestGame())
		{
			// PeakExp 400 and PeakUseExp 250 are the figures the level-up below is traced from.
			SignIn(game, "\"PeakLevel\":1,\"PeakExp\":400,\"PeakUseExp\":250,\"PeakSkillNum\":5,\"Peakskill\":{\"1\":{\"id\":1,\"skill_id\":1,\"level\":1}},\"Level\":200,");
			Assert.True(game.Run(() => game.Screen().Contains("WuHunPage"), 2, "tap MainPageInfo/ico_wuhun"), game.Screen());
			// Level 2 takes 2000 exp and 1600 are missing, so all 250 stored go in: 650 of 2000.
			game.Reply("userTalent.peakLevelUp", "{\"result\":\"Succeed\",\"UserInfo\":{\"PeakExp\":650,\"PeakUseExp\":0}}");
			// 650 / 2000 = 32.5%, and the stored 250 drop to zero.
			Assert.True(game.Run(() => game.Screen().Contains("32.5%"), 3, "tap CommonBtnUI/alpha"), game.Screen());
			Assert.Contains("Option=userTalent Method=peakLevelUp params=[\"250\"]", File.ReadAllText(game.Log));
			Assert.Contains("WuHunExp:0", game.Screen());
			// Skill 1 at level 1 costs 3 points.
			Assert.True(game.Run(() => game.Screen().Contains("WuHunSchoolPage"), 2, "tap WuHunTuBiao/xueyuan-icon"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("WuHun_Use 3 WUHUN_SKILL_1"), 2, "tap WuHunTuBiao/1"), game.Screen());
			game.Reply("userTalent.peakSkillLevelUp", "{\"result\":\"Succeed\",\"UserInfo\":{\"PeakSkillNum\":2,\"Peakskill\":{\"1\":{\"level\":2}}}}");
			// Five points less the 3 spent leaves the 2 shown.
			Assert.True(game.Run(() => game.Screen().Contains("WuHunLackNum 2"), 3, "tap 确定"), game.Screen());
			Assert.Contains("Option=userTalent Method=peakSkillLevelUp params=[\"1\"]", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("WuHun_Bu_Attack Lv2")), game.Screen());
		}
	}

	// Base tier: 100 s to its free pull, 10 ingots. Middle: free now, though pulled before. Top: an hour, 300 ingots, 240 in the all-day discount.
	const string Recruit = "\"YuanBao\":730,\"MaxCardNum\":8,\"userItem\":{\"110\":2},\"PIntimacyCTime\":100,\"PYuanBao50CTime\":0,\"PYuanBao200CTime\":3600,"
		+ "\"PYuanBao50Num\":1,\"PYuanBao200Num\":1,\"FirstPump1\":1,\"FirstPump2\":1,\"FirstPump3\":1,"
		+ "\"Activity\":{\"Notice\":{},\"Config\":{\"WanLiDiscount\":{\"startTime\":0,\"endTime\":86399,\"cost_1\":8,\"cost_2\":40,\"cost_3\":240}}},";

	[Fact]
	public void RecruitPullsOneAndInBulkAtTheDiscountAndStopsOnAFullRoster()
	{
		// The try sits inside the using, so the finally resets the timers before the game is
		// disposed.
		using (TestGame game = new TestGame())
		try
		{
			SignIn(game, Recruit);
			Assert.True(game.Run(() => game.Screen().Contains("DiscountPrice \"240YUAN_BAO\""), 3, "tap MainPageInfo/menu_zhaomu"), game.Screen());
			Assert.Contains("Price \"10YUAN_BAO\"", game.Screen());
			Assert.Contains("FreeTime \"COMMON_GREENPER_DAY_FREE_CHANCE_1 1\"", game.Screen());
			// The top tier's one-hour timer shows with less than an hour left.
			Assert.Contains("FreeTime \"COMMON_WHITE00:59:", game.Screen());
			Assert.Contains("ImageNum/PinkNum/2", game.Screen());
			// The middle tier's free pull: the gate shakes, then the general gained shows.
			game.Reply("pumpingCard", "{\"result\":\"Succeed\",\"Card\":{\"1\":6},\"UserInfo\":{\"PYuanBao50CTime\":3600,\"cards\":{\"6\":{\"ID\":6,\"OrgCardID\":1003}}}}");
			Assert.True(game.Run(() => game.Screen().Contains("ZHAOMU_TITLE2"), 2, "tap CHOUKA_METHOD_FREERECRUIT_TAG"), game.Screen());
			// The first tap opens the tier and the second one pulls.
			Assert.True(game.Run(() => game.Screen().Contains("ZhaoMuUI/men_2"), 3, "tap CHOUKA_METHOD_FREERECRUIT_TAG"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("HUO_DE_DAO_JU_1 CARD_1003 1"), 4), game.Screen());
			Assert.Contains("Option=pumpingCard Method= params=[\"2\",\"1\",\"free\"]", File.ReadAllText(game.Log));
			// Two top-tier pulls at the discounted 240 each.
			Assert.True(game.Run(() => game.Screen().Contains("CHOUKA_METHOD_BUTTON_NAME3 2 480"), 3, "tap 确定", "wait 1", "tap CHOUKA_METHOD_BUTTON_NAME"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("ZHAO_MU_HUA_FEI_YUAN_BAO 480"), 2, "tap CHOUKA_METHOD_BUTTON_NAME3 2 480"), game.Screen());
			// 730 - 2 * 240 = 250 yuanbao left after the two discounted pulls.
			game.Reply("pumpingCard", "{\"result\":\"Succeed\",\"Card\":{\"1\":7,\"2\":8},\"HuFu\":{\"1002\":3},\"UserInfo\":{\"YuanBao\":250,"
				+ "\"cards\":{\"7\":{\"ID\":7,\"OrgCardID\":1003},\"8\":{\"ID\":8,\"OrgCardID\":1002}}}}");
			Assert.True(game.Run(() => game.Screen().Contains("HUO_DE_DAO_JU_1 CARD_1002 1"), 5, "tap 确定"), game.Screen());
			Assert.Contains("HUO_DE_DAO_JU_1 CARD_1002HU_FU 3", game.Screen());
			Assert.Contains("HUO_DE_DAO_JU_1 CARD_1003 1", game.Screen());
			Assert.Contains("Option=pumpingCard Method= params=[\"3\",\"2\"]", File.ReadAllText(game.Log));
			// Eight generals fill the roster of eight.
			Assert.True(game.Run(() => game.Screen().Contains("CHOUKA_METHOD_BUTTON_NAME2 240"), 3, "tap 确定", "wait 1", "tap CHOUKA_METHOD_BUTTON_NAME"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("ZHAO_MU_WU_JIANG_YI_MANG"), 2, "tap CHOUKA_METHOD_BUTTON_NAME2 240"), game.Screen());
			// Splitting on the request marker gives one piece more than there are requests: two
			// pulls were sent, and cards 1 to 8 now fill MaxCardNum 8, so the third is refused.
			Assert.Equal(3, File.ReadAllText(game.Log).Split("Option=pumpingCard Method= ").Length);
		}
		finally
		{
			// The recruit timers are static and the next test's clock starts at zero again: end them at zero, as a new process has them.
			float zero = -UnityEngine.Time.realtimeSinceStartup;
			GameDataMng.UserInfo.PIntimacyCTime = GameDataMng.UserInfo.PYuanBao50CTime = GameDataMng.UserInfo.PYuanBao200CTime = zero;
		}
	}

	[Fact]
	public void SeedPickerLeavesOutMaterialCardsAndCardsBelowGradeFour()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game, "\"Level\":30,\"DestinyAward\":1,\"Union\":{\"ID\":0},\"BigBossSessionInfo\":{\"Session\":1},"
				+ "\"Activity\":{\"Notice\":{},\"Config\":{\"TaskAward\":{\"ID\":0,\"Num\":0}}},");
			Assert.True(game.Run(() => game.Screen().Contains("HuoDongTabBtn"), 3, "tap MainPageInfo/ico_jiangli"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("DestinyPanel"), 2, "tap WujiangYuan"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("Select_YuanWujiang"), 2, "tap Select_WuJiang"), game.Screen());
			// Of 1001 (grade 1, twice), 1002 (grade 2), 1003 (grade 4) and 5001 (a material card) only 1003 is offered.
			Assert.Single(game.Screen().Split("WuJiangChooseItem"), s => s.Contains("Name \"CARD_"));
			Assert.Contains("Name \"CARD_1003\"", game.Screen());
		}
	}
}
