/*
 * Runs the game as a given market's build and checks its sign-in and payment paths. Market sets
 * GameConfig and clears PlatformFactory's cached helper, so the next lookup builds that market's
 * helper. Its Dispose puts back the market the process had and clears the cache again. The
 * settings string passed to TestGame holds name=value lines that the game reads. The tests deliver
 * the market SDK's login answer with `send PlatformListener OnLogin`, then check the login
 * request's method and parameters in the log and what the screen shows.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class PlatformTests
{
	// The process starts as the given market's build, as GameConfig does at launch, and PlatformFactory makes that
	// market's helper anew; the build the process had comes back at the end.
	sealed class Market : IDisposable
	{
		/// <summary>
		/// The field initializer runs before the constructor body, so this captures the market in
		/// force before setGameConfig changes it.
		/// </summary>
		readonly int before = GameConfig.curConfig;

		public Market(int market)
		{
			GameConfig.setGameConfig(market);
			// The cached helper is cleared after the market is changed; otherwise a helper built
			// for the earlier market would keep being returned.
			ForgetHelper();
		}

		public void Dispose()
		{
			GameConfig.setGameConfig(before);
			ForgetHelper();
		}

		static void ForgetHelper()
		{
			// The field is private and static, so reflection reaches it, with a null target for
			// the static field and null as the new value; if the field were renamed, GetField
			// would return null and this line would throw NullReferenceException.
			typeof(PlatformFactory).GetField("platformHelper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}
	}

	[Fact]
	public void SigningInThroughHuaweiReachesTheMainPage()
	{
		// Nested using blocks dispose in reverse order, so the game shuts down before Market
		// restores the previous market.
		using (new Market(GameConfig.kAndroidFHHuawei))
		using (TestGame game = new TestGame("com.lorberen.cardcore.BuildSetting.GetTargetMarket=75\n" +
			"com.lorberen.platform.platHelper.InitSDK=\ncom.lorberen.platform.HuaweiHelper.login=\ncom.lorberen.platform.HuaweiHelper.showWindow=\n"))
		{
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")), game.Screen());
			// The successful reply reuses the stored logIn.json from the replies folder, under
			// this market's login method.
			game.Reply("logIn.HuaweiLogin", File.ReadAllText(Path.Combine(game.Replies, "logIn.json")));
			// The SDK's answer is a JSON object with uid and token; the result is kept and
			// asserted with the spoken output and the screen as the failure message.
			bool reached = game.Run(() => game.Screen().Contains("cMainPageList"), 5, "send PlatformListener OnLogin {\"uid\":\"hw42\",\"token\":\"hwtok\"}");
			Assert.True(reached, game.Said() + game.Screen());
			Assert.Contains("Method=HuaweiLogin params=", File.ReadAllText(game.Log));
			// The uid and token go to the server in order, followed by the platform name.
			Assert.Contains("\"hw42\",\"hwtok\",\"Huawei\"", File.ReadAllText(game.Log));
		}
	}

	[Fact]
	public void AFengHuaSignInTheServerRefusesShowsTheFailureTip()
	{
		using (new Market(GameConfig.kAndroidFH))
		using (TestGame game = new TestGame("com.lorberen.cardcore.BuildSetting.GetTargetMarket=30\ncom.lorberen.ifeng.IfengHelper.IfengLogin=\n"))
		{
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")), game.Screen());
			game.Reply("logIn.ifengLogIn", "{\"result\":\"Failed\"}");
			// A refused sign-in shows the failure tip, and the main page never appears.
			bool told = game.Run(() => game.Screen().Contains(MLString.FH_LogIn_Failure_Tip), 5, "send PlatformListener OnLogin ticket77");
			Assert.True(told, game.Said() + game.Screen());
			Assert.Contains("Method=ifengLogIn params=", File.ReadAllText(game.Log));
			// The ticket from the SDK's answer is sent as a login parameter.
			Assert.Contains("\"ticket77\"", File.ReadAllText(game.Log));
			Assert.DoesNotContain("cMainPageList", game.Screen());
		}
	}

	/// <summary>
	/// These settings extend the refused sign-in's settings with an answer for the bind check and
	/// an empty answer for payment.
	/// </summary>
	const string FengHua = "com.lorberen.cardcore.BuildSetting.GetTargetMarket=30\ncom.lorberen.ifeng.IfengHelper.IfengLogin=\n"
		+ "com.lorberen.ifeng.IfengHelper.IfengIsBind=true\ncom.lorberen.ifeng.IfengHelper.IfengPay=\n";

	// Signs in on FengHua as a level-30 player.
	static void SignInFengHua(TestGame game)
	{
		string login = File.ReadAllText(Path.Combine(game.Replies, "logIn.json"));
		// Replace changes the level only if logIn.json holds exactly "\"Level\":1,"; otherwise the
		// stored level is sent unchanged.
		game.Reply("logIn.ifengLogIn", login.Replace("\"Level\":1,", "\"Level\":30,"));
		Assert.True(game.Run(() => game.Screen().Contains("menu_richang"), 5, "send PlatformListener OnLogin ticket77"), game.Screen());
	}

	[Fact]
	public void OnFengHuaTheMenuBarComesWithTheMainPageAndGoesOnLoggingOut()
	{
		using (new Market(GameConfig.kAndroidFH))
		using (TestGame game = new TestGame(FengHua))
		{
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")), game.Screen());
			// The menu bar is absent on the loading screen before sign-in.
			Assert.DoesNotContain("menu_richang", game.Screen());
			SignInFengHua(game);
			Assert.True(game.Run(() => game.Screen().Contains("SHI_FOU_DENG_CHU"), 3, "tap MainPageInfo/ico_xitong", "tap DENG_CHU"), game.Screen());
			// Confirming the logout returns to the loading screen, and the menu bar goes with the
			// main page.
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths"), 3, "tap " + MLString.QUE_DING), game.Screen());
			Assert.DoesNotContain("menu_richang", game.Screen());
		}
	}

	[Fact]
	public void AnAmigoSignInSendsTheTokenAndARefusalShowsTheFailureTip()
	{
		using (new Market(GameConfig.kAndroidFHAmigo))
		using (TestGame game = new TestGame("com.lorberen.cardcore.BuildSetting.GetTargetMarket=73\ncom.lorberen.platform.platHelper.InitSDK=\n"))
		{
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")), game.Screen());
			// The first login reply is a refusal; the reply registered after it replaces it, so
			// the second OnLogin with the same id signs in.
			game.Reply("logIn.AmigoLogin", "{\"result\":\"Failed\"}");
			Assert.True(game.Run(() => game.Screen().Contains(MLString.FH_LogIn_Failure_Tip), 5, "send PlatformListener OnLogin amigo9"), game.Screen());
			game.Reply("logIn.AmigoLogin", File.ReadAllText(Path.Combine(game.Replies, "logIn.json")));
			Assert.True(game.Run(() => game.Screen().Contains("cMainPageList"), 5, "send PlatformListener OnLogin amigo9"), game.Said() + game.Screen());
			// The login parameters begin with fixed values and then the id from the SDK's answer.
			Assert.Contains("Method=AmigoLogin params=[\"\",\"\",\"1\",\"\",\"amigo9\",\"Amigo\"", File.ReadAllText(game.Log));
		}
	}

	[Fact]
	public void OnFengHuaTheRechargeRowsAreItsStoresProductsAndARowPaysForItsOwn()
	{
		TextWriter stderr = Console.Error;
		StringWriter said = new StringWriter();
		try
		{
			using (new Market(GameConfig.kAndroidFH))
			using (TestGame game = new TestGame(FengHua))
			{
				Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")), game.Screen());
				SignInFengHua(game);
				// The order reply is registered before the recharge page opens, so the purchase
				// below gets an order back.
				game.Reply("RecordOrder", "{\"result\":{\"status\":0,\"order\":\"ord0002\"}}");
				Assert.True(game.Run(() => game.Screen().Contains("renMinBi \"10\""), 3, "tap MainPageInfo/ico_chongzhi"), game.Screen());
				Assert.Contains("yuanBao \"100\"", game.Screen());
				// GetComponentsInChildren with true also counts inactive rows, so 7 is every
				// product row, whether shown or not.
				Assert.Equal(7, UnityEngine.GameObject.Find("RechargePanel").GetComponentsInChildren<ChongZhiItem>(true).Length);
				// The redirect starts only now, so the writer holds what the purchase writes and
				// nothing from sign-in.
				Console.SetError(said);
				// The last row in view is the fifth product, 200 for 2000.
				Assert.True(game.Run(() => said.ToString().Contains("price: 200"), 3, "tap GOU_MAI"), said.ToString());
				Assert.Contains("name: " + MLString.CHONG_ZHI2000_YUAN_BAO, said.ToString());
				// The order request names the product id of the row that was tapped.
				Assert.Contains("Option=RecordOrder Method= params=[\"P100005\"]", File.ReadAllText(game.Log));
			}
		}
		finally
		{
			Console.SetError(stderr);
		}
	}
}
