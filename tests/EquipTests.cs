/*
 * Drives the equipment screens end to end: details with the lock, wearing and removing, refining,
 * rerolling and polishing, auto identify and the furnace. Each test rewrites the stored login
 * reply through SignIn so the user holds one fixed set of gear, then taps named controls through
 * game.Run and checks the screen text, the request log and GameDataMng.UserInfo. A canned answer
 * is set with game.Reply before the tap that sends its request, so the request and the state
 * change can both be asserted. The screen dump is passed as the failure message throughout.
 */
using System.IO;
using System.Linq;
using Xunit;

public class EquipTests
{
	// Signs in as the shared user with equipment: a weapon (11) and a treasure (15, skill level 3, fate card 1001)
	// worn by card 1, spare weapons 12 and 18 of the same kind, a locked weapon 13 with a pending reroll, an armour
	// (14) and two treasures (16, 17) in the bag, refine and polish stones.
	static void SignIn(TestGame game, int yuanBao = 50, string until = "MainCardItem")
	{
		// The login reply is edited in place under game.Replies, so the later game.SignIn reads
		// the gear written here; if the file lacks the empty userItem or userEquip literals, the
		// Replace calls change nothing and the gear never appears.
		string login = Path.Combine(game.Replies, "logIn.json");
		// The inserted text also carries userItem and CuiLianCost, which is why the empty userItem
		// entry is removed first rather than kept beside it.
		string equips = "\"userEquip\":{"
			+ "\"11\":{\"ID\":11,\"EquipID\":2001,\"CardID\":1,\"Site\":1,\"Level\":3},"
			+ "\"12\":{\"ID\":12,\"EquipID\":2001,\"Level\":1},"
			+ "\"13\":{\"ID\":13,\"EquipID\":2002,\"Level\":2,\"Locked\":1,\"XiLianLevel\":1,\"XiLianExp\":50,\"YanMoNum\":1,\"PotentialAdd\":3,\"FlawAdd\":-2,\"MinorAdd1\":4},"
			+ "\"14\":{\"ID\":14,\"EquipID\":2003,\"Level\":2,\"PotentialCost\":12},"
			+ "\"15\":{\"ID\":15,\"EquipID\":2004,\"CardID\":1,\"Site\":3,\"Level\":3,\"AttributeAdd\":5,\"XiLianLevel\":2,\"SkillID\":1,\"SkillLevel\":3,\"FateCardID\":1001},"
			+ "\"16\":{\"ID\":16,\"EquipID\":2004,\"Level\":5},"
			+ "\"17\":{\"ID\":17,\"EquipID\":2005,\"Level\":8},"
			+ "\"18\":{\"ID\":18,\"EquipID\":2001,\"Level\":2}},"
			+ "\"userItem\":{\"50\":20,\"51\":3},\"CuiLianCost\":{\"0\":30,\"1\":60},";
		// The order matters: the equips are inserted before the "Level":1, replacement, so that
		// replacement also reaches them; item 12 survives only because its level is followed by a
		// brace, not a comma. The YuanBao replacement leaves 50 as it is for the default.
		File.WriteAllText(login, File.ReadAllText(login).Replace("\"userItem\":{},", "").Replace("\"userEquip\":{},", equips)
			.Replace("\"Level\":1,", "\"Level\":12,").Replace("\"YuanBao\":50,", "\"YuanBao\":" + yuanBao + ","));
		game.SignIn(until);
		game.Host.Wait(1);
	}

	static string Log(TestGame game)
	{
		return File.ReadAllText(game.Log);
	}

	// The lineup row's last slot holds the treasure; its picture opens the details.
	static void OpenWornTreasure(TestGame game)
	{
		// Worn treasure 15 is at level 3, so its row name carries Lv 3; GoblinBtn is tapped only
		// after that name is on screen.
		Assert.True(game.Run(() => game.Screen().Contains("Name \"EQUIP_2004  Lv 3\""), 3, "tap MainPageInfo/menu_zhenrong"), game.Screen());
		Assert.True(game.Run(() => game.Screen().Contains("EquipInfoUI"), 2, "tap GoblinBtn"), game.Screen());
	}

