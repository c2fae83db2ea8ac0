/*
 * Exercises the goblin drawing layer in a running TestGame. It covers loading files and a texture
 * from a pack folder on disk, stepping a cell's frames by colour, and a GoblinButton's press and
 * tap sequence. The pack test writes its files before the game's first Run and, in finally,
 * releases the pack before disposing the game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class GoblinTests
{
	[Fact]
	public void LpkManagerFindsAndReadsFilesFromAPackFolder()
	{
		// The start opens the pack in the Player's data folder on its way to the login page.
		TestGame game = new TestGame();
		string pack = Path.Combine(LPK_Manager.ExtDataLocalPath, "ExtData");
		Directory.CreateDirectory(Path.Combine(pack, "cfg"));
		Directory.CreateDirectory(Path.Combine(pack, "tex"));
		File.WriteAllText(Path.Combine(pack, "cfg", "a.txt"), "pack data");
		// A texture entry: usrData0 = 64 wide, 32 high, format 3 (ARGB32), then its pixels.
		File.WriteAllBytes(Path.Combine(pack, "tex", "t"), BitConverter.GetBytes(3u << 24 | 32u << 12 | 64u).Concat(new byte[64 * 32 * 4]).ToArray());
		try
		{
			Assert.True(game.Run(() => game.Screen().Contains("LoadingUIMeths")), game.Screen());
			Assert.Equal("pack data", Encoding.UTF8.GetString(LPK_Manager.TryLoadCommFile("cfg/a.txt")));
			Assert.Null(LPK_Manager.TryLoadCommFile("cfg/none.txt"));
			int id = GoblinRes.Inst.CreateTexture("tex/t");
			GoblinRes.OneTexInfo ti = GoblinRes.Inst.TexInfoArray[id];
			Assert.True(id > 0 && !ti.bAssetTex && ti.w == 64 && ti.h == 32 && ti.tex.format == TextureFormat.ARGB32);
			GoblinRes.Inst.ReleaseTexture(id);
		}
		finally
		{
			LPK_Manager.ReleaseExtData();
			game.Dispose();
		}
	}

	[Fact]
	public void AGoblinStepsThroughItsFrames()
	{
		using (TestGame game = new TestGame())
		{
			Color[] cols = { Color.red, Color.green, Color.blue };
			GB_Goblin_Info info = new GB_Goblin_Info(10, new GB_CELL_INFO[] {
				new GB_CELL_INFO(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, new Rect(-64, -64, 128, 128), new Rect(-1, -1, 0, 0),
					cols.Select((c, i) => new GB_CELL_ANIM_FRAME(i, "gbd/blank", c)).ToArray()) });
			Goblin gb = Goblin.Create(null, "Anim", Vector3.zero, info);
			List<Color> shown = new List<Color>();
			for (int i = 0; i < 12; i++)
			{
				game.Host.RunFrame();
				Color c = gb.GetComponent<MeshRenderer>().material.color;
				// Alpha is forced to 1 so only the colour counts, and a colour is recorded only
				// when it differs from the last, so the list holds changes, not frames; red after
				// blue shows the frames wrap.
				c.a = 1;
				if (shown.Count == 0 || shown[shown.Count - 1] != c) shown.Add(c);
			}
			Assert.Equal(new[] { Color.red, Color.green, Color.blue, Color.red }, shown.Take(4));
			Assert.Contains("Anim", game.Screen());
		}
	}

	[Fact]
	public void AGoblinButtonGoesThroughItsStatesOnATap()
	{
		using (TestGame game = new TestGame())
		{
			List<string> seen = new List<string>();
			GoblinButton btn = null;
			// btn is declared as null first so the lambdas can capture it and read its state when
			// they run.
			btn = GoblinButton.Create(null, Vector3.zero, gbd_comm.BarBg, () => seen.Add("callback " + btn.controlState));
			btn.SetInputDelegate((ref POINTER_INFO ptr) => seen.Add(ptr.evt + " " + btn.controlState));
			game.Host.RunFrame();
			Assert.Contains("GoblinBtn [GoblinButton]", game.Screen());
			Assert.True(UIManager.Tap("GoblinBtn"));
			// PRESS comes in NORMAL, TAP in ACTIVE, and the click callback runs after the button
			// is back to NORMAL.
			Assert.Equal(new[] { "PRESS NORMAL", "TAP ACTIVE", "callback NORMAL" }, seen);
			Assert.Equal(GoblinButton.CONTROL_STATE.NORMAL, btn.controlState);
		}
	}
}
