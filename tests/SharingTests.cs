/*
 * Runs each test on its own fresh game, built in the constructor under the market set there. xUnit
 * calls Dispose after each test, which also puts back the market and the static share bonus, so no
 * test sees another's state. SignInToSettings answers the SDK login and opens Settings. Bind
 * builds on it, sending the bind answer, claiming its reward and reaching the share dialog; the
 * share and refusal tests continue from those points.
 */
using System;
using System.IO;
using LitJson;
using Xunit;

// Runs as the Band market, whose GameConfig names Facebook; the Facebook SDK's answers come through `send`.
public class SharingTests : IDisposable
{
	const string Settings = "com.lorberen.cardcore.BuildSetting.GetTargetMarket=112\n"
		+ "com.lorberen.platform.platHelper.InitSDK=\ncom.lorberen.platform.platHelper.Login=\n"
		+ "com.lorberen.platform.platHelper.Logout=\ncom.lorberen.platform.platHelper.GetDebugMode=false\n"
		+ "com.lorberen.platform.platHelper.GetSessionId=10001|tester01|s10001\n";
	/// <summary>
	/// Field initializers run before the constructor body, so this holds the market from before the
	/// constructor changes it.
	/// </summary>
	readonly int market = GameConfig.curConfig;
	readonly TestGame game;

	public SharingTests()
	{
		// A launch reads the market once per process: set it again here; TestGame's fresh start makes the helpers from it.
		GameConfig.setGameConfig(GameConfig.kAndroidBand);
		game = new TestGame(Settings);
	}

	public void Dispose()
	{
		game.Dispose();
		GameConfig.setGameConfig(market);
		// The bonus is static, so it is reset here or it would carry into the next test.
		SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.None;
	}

	// Signs in through the Band SDK's answer as a level 3 player and opens Settings.
	void SignInToSettings()
	{
		// The stored login reply is edited as LitJson data before it is registered under this
		// market's login method.
		JsonData user = JsonMapper.ToObject(File.ReadAllText(Path.Combine(game.Replies, "logIn.json")));
		user["Level"] = 3;
		user["userCardShred"] = JsonMapper.ToObject("{}");
		user["EquipScrap"] = JsonMapper.ToObject("{}");
		game.Reply("logIn.BandLogin", user.ToJson());
		Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")));
		game.Host.Wait(1);
		// Tapping login and then sending the SDK's answer with the session id signs in; the
		// failure message is the game's spoken output.
		Assert.True(game.Run(() => game.Screen().Contains("ico_xitong"), 5, "tap login", "send PlatformListener OnLogin 10001"), game.Said());
		Assert.True(game.Run(() => game.Screen().Contains("BANG_DING_WEI_BO"), 3, "tap MainPageInfo/ico_xitong"), game.Said());
	}

	void Bind()
	{
		SignInToSettings();
		game.Reply("sns.bindFacebook", "{\"result\":\"0\",\"UpdateMsg\":{\"YuanBao\":20}}");
		// A result of "0" counts as a successful bind, and its YuanBao 20 shows in the reward box.
		Assert.True(game.Run(() => game.Screen().Contains("YUAN_BAO  20"), 3, "tap BANG_DING_WEI_BO", "send SocialNetworkListener OnBindSNS tester01"), game.Said() + game.Screen());
		Assert.Contains("Option=sns Method=bindFacebook", File.ReadAllText(game.Log));
		// Claiming the reward leads straight to the share dialog.
		Assert.True(game.Run(() => game.Screen().Contains("SocialNetworkDialog"), 3, "tap DIAN_JI_LING_QU"), game.Screen());
	}

	[Fact]
	public void BindingFromSettingsShowsTheRewardBoxThenTheShareDialog()
	{
		Bind();
		Assert.Contains("Content \"WEI_BO_CONTENT_BAND_DING AppName\"", game.Screen());
		Assert.DoesNotContain("BaoXiang", game.Screen());
	}

	[Fact]
	public void SharingFromTheDialogClaimsTheShareReward()
	{
		Bind();
		game.Reply("sns.bangdingweibo", "{\"result\":\"Succeed\"}");
		// The post answer comes from the SDK after the send tap; the share reward message replaces
		// the dialog.
		Assert.True(game.Run(() => game.Screen().Contains("WEI_BO_JIANG_LI_FA_SONG"), 3, "tap FA_SONG", "send SocialNetworkListener OnPost"), game.Screen());
		Assert.DoesNotContain("SocialNetworkDialog", game.Screen());
		Assert.Contains("Option=sns Method=bangdingweibo", File.ReadAllText(game.Log));
	}

	[Fact]
	public void ARefusedBindShowsTheMessageAndGrantsNothing()
	{
		SignInToSettings();
		// A result of "2" is a refused bind: the error shows, and no reward box or share dialog
		// follows.
		game.Reply("sns.bindFacebook", "{\"result\":\"2\"}");
		Assert.True(game.Run(() => game.Screen().Contains("WEI_BO_BANG_DING_CHU_CUO"), 3, "tap BANG_DING_WEI_BO", "send SocialNetworkListener OnBindSNS tester01"), game.Screen());
		game.Host.Wait(0.5f);
		Assert.DoesNotContain("BaoXiang", game.Screen());
		Assert.DoesNotContain("SocialNetworkDialog", game.Screen());
		// Exactly one sns request was sent, the bind itself, so the refusal made no follow-up
		// request.
		Assert.Single(File.ReadAllLines(game.Log), line => line.StartsWith("Option=sns"));
	}
}
