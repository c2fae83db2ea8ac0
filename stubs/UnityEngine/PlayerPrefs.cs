// Stand-in for the Unity engine's PlayerPrefs: values kept in the file PlayerPrefs.txt under
// Application.persistentDataPath (read on first use, written by Save), one "key<TAB>value" a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, int>();
				if (File.Exists(FilePath))
					foreach (string[] p in File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(p => p.Length == 2))
						values[Uri.UnescapeDataString(p[0])] = int.Parse(p[1], CultureInfo.InvariantCulture);
				return values;
			}
		}
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
		internal static void Forget() { values = null; }

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + kv.Value.ToString(CultureInfo.InvariantCulture)));
		}
	}
}
