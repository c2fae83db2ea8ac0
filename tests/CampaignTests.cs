using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

// The campaign: the chapter map, a stage's fight, the sweep, the advisor, card training and the home boss-rank rewards.
public class CampaignTests
{
	// Signs in with the given members laid over the shared signed-in user; before that, chapter 2 (stages 4 and 5, unlock level 3)
	// and the elite stage 901 are added to the game data.
	static void SignIn(TestGame game, string user, Action signedIn = null)
	{
		JsonObject login = JsonNode.Parse(File.ReadAllText(Path.Combine(game.Replies, "logIn.json"))).AsObject();
		login["BigBossSessionInfo"] = JsonNode.Parse("{\"Session\":1}");
		foreach (var member in JsonNode.Parse(user).AsObject().ToList())
		{
			login[member.Key] = member.Value?.DeepClone();
		}
		game.Reply("logIn", login.ToJsonString());
		game.Reply("ActionWorldBoss.getActionNum", "{\"BossAction\":0,\"PlayerAction\":0,\"HaveBoss\":0}");
		game.Reply("userCrossing.getCrossingBossCount", "{\"result\":\"Succeed\",\"BossCount\":\"3\"}");
		Assert.True(game.Run(() => game.Screen().Contains("Deng_Lu")), game.Screen());
		GameInfo info = GameDataMng.GameInfo;
		info.BigCrossing[2] = new BigCrossing { Name = "BIGMAP_2", UnlockLevel = 3 };
		foreach (int id in new[] { 4, 5, 901 })
		{
			info.MapInfoList[id] = new OneStageInfo { ID = id, BigMapID = id == 901 ? 1 : 2, MapID = id == 901 ? 1 : 2, StageID = id % 900, Descr = "STAGE_" + id, ActionPoint = 5, Empirical = 10, GoldMin = 50, GoldMax = 80 };
		}
		info.MapInfoList[5].IsBossStage = 1002;
		GameDataMng.updateGameInfo();
		Assert.True(game.Run(() => game.Screen().Contains("cMainPageList"), 5, "type account tester01", "type password secret01", "tap login"), game.Screen());
		signedIn?.Invoke();
		game.Host.Wait(1);
	}

	const string Cleared = "{\"MapInfoID\":{0},\"Complete\":100,\"BossDefeated\":1}";

	static string Crossing(params int[] stages)
	{
		return "{" + string.Join(",", stages.Select(s => "\"" + s + "\":" + Cleared.Replace("{0}", s.ToString()))) + "}";
	}

	static bool Has(TestGame game, string text)
	{
		return game.Screen().Contains(text);
	}

	static void See(TestGame game, string text)
	{
		Assert.True(Has(game, text), game.Screen());
	}

	static void OpenMap(TestGame game)
	{
		Assert.True(game.Run(() => Has(game, "JIN_RU"), 3, "tap MainPageInfo/menu_renwu"), game.Screen());
	}

	// Taps a chapter twice: the marker moves to it, then the normal/elite choice opens.
	static void ChooseMode(TestGame game, int chapter, string mode)
	{
		game.Run(() => false, 0.2f, "tap DI_JI_ZHANG " + chapter);
		Assert.True(game.Run(() => Has(game, "WuHunTuBiao/btn-putong"), 1, "tap DI_JI_ZHANG " + chapter), game.Screen());
		game.Run(() => false, 0.3f, "tap WuHunTuBiao/btn-" + mode);
	}

	[Fact]
	public void TheMapGatesChaptersByLevelAndModeAndEntersAtTheLatestStage()
	{
		using (TestGame game = new TestGame())
		{
			// The elite record comes first, so the last record is not the furthest one.
			SignIn(game, "{\"userCrossing\":" + Crossing(901, 1, 2, 3, 4) + "}");
			OpenMap(game);
			See(game, "renwuName \"DI_JI_ZHANG 2  BIGMAP_2\"");
			ChooseMode(game, 2, "jingying");
			See(game, "Tip \"EliteStageOpenLevel\"");
			ChooseMode(game, 2, "putong");
			See(game, "Tip \"ChuangGuan_Unlock 3\"");
			Assert.DoesNotContain("ChuangGuanPage", game.Screen());

			GameDataMng.UserInfo.Level = 200;
			ChooseMode(game, 1, "jingying");
			Assert.True(game.Run(() => Has(game, "ChuangGuanPage"), 1), game.Screen());
			See(game, "Descr \"STAGE_901\"");
			Assert.DoesNotContain("STAGE_1\"", game.Screen());
			Assert.True(game.Run(() => Has(game, "cMapMainUI"), 1, "tap FAN_HUI"), game.Screen());

			// Back in normal mode, the latest stage (5, chapter 2) is offered.
			ChooseMode(game, 2, "putong");
			Assert.True(game.Run(() => Has(game, "ChuangGuan_ToLast"), 1), game.Screen());
			Assert.True(game.Run(() => Has(game, "ChuangGuanPage"), 1, "tap " + MLString.QUE_DING), game.Screen());
			See(game, "StageListItemBoss");
			Assert.Equal(5, UserSetting.getCurUserSetting().GetInt("PastStageID", 0, GameDataMng.GameInfo.Version));
			UIScrollList list = GameObject.Find("StageList").GetComponent<UIScrollList>();
			Assert.Equal(1, list.SnappedItem.Index);
		}
	}
}
