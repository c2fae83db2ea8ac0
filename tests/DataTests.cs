/*
 * Checks data code without a TestGame, using only the frame host: a JSON reply mapped into
 * UserInfo, the shipped data loaded into the map index, intimacy tiers, stage unlocking and a
 * frame-driven countdown.
 */
using LitJson;
using Xunit;

public class DataTests
{
	[Fact]
	public void ALoginReplyFillsUserInfo()
	{
		JsonData reply = JsonMapper.ToObject("{\"msgType\":\"user\",\"NickName\":\"hero\",\"Level\":7,\"Gold\":1234,\"userItem\":{\"4\":2,\"19\":5}}");
		UserInfo user = GameDataMng.JsonToObject<UserInfo>(reply);
		Assert.Equal("hero", user.NickName);
		Assert.Equal(7, user.Level);
		Assert.Equal(1234, user.Gold);
		// The string key "19" of userItem is read back as the int key 19.
		Assert.Equal(5, user.userItem[19]);
	}

	[Fact]
	public void TheShippedGameDataLoadsIntoTheMapIndex()
	{
		UnityEngine.Host.ResourcesRoot = GameHost.FindResources();
		GameDataMng.InitGameInfo();
		var chapter = GameDataMng.GameInfo.AllMapInfo[1][1];
		Assert.Equal(1, chapter[1].ID);
		Assert.Equal(2, chapter[2].ID);
		// A second stage with StageID 2 in the same chapter is kept at 2 + 6.
		Assert.Equal(3, chapter[8].ID);
	}

	[Fact]
	public void IntimacyTiersAndStageCrossingFollowTheirRules()
	{
		Assert.Equal(IntimacyType.RenShi, UserInfoUtils.getIntimacyType(UserInfoUtils.IntimacyRenShiMax - 1));
		// The boundary is exclusive: one below IntimacyRenShiMax is still RenShi, and the max
		// itself is already ShuXi.
		Assert.Equal(IntimacyType.ShuXi, UserInfoUtils.getIntimacyType(UserInfoUtils.IntimacyRenShiMax));
		Assert.Equal(IntimacyType.ShengSiZhiJiao, UserInfoUtils.getIntimacyType(1000));
		UnityEngine.Host.ResourcesRoot = GameHost.FindResources();
		GameDataMng.InitGameInfo();
		// reset runs after InitGameInfo and before userCrossing is replaced, so the checks start
		// with no crossing records.
		GameDataMng.reset();
		GameDataMng.UserInfo.userCrossing = new System.Collections.Generic.Dictionary<int, OneStageCrossingInfo>();
		Assert.True(UserInfoUtils.isStageCrossingEnable(1));
		Assert.False(UserInfoUtils.isStageCrossingEnable(2));
		GameDataMng.UserInfo.userCrossing[1] = new OneStageCrossingInfo { Complete = 100, BossDefeated = 1 };
		Assert.True(UserInfoUtils.isStageCrossingEnable(2));
		Assert.False(UserInfoUtils.isStageCrossingEnable(99));
	}

	[Fact]
	public void ACountdownRunsOutWithTheFrames()
	{
		CountdownTimer timer = new CountdownTimer();
		timer.Seconds = 1;
		for (int frame = 0; frame < 45; frame++)
		{
			UnityEngine.Host.RunFrame(GameHost.FrameTime);
		}
		// Forty-five frames of FrameTime must carry the one second past zero.
		Assert.True(timer.Seconds < 0);
	}
}
