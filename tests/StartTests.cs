using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void ThePlayerBringsUpTheSceneObjectAndRunsItsFrames()
	{
		using (TestGame game = new TestGame())
		{
			Assert.NotNull(SNSCardApp.instance);
			Assert.Contains(UnityEngine.Host.Roots, root => root.GetComponent<SNSCardApp>() == SNSCardApp.instance);
			// SNSCardApp's per-frame work hands a finished request to its callback.
			game.Reply("UnionWar.WarStage", "{\"result\":\"Succeed\"}");
			string result = null;
			new WebRequest("UnionWar", "WarStage", reply => result = (string)reply["result"]);
			Assert.True(game.Run(() => result != null));
			Assert.Equal("Succeed", result);
		}
	}

	[Fact]
	public void MLStringReadsThroughTheTextTable()
	{
		string folder = Path.Combine(Path.GetTempPath(), "lang-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(folder, "Language"));
		File.WriteAllText(Path.Combine(folder, "Language", "ZH.txt"), "LIU_HUN_DAN\tOK\n");
		UnityEngine.Host.ResourcesRoot = folder;
		edStr.Inst.Load(LanguageType.ZH);
		Assert.Equal("OK", MLString.LIU_HUN_DAN);
		Assert.Equal("LockTip", MLString.LockTip);
		UnityEngine.Host.ResourcesRoot = GameHost.FindResources();
		edStr.Inst.Load(GameConfig.Language);
	}
}
