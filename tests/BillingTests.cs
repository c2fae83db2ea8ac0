using System.IO;
using System.Text.Json.Nodes;
using LitJson;
using Xunit;

public class BillingTests
{
	// Signs in as a level 6 player (icon bar with recharge and rewards), with first-recharge activity 19 open.
	static void SignIn(TestGame game)
	{
		string login = Path.Combine(game.Replies, "logIn.json");
		JsonObject user = JsonNode.Parse(File.ReadAllText(login)).AsObject();
		user["Level"] = 6;
		user["userCardShred"] = new JsonObject();
		user["EquipScrap"] = new JsonObject();
		user["ShouchongLibao"] = 1;
		user["Activity"] = JsonNode.Parse("{\"Notice\":{\"19\":{\"ID\":19,\"STime\":0,\"ETime\":1800000000}},"
			+ "\"Config\":{\"FirstCZ\":{\"Card\":{\"1001\":1},\"Gold\":5000,\"YuanBao\":100}}}");
		File.WriteAllText(login, user.ToJsonString());
		game.Reply("RecordOrder", "{\"result\":{\"status\":0,\"order\":\"ord0001\"}}");
		game.SignIn("MainPageInfo/ico_chongzhi");
	}

	[Fact]
	public void RechargeFromTheMainMenuAndTheVipPageStaysUnpaidWhenTheServerAnswersAWord()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			Assert.True(game.Run(() => game.Screen().Contains("RechargePanel"), 2, "tap MainPageInfo/ico_chongzhi"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("VipPage"), 2, "tap _VIP"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("renMinBi \"6\""), 2, "tap CHONG_ZHI"), game.Screen());
			// The server stand-in answers the purchase check "Failure": the not-paid tip, no reward page.
			Assert.True(game.Run(() => game.Screen().Contains("AGAINCHONGZHI"), 5, "tap GOU_MAI"), game.Screen());
			string log = File.ReadAllText(game.Log);
			Assert.Contains("Option=RecordOrder", log);
			Assert.Contains("Option=AppStore Method= params=[\"ord0001\",\"\",\"PC\"]", log);
			Assert.DoesNotContain("CheckResultPage", game.Screen());
			Assert.Equal(50, GameDataMng.UserInfo.YuanBao);
		}
	}

	[Fact]
	public void TheFirstRechargePageShowsItsRewardsAndItsButtonOpensRecharge()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			Assert.True(game.Run(() => game.Screen().Contains("ShouChong"), 2, "tap MainPageInfo/ico_jiangli"), game.Screen());
			Assert.True(game.Run(() => game.Screen().Contains("ShouChongPage"), 2, "tap ShouChong"), game.Screen());
			string screen = game.Screen();
			Assert.Contains("CARD_1001X1", screen);
			Assert.Contains("HUO_DE_TONG_QIAN_1 5000", screen);
			Assert.Contains("YuanBao_Num 100", screen);
			Assert.True(game.Run(() => game.Screen().Contains("RechargePanel"), 2, "tap CHONG_ZHI"), game.Screen());
		}
	}

	[Fact]
	public void APurchaseTheTestAnswersPaidShowsTheYuanbaoOfTheVerification()
	{
		using (TestGame game = new TestGame())
		{
			SignIn(game);
			Assert.True(game.Run(() => game.Screen().Contains("GOU_MAI"), 2, "tap MainPageInfo/ico_chongzhi"), game.Screen());
			// Tapped with no frame after it, so the order is the last request and its reply can't have come yet.
			UIManager.Tap("GOU_MAI");
			WebRequestBase order = SNSCardApp.instance.LastWebReqest;
			// The order's reply leads to the verification request; the test takes it out and answers it paid itself.
			Assert.True(game.Run(() => SNSCardApp.instance.LastWebReqest != order));
			WebRequestBase verification = SNSCardApp.instance.LastWebReqest;
			WebRequestManager.getInstance().reset();
			verification.mRequestCallback(JsonMapper.ToObject("{\"result\":\"0\",\"yuanbao\":\"600\"}"));
			Assert.True(game.Run(() => game.Screen().Contains("NING_HUO_DE_LE 600"), 2), game.Screen());
			Assert.Contains("CheckResultPage", game.Screen());
			Assert.Contains("Option=AppStore", File.ReadAllText(game.Log));
		}
	}
}
