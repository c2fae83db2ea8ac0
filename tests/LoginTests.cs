/*
 * Checks sign-in, the settings page and a daily report against a TestGame: each test waits for
 * screen text, types and taps through game.Run, and looks for requests in the game's log file.
 * Replies come from game.Reply or from editing logIn.json under game.Replies before game.SignIn,
 * which is how SignInToSettings and the PVP report test change the signed-in player.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LoginTests
{
	[Fact]
	public void SigningInReachesTheMainPage()
	{
		using (TestGame game = new TestGame())
		{
			Assert.True(game.Run(() => game.Screen().Contains("Deng_Lu")), game.Screen());
			game.Host.Wait(1);
			bool reached = game.Run(() => game.Screen().Contains("cMainPageList"), 5, "type account tester01", "type password secret01", "tap login");
			Assert.True(reached, game.Said() + game.Screen());
			Assert.Contains("Option=logIn", File.ReadAllText(game.Log));
			Assert.True(game.Run(() => game.Screen().Contains("ZhuYe_ZhanLi 748")), game.Screen());
			// The reply's user fills the player bar: name, level and money.
			Assert.Contains("\"player10001\"", game.Screen());
			Assert.Contains("\"DENG_JI 12\"", game.Screen());
			Assert.Contains("\"TONG_QIAN 1000\"", game.Screen());
			Assert.Contains("\"YUAN_BAO 50\"", game.Screen());
			// The line-up shows its card tile: the reply's guide steps 0 and 1000 let CreateDuiWu fill the list.
			Assert.True(game.Run(() => game.Screen().Contains("MainCardItem")), game.Screen());
		}
	}

	[Fact]
	public void ASignInMistakeShowsTheMessageAndStaysOnTheLoginPage()
	{
		using (TestGame game = new TestGame())
		{
			Assert.True(game.Run(() => game.Screen().Contains("Deng_Lu")), game.Screen());
			// With the password abc the page stays on its password input, and the next check shows
			// that no logIn request was sent.
			Assert.True(game.Run(() => game.Screen().Contains("Password_Input"), 1, "type account tester01", "type password abc", "tap login"));
			Assert.DoesNotContain("Option=logIn", File.ReadAllText(game.Log));
			// From here the logIn reply decides the error: PassWordErr gives the password error,
			// and Failure gives the failure tip.
			game.Reply("logIn", "{\"result\":\"PassWordErr\"}");
			Assert.True(game.Run(() => game.Screen().Contains("ERRORTIPS_LOGIN_PASSWORDERR"), 5, "type password wrongpw1", "tap login"), game.Screen());
			Assert.Contains("Option=logIn", File.ReadAllText(game.Log));
			game.Reply("logIn", "{\"result\":\"Failure\"}");
			Assert.True(game.Run(() => game.Screen().Contains("FH_LogIn_Failure_Tip"), 5, "tap login"), game.Screen());
			game.Host.Wait(1);
			Assert.Contains("LoadingUIMeths", game.Screen());
			Assert.DoesNotContain("cMainPageList", game.Screen());
		}
	}

	// Signs in as a level 3 player with CD keys enabled, so the main page has its icon bar with the settings icon.
	static void SignInToSettings(TestGame game)
	{
		string login = Path.Combine(game.Replies, "logIn.json");
		// string.Replace leaves the file unchanged if the exact text "Level":12, is missing, so
		// this edit depends on that spelling in the reply file.
		File.WriteAllText(login, File.ReadAllText(login).Replace("\"Level\":12,", "\"Level\":3,\"EnableCDKey\":1,"));
		game.SignIn("MainPageInfo/ico_xitong");
		Assert.True(game.Run(() => game.Screen().Contains("SettingPage"), 2, "tap MainPageInfo/ico_xitong"), game.Screen());
	}

	[Fact]
	public void SettingsKeepSoundAndMusicTakeACdKeyAndLogOut()
	{
		using (TestGame game = new TestGame())
		{
			SignInToSettings(game);
			// Running a false predicate for 0.2 seconds does nothing but perform both taps.
			game.Run(() => false, 0.2f, "tap SoundEffect", "tap bgMusic");
			// Each default is the opposite of the expected value, so a key that was never written
			// fails the check.
			Assert.Equal(0, PlayerPrefs.GetInt("EnableSE", 1));
			Assert.Equal(0, PlayerPrefs.GetInt("EnableBGM", 1));
			// A second music tap turns it back on.
			game.Run(() => false, 0.2f, "tap bgMusic");
			Assert.Equal(1, PlayerPrefs.GetInt("EnableBGM", 0));

			// Each refused result shows its own CD_KEY_ message, which is dismissed before the
			// next try.
			foreach (string word in new[] { "IsUsed", "UseNumFull", "Expired", "NoCdk" })
			{
				game.Reply("VerificationCdk", "{\"result\":\"" + word + "\"}");
				Assert.True(game.Run(() => game.Screen().Contains("CD_KEY_" + word), 5, "tap LIBAO_CDKEY", "type UITextField abcd-1234", "tap YAN_ZHENG"), game.Screen());
				Assert.True(game.Run(() => !game.Screen().Contains("CD_KEY_" + word), 2, "tap " + MLString.QUE_DING));
			}
			// The key typed in lower case is sent upper-cased, with an empty Method.
			Assert.Contains("Option=VerificationCdk Method= params=[\"ABCD-1234\"]", File.ReadAllText(game.Log));
			game.Reply("VerificationCdk", "{\"result\":\"Succeed\",\"UpdateMsg\":{\"Gold\":100}}");
			Assert.True(game.Run(() => game.Screen().Contains("CD_KEY_Succeed"), 5, "tap LIBAO_CDKEY", "type UITextField abcd-1234", "tap YAN_ZHENG"), game.Screen());
			// UpdateMsg's Gold 100 shows once the reward is collected.
			Assert.True(game.Run(() => game.Screen().Contains("TONG_QIAN  100"), 2, "tap LING_QU"), game.Screen());

			game.Run(() => false, 0.2f, "tap DENG_CHU");
			// Confirming the logout returns to the login page.
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths"), 2, "tap " + MLString.QUE_DING), game.Screen());
			Assert.DoesNotContain("SettingPage", game.Screen());
			// The remembered password comes back masked.
			Assert.Contains("Text \"********\"", game.Screen());
		}
	}

	[Fact]
	public void ThePvpDailyReportAsksForThePvpRank()
	{
		using (TestGame game = new TestGame())
		{
			string login = Path.Combine(game.Replies, "logIn.json");
			// The logIn reply's BossDayAward goes from 1 to 0, and getBossDayAward is answered
			// with Rank 5 and Type 1 before sign-in.
			File.WriteAllText(login, File.ReadAllText(login).Replace("\"BossDayAward\":1", "\"BossDayAward\":0"));
			game.Reply("award.getBossDayAward", "{\"result\":\"Succeed\",\"RewardID\":1,\"Rank\":5,\"Type\":1,\"Military\":0}");
			game.Reply("PVPSeasonRank.PVPEveryDayRank", "{\"result\":\"Succeed\"}");
			game.SignIn("CHA_KAN_PAI_MING");
			Assert.True(game.Run(() => game.Screen().Contains("DailyRankPVPPanel"), 5, "tap CHA_KAN_PAI_MING"), game.Screen());
			Assert.Contains("Option=PVPSeasonRank Method=PVPEveryDayRank", File.ReadAllText(game.Log));
		}
	}
}
