/*
 * Checks the start of the game. The constructed host brings up the app object and runs its
 * per-frame request handling. A start whose local data pack matches the server's version skips the
 * revision download and signs in. The text table looks keys up and falls back to the key. Parallel
 * tests are turned off, because each test resets and reuses shared static state.
 */
using System;
using System.IO;
using System.Linq;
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
			// The request is not kept. Only its callback, run from the app's frame work, sets
			// result.
			new WebRequest("UnionWar", "WarStage", reply => result = (string)reply["result"]);
			Assert.True(game.Run(() => result != null));
			Assert.Equal("Succeed", result);
		}
	}

	[Fact]
	public void AStartWithAPackOfTheServersVersionOpensItAndSignsIn()
	{
		using (TestGame game = new TestGame())
		{
			// The pack in the data folder, of the version that the server answers, holds the text fields' art (64 by 16, ARGB32).
			game.Reply("VerificationVer", "{\"result\":\"Succeed\",\"DataVersion\":5}");
			string pack = Path.Combine(LPK_Manager.ExtDataLocalPath, "ExtData");
			Directory.CreateDirectory(Path.Combine(pack, "comm"));
			File.WriteAllText(Path.Combine(pack, "version"), "5");
			// The header's low 12 bits hold the width 64, the next 12 bits the height 16, and the
			// top byte holds 3. After it come 64·16·4 = 4096 zero bytes of pixels.
			File.WriteAllBytes(Path.Combine(pack, "comm", "TextField"), BitConverter.GetBytes(3u << 24 | 16u << 12 | 64u).Concat(new byte[64 * 16 * 4]).ToArray());
			Assert.True(game.Run(() => game.Screen().Contains("Deng_Lu")), game.Screen());
			Assert.Contains("Option=VerificationVer", File.ReadAllText(game.Log));
			// The local version equals the server's DataVersion 5, so no revision URL is asked
			// for.
			Assert.DoesNotContain("getRevisionUrl", File.ReadAllText(game.Log));
			// The width comes from the pack's header, not from built-in art.
			Assert.Equal(64, GameObject.Find("account").GetComponent<UITextField>().renderer.material.mainTexture.width);
			game.Host.Wait(1);
			Assert.True(game.Run(() => game.Screen().Contains("cMainPageList"), 5, "type account tester01", "type password secret01", "tap login"), game.Screen());
		}
	}

	[Fact]
	public void MLStringReadsThroughTheTextTable()
	{
		// Builds a separate resources folder with a one-entry, tab-separated ZH table.
		string folder = Path.Combine(Path.GetTempPath(), "lang-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(folder, "Language"));
		File.WriteAllText(Path.Combine(folder, "Language", "ZH.txt"), "LIU_HUN_DAN\tOK\n");
		UnityEngine.Host.ResourcesRoot = folder;
		edStr.Inst.Load(LanguageType.ZH);
		Assert.Equal("OK", MLString.LIU_HUN_DAN);
		// A key missing from the table reads as the key itself.
		Assert.Equal("LockTip", MLString.LockTip);
		// Puts back the real resources and language, so that later tests get the full table.
		UnityEngine.Host.ResourcesRoot = GameHost.FindResources();
		edStr.Inst.Load(GameConfig.Language);
	}
}