	[Fact]
	public void DetailsShowTheSummedAttributeAndSkillAndTheLockToggles()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			OpenWornTreasure(game);
			string screen = game.Screen();
			// Hp 100 + 2 levels of growth (1000 - 100) / 9 + reroll add 5, times 1 + 2 reroll levels * 2 %: 317.
			Assert.Contains("XUE_1: COMMON_WHITE317", screen);
			// Chance 60 + 2 * 25 is capped at 100; effect 10 + 2 * 5.
			Assert.Contains("SkillDescr \"100 20\"", screen);
			Assert.Contains("EQUIP_SKILL_1Xing 3", screen);
			Assert.Contains("COMMON_WHITECARD_1001", screen);

			// The two replies flip Locked to 1 and then back to 0, and each is set before the tap
			// of the same lock icon, so the request's second parameter must follow the current
			// state: 1, then 0.
			game.Reply("userEquip.equipLock", "{\"result\":\"Succeed\",\"UserInfo\":{\"userEquip\":{\"15\":{\"Locked\":1}}}}");
			Assert.True(game.Run(() => GameDataMng.UserInfo.userEquip[15].LockState, 3, "tap comm/ico_unlock"));
			Assert.Contains("Option=userEquip Method=equipLock params=[\"15\",\"1\"]", Log(game));
			game.Reply("userEquip.equipLock", "{\"result\":\"Succeed\",\"UserInfo\":{\"userEquip\":{\"15\":{\"Locked\":0}}}}");
			Assert.True(game.Run(() => !GameDataMng.UserInfo.userEquip[15].LockState, 3, "tap comm/ico_unlock"));
			Assert.Contains("Option=userEquip Method=equipLock params=[\"15\",\"0\"]", Log(game));
			// Leaving through FAN_HUI closes the details page, checked by EquipInfoUI no longer
			// being on screen.
			Assert.True(game.Run(() => !game.Screen().Contains("EquipInfoUI"), 2, "tap FAN_HUI"), game.Screen());
		}
	}

	[Fact]
	public void WearingListsTheSlotsGearWithItsDifferenceFiltersSortsWearsAndRemoves()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			OpenWornTreasure(game);
			Assert.True(game.Run(() => game.Screen().Contains("DressEquipPage"), 2, "tap GEN_HUAN"), game.Screen());
			// The list is read once here and reused for the three checks below, so they all see
			// the same build of the page.
			string list = game.Screen();
			// Only treasures, quality high to low by default, each against the worn 317.
			Assert.DoesNotContain("EQUIP_2001\"", list);
			Assert.True(list.IndexOf("Name \"EQUIP_2004\"") < list.IndexOf("Name \"EQUIP_2005\""), list);
			// Treasure 16 at level 5 with no reroll: 100 + 4 * 100 = 500, and 500 - 317 gives the
			// +183 shown.
			Assert.Contains("EquipAttributeContrast \"(+183)\"", list);
			Assert.Contains("EquipAttributeContrast \"(+83)\"", list);

			// Level high to low puts the level 8 one first.
			Assert.True(game.Run(() => game.Screen().Contains("EquipFilterAndTaxisPage"), 2, "tap PAI_XU"));
			// The Run result is not asserted; the order check on the next screen is what proves
			// the sort took effect.
			game.Run(() => !game.Screen().Contains("EquipFilterAndTaxisPage"), 2, "tap CONG_GAO_DAO_DI", "tap " + MLString.QUE_DING);
			list = game.Screen();
			Assert.True(list.IndexOf("Name \"EQUIP_2005\"") < list.IndexOf("Name \"EQUIP_2004\""), list);
			// Leaving out three stars leaves the one-star treasure only.
			game.Run(() => game.Screen().Contains("EquipFilterAndTaxisPage"), 2, "tap PAI_XU");
			// The filter page opens with the sort chosen earlier still on; treasure 16 is the
			// three-star one, so only 17 should remain.
			game.Run(() => !game.Screen().Contains("EquipFilterAndTaxisPage"), 2, "tap EquipFilter_SanXingZhuangbei", "tap " + MLString.QUE_DING);
			Assert.DoesNotContain("Name \"EQUIP_2004\"", game.Screen());
			Assert.Contains("Name \"EQUIP_2005\"", game.Screen());

			// The reply moves 17 onto card 1 at Site 3 and takes 15 off; the request carries 2 for
			// that slot, the same index checked in cards[1].Equips at the end.
			game.Reply("userEquip.equipWear", "{\"result\":\"Succeed\",\"UserInfo\":{\"userEquip\":{\"17\":{\"CardID\":1,\"Site\":3},\"15\":{\"CardID\":0,\"CardOldID\":1,\"Site\":0}}}}");
			Assert.True(game.Run(() => game.Screen().Contains("Name \"EQUIP_2005  Lv 8\""), 3, "tap XUAN_ZE"), game.Screen());
			Assert.Contains("Option=userEquip Method=equipWear params=[\"1\",\"17\",\"2\"]", Log(game));
			Assert.DoesNotContain("DressEquipPage", game.Screen());

			game.Reply("userEquip.equipRemove", "{\"result\":\"Succeed\",\"UserInfo\":{\"userEquip\":{\"17\":{\"CardID\":0,\"CardOldID\":1,\"Site\":0}}}}");
			// The treasure slot now holds 17, so GoblinBtn opens its details and GEN_HUAN reopens
			// the list from there.
			Assert.True(game.Run(() => game.Screen().Contains("EquipInfoUI"), 2, "tap GoblinBtn"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("DressEquipPage"), 2, "tap GEN_HUAN"), game.Screen());
			Assert.True(game.Run(() => !game.Screen().Contains("EQUIP_2005  Lv 8"), 3, "tap YI_CHU"), game.Screen());
			Assert.Contains("Option=userEquip Method=equipRemove params=[\"17\"]", Log(game));
			// After the removal reply clears 17's CardID, the card's treasure slot must be empty,
			// not still pointing at 17.
			Assert.Null(GameDataMng.UserInfo.cards[1].Equips[2]);
		}
	}

	/// <summary>
	/// Any screen name other than CuiLianPage taps XiLian, so only the two pages used here are
	/// reachable through this helper.
	/// </summary>
	static void OpenStrengthen(TestGame game, string screen)
	{
		Assert.True(game.Run(() => game.Screen().Contains("XunLianPage"), 3, "tap MainPageInfo/mid_botton_2"), game.Screen());
		Assert.True(game.Run(() => game.Screen().Contains("XunLianSelect"), 2, "tap FAN_HUI"), game.Screen());
		Assert.True(game.Run(() => game.Screen().Contains(screen), 2, "tap " + (screen == "CuiLianPage" ? "cuilian" : "XiLian")), game.Screen());
	}

	[Fact]
	public void RefiningTakesASpareOfTheSameKindPaysYuanbaoAndShowsTheResult()
	{
		using (TestGame game = new TestGame())
		{
			// With 20 yuanbao held against a first refine cost of 30 (CuiLianCost key 0), the
			// price is shown in red and the confirm is refused.
			SignIn(game, 20);
			OpenStrengthen(game, "CuiLianPage");
			// The main item list puts worn items first; the last row is the level 1 weapon 12.
			Assert.True(game.Run(() => game.Screen().Contains("EquipSelectCuiLian"), 2, "tap Select_ZhuangBei"));
			Assert.True(game.Run(() => game.Screen().Contains("AfterName \"EQUIP_2001+1\""), 2, "tap UnionPost_Selected"), game.Screen());
			// Spares of the same kind, unworn first: 18, then the worn 11.
			Assert.Contains("EQUIP_2001 / 3JI", game.Screen());
			// Spare 18 (level 2) is listed before the worn 11 (level 3), matching unworn first.
			Assert.True(game.Screen().IndexOf("EQUIP_2001 / 2JI") < game.Screen().IndexOf("EQUIP_2001 / 3JI"), game.Screen());
			Assert.Contains("NeedYinLiang \"Use_YuanBaoCOMMON_RED30\"", game.Screen());
			// 30 yuanbao against 20 held (and 1000 gold): the tip, and nothing is sent.
			Assert.True(game.Run(() => game.Screen().Contains("ZhuangBeiSelect_NoYuanBao"), 2, "tap " + MLString.QUE_DING), game.Screen());
			// The last spare's button picks the worn 11: refused with a tip, and no spare is left chosen.
			Assert.True(game.Run(() => game.Screen().Contains("KA_ZHU_BU_NENG_CUI_LIAN"), 2, "tap CommonBtnUI/select_big"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("ZhuangBei_Select"), 2, "tap " + MLString.QUE_DING), game.Screen());
			// No userComposeEquip line in the log proves both the yuanbao tip and the worn-spare
			// refusal stopped before any request.
			Assert.DoesNotContain("Option=userComposeEquip", Log(game));
		}
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			OpenStrengthen(game, "CuiLianPage");
			game.Run(() => game.Screen().Contains("EquipSelectCuiLian"), 2, "tap Select_ZhuangBei");
			Assert.True(game.Run(() => game.Screen().Contains("AfterName \"EQUIP_2001+1\""), 2, "tap UnionPost_Selected"), game.Screen());
			game.Reply("userComposeEquip", "{\"result\":\"Succeed\",\"UserInfo\":{\"YuanBao\":20,\"userEquip\":{\"12\":{\"CuiLianNum\":1},\"18\":null}}}");
			Assert.True(game.Run(() => game.Screen().Contains("CuiLianResult"), 3, "tap " + MLString.QUE_DING), game.Screen());
			// The item before, then after: its card moves onto the effect's plane with the new level.
			Assert.True(game.Run(() => game.Screen().Contains("Name \"EQUIP_2001+1\""), 4), game.Screen());
			Assert.Contains("Name \"EQUIP_2001\"", game.Screen());
			Assert.Contains("CardNameValue \"EQUIP_2001+1\"", game.Screen());
			// The main item goes first and the spare second: 12, then 18.
			Assert.Contains("Option=userComposeEquip Method= params=[\"12\",\"18\"]", Log(game));
			Assert.Equal(1, GameDataMng.UserInfo.userEquip[12].CuiLianNum);
			Assert.False(GameDataMng.UserInfo.userEquip.ContainsKey(18));
		}
	}

	[Fact]
	public void RerollKeepsOrDiscardsChecksPotentialAndPolishes()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			OpenStrengthen(game, "XiLianPage");
			// Three-star gear only; the last row is the level 2 weapon 13, which has a reroll pending.
			game.Run(() => game.Screen().Contains("ChooseEquipPage"), 2, "tap DIAN_JI_XUAN_ZE_ZHUANG_BEI");
			game.Run(() => game.Screen().Contains("EquipFilterAndTaxisPage"), 2, "tap PAI_XU");
			// Turning off one and two stars leaves only three-star gear in the list the XUAN_ZE
			// tap picks from.
			game.Run(() => !game.Screen().Contains("EquipFilterAndTaxisPage"), 2, "tap EquipFilter_YiXingZhuangbei", "tap EquipFilter_ErXingZhuangbei", "tap " + MLString.QUE_DING);
			Assert.True(game.Run(() => game.Screen().Contains("XiLian_JieShou"), 2, "tap XUAN_ZE"), game.Screen());
			string screen = game.Screen();
			// Potential 20 + 1 level * 2 + 1 polish * 10 = 32; flaw 10 + 1 = 11; the grade 3 price is 300 gold or 6 yuanbao a roll.
			Assert.Contains("PotentialValue \"32\"", screen);
			Assert.Contains("FlawValue \"11\"", screen);
			Assert.Contains("AttrAdd1 \"+4\"", screen);
			Assert.Contains("Cost_0 \"XiLian_YinLiangFormat 300\"", screen);
			// Cost_3 is the ten-roll yuanbao price: 10 * 6 = 60.
			Assert.Contains("Cost_3 \"XiLian_YuanBaoFormat 60\"", screen);

			// Accepting sends 1 as the second parameter (discarding sends 2 below); the reply
			// clears the pending adds and moves MinorAdd1's 4 into MinorAttrValue1.
			game.Reply("userEquip.equipXilianConfirm", "{\"result\":\"Succeed\",\"UserInfo\":{\"userEquip\":{\"13\":{\"PotentialAdd\":0,\"FlawAdd\":0,\"MinorAdd1\":0,\"MinorAttrValue1\":4,\"XiLianExp\":80}}}}");
			Assert.True(game.Run(() => game.Screen().Contains("XiLian_YanMo"), 3, "tap XiLian_JieShou"), game.Screen());
			Assert.Contains("Option=userEquip Method=equipXilianConfirm params=[\"13\",\"1\"]", Log(game));

			game.Reply("userEquip.equipYanMo", "{\"result\":\"Succeed\",\"UserInfo\":{\"userItem\":{\"51\":2},\"userEquip\":{\"13\":{\"YanMoNum\":2}}}}");
			// The polish reply uses one of the three stones under item 51 and raises YanMoNum to
			// 2.
			Assert.True(game.Run(() => game.Screen().Contains("XiLian_YanMoTip 1 3 10 4"), 2, "tap XiLian_YanMo"), game.Screen());
			// With the pending add cleared and two polishes: 20 + 2 + 2 * 10 = 42.
			Assert.True(game.Run(() => game.Screen().Contains("PotentialValue \"42\""), 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("Option=userEquip Method=equipYanMo params=[\"13\",\"1\"]", Log(game));

			// The default single silver roll: a reroll comes back pending, and is discarded.
			game.Reply("userEquip.equipXilian", "{\"result\":\"Succeed\",\"UserInfo\":{\"userEquip\":{\"13\":{\"PotentialAdd\":-5,\"MinorAdd1\":7}}}}");
			Assert.True(game.Run(() => game.Screen().Contains("XiLian_QuXiao"), 3, "tap XiLian"), game.Screen());
			Assert.Contains("Option=userEquip Method=equipXilian params=[\"13\",\"1\",\"1\"]", Log(game));
			Assert.Contains("PotentialAdd \"+5\"", game.Screen());
			// Discarding is answered with the adds zeroed, so the screen returns to the polish
			// button state.
			game.Reply("userEquip.equipXilianConfirm", "{\"result\":\"Succeed\",\"UserInfo\":{\"userEquip\":{\"13\":{\"PotentialAdd\":0,\"MinorAdd1\":0}}}}");
			Assert.True(game.Run(() => game.Screen().Contains("XiLian_YanMo"), 3, "tap XiLian_QuXiao"), game.Screen());
			Assert.Contains("Option=userEquip Method=equipXilianConfirm params=[\"13\",\"2\"]", Log(game));

			// Ten yuanbao rolls (the last choice): potential 42 + flaw 11 pass 50, but 60 yuanbao is more than the 50 held.
			Assert.True(game.Run(() => game.Screen().Contains("XiLian_LackOfYuanBao"), 2, "tap CommonBtnUI/Select", "tap XiLian"), game.Screen());
			// The trailing space in the match keeps equipXilianConfirm lines out, so the single
			// line is the one roll at 185; the ten-roll tap sent nothing.
			Assert.Single(File.ReadAllLines(game.Log).Where(line => line.Contains("Method=equipXilian ")));

			// The armour 14 has no potential or flaw left: one tip, and nothing is sent.
			game.Run(() => game.Screen().Contains("ChooseEquipPage"), 2, "tap DIAN_JI_XUAN_ZE_ZHUANG_BEI");
			game.Run(() => game.Screen().Contains("EquipFilterAndTaxisPage"), 2, "tap PAI_XU");
			// Leaving out two and three stars leaves one-star gear, where the armour 14 is found.
			game.Run(() => !game.Screen().Contains("EquipFilterAndTaxisPage"), 2, "tap EquipFilter_ErXingZhuangbei", "tap EquipFilter_SanXingZhuangbei", "tap " + MLString.QUE_DING);
			Assert.True(game.Run(() => game.Screen().Contains("EquipName \"EQUIP_2003(Lv2)\""), 2, "tap XUAN_ZE"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("XiLian_BuNengXiLian"), 2, "tap XiLian"), game.Screen());
			Assert.DoesNotContain("XiLian_QianLiXiaCiBuZu", game.Screen());
			// Still one roll line: the armour's tip came from the page itself, not from a request.
			Assert.Single(File.ReadAllLines(game.Log).Where(line => line.Contains("Method=equipXilian ")));
		}
	}

	[Fact]
	public void AutoIdentifyListsTheLineupCardsTheFateRuleAllows()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			OpenWornTreasure(game);
			Assert.True(game.Run(() => game.Screen().Contains("JianDingPage"), 2, "tap QianWang_JianDing"), game.Screen());
			Assert.Contains("Fate \"EQUIP_2004_FATE\"", game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("AutoJianDingPage"), 2, "tap JianDing_Auto"), game.Screen());
			// The line-up's one card (grade 1) passes the grade rule and is listed; a skill level is picked.
			string page = game.Screen().Substring(game.Screen().IndexOf("AutoJianDingPage"));
			Assert.Single(page.Split('\n').Where(line => line.Trim() == "CardCommon"));
			Assert.DoesNotContain("JianDing_AutoEmpty", page);
			// Picking threshold 3 and confirming closes the page, and the chosen threshold then
			// shows on the identify page.
			Assert.True(game.Run(() => !game.Screen().Contains("AutoJianDingPage"), 2, "tap JianDing_LevelThreshold3", "tap " + MLString.QUE_DING), game.Screen());
			Assert.Contains("Auto \"JianDing_LevelThreshold3\"", game.Screen());
		}
	}

	[Fact]
	public void TheFurnacePicksGearByTabAndMeltsIt()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			Assert.True(game.Run(() => game.Screen().Contains("LianHuaLuPage"), 3, "tap MainPageInfo/mid_botton_8"), game.Screen());
			// The auto-pick takes the best unworn, unlocked gear: the three-star treasure 16, passing over the locked 13.
			Assert.True(game.Run(() => game.Screen().Contains("CardName \"EQUIP_2004\""), 2, "tap LianHuaZhuangBei"), game.Screen());
			// The reward reply grants 500 gold and removes 16 by setting it to null.
			game.Reply("Furnace.equip", "{\"result\":\"Succeed\",\"reward\":{\"Gold\":500},\"UserInfo\":{\"userEquip\":{\"16\":null}}}");
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  500"), 3, "tap LianHua"), game.Screen());
			Assert.Contains("Option=Furnace Method=equip params=[\"16\"]", Log(game));
			Assert.False(GameDataMng.UserInfo.userEquip.ContainsKey(16));
			Assert.DoesNotContain("CardName \"EQUIP_2004\"", game.Screen());
			// The Run result is not checked; this tap only dismisses the reward before the tabs
			// are used.
			game.Run(() => !game.Screen().Contains("TONG_QIAN  500"), 2, "tap DIAN_JI_LING_QU");

			// The tabs: treasures hold the one-star treasure only; weapons list the weapons, best first.
			Assert.True(game.Run(() => game.Screen().Contains("LianHuaWuJiangPage"), 2, "tap ZhuangBei/kuang"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("LianHuaBaoWuPage"), 2, "tap EquipType_BaoWu"), game.Screen());
			// Each tab's list is cut at its page name so rows of the furnace page beneath do not
			// count.
			string list = game.Screen().Substring(game.Screen().IndexOf("LianHuaBaoWuPage"));
			// Worn 15 is never offered and 16 is melted, so 17 is the one treasure left.
			Assert.Contains("Name \"EQUIP_2005\"", list);
			Assert.DoesNotContain("Name \"EQUIP_2001\"", list);
			Assert.DoesNotContain("Name \"EQUIP_2003\"", list);
			Assert.True(game.Run(() => game.Screen().Contains("LianHuaWuQiPage"), 2, "tap EquipType_WuQi"), game.Screen());
			list = game.Screen().Substring(game.Screen().IndexOf("LianHuaWuQiPage"));
			// The >= 0 check keeps a missing EQUIP_2002, whose IndexOf would be -1, from passing
			// as first.
			Assert.True(list.IndexOf("Name \"EQUIP_2002\"") >= 0 && list.IndexOf("Name \"EQUIP_2002\"") < list.IndexOf("Name \"EQUIP_2001\""), list);
		}
	}
}
