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
		readonly int before = GameConfig.curConfig;

		public Market(int market)
		{
			GameConfig.setGameConfig(market);
			ForgetHelper();
		}

		public void Dispose()
		{
			GameConfig.setGameConfig(before);
			ForgetHelper();
		}

		static void ForgetHelper()
		{
			typeof(PlatformFactory).GetField("platformHelper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}
	}

	[Fact]
	public void SigningInThroughHuaweiReachesTheMainPage()
	{
		using (new Market(GameConfig.kAndroidFHHuawei))
		using (TestGame game = new TestGame("com.lorberen.cardcore.BuildSetting.GetTargetMarket=75\n" +
			"com.lorberen.platform.platHelper.InitSDK=\ncom.lorberen.platform.HuaweiHelper.login=\ncom.lorberen.platform.HuaweiHelper.showWindow=\n"))
		{
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")), game.Screen());
			game.Reply("logIn.HuaweiLogin", File.ReadAllText(Path.Combine(game.Replies, "logIn.json")));
			bool reached = game.Run(() => game.Screen().Contains("cMainPageList"), 5, "send PlatformListener OnLogin {\"uid\":\"hw42\",\"token\":\"hwtok\"}");
			Assert.True(reached, game.Said() + game.Screen());
			Assert.Contains("Method=HuaweiLogin params=", File.ReadAllText(game.Log));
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
			bool told = game.Run(() => game.Screen().Contains(MLString.FH_LogIn_Failure_Tip), 5, "send PlatformListener OnLogin ticket77");
			Assert.True(told, game.Said() + game.Screen());
			Assert.Contains("Method=ifengLogIn params=", File.ReadAllText(game.Log));
			Assert.Contains("\"ticket77\"", File.ReadAllText(game.Log));
			Assert.DoesNotContain("cMainPageList", game.Screen());
		}
	}
}
