using System.Collections.Generic;
using UnityEngine;

// The text table of GameConfig.Language, read from Resources/Language/<language>.txt:
// one entry a line, the key, a tab, then the text.
public class edStr
{
	private static edStr inst;
	private Dictionary<string, string> table = new Dictionary<string, string>();

	public static edStr Inst
	{
		get
		{
			if (inst == null)
			{
				inst = new edStr();
				inst.Load(GameConfig.Language);
			}
			return inst;
		}
	}

	public void Load(LanguageType language)
	{
		table.Clear();
		TextAsset asset = Resources.Load("Language/" + language) as TextAsset;
		if (asset == null)
		{
			MyDebug.LogError("No text table for " + language);
			return;
		}
		foreach (string line in asset.text.Split('\n'))
		{
			int tab = line.IndexOf('\t');
			if (tab > 0)
			{
				table[line.Substring(0, tab)] = line.Substring(tab + 1).TrimEnd('\r');
			}
		}
	}

	public string GetStr(string key)
	{
		string text;
		return table.TryGetValue(key, out text) ? text : key;
	}
}
