// Stand-in for the Unity engine's AndroidJavaClass, the phone's Java side. There is no Java here: a
// static call answers from the build-settings file (lines "java.class.Name.method=value") that the
// Player loads through Host.LoadBuildSettings; any other call throws, as it does off Android.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class AndroidJavaClass : IDisposable
	{
		static readonly Dictionary<string, string> settings = new Dictionary<string, string>();
		readonly string className;

		public AndroidJavaClass(string className) { this.className = className; }

		internal static void Forget() { settings.Clear(); }

		internal static void Load(string file)
		{
			settings.Clear();
			foreach (string line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('=');
				if (eq > 0 && !line.TrimStart().StartsWith("#")) settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}

		string Answer(string methodName)
		{
			if (settings.TryGetValue(className + "." + methodName, out string v)) return v;
			throw new Exception("AndroidJavaClass " + className + "." + methodName + ": no Java class here (not on Android)");
		}

		public void Dispose() { }
		public void CallStatic(string methodName, params object[] args) { Answer(methodName); }
		public T CallStatic<T>(string methodName, params object[] args)
		{
			string v = Answer(methodName);
			return (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
		}
	}
}
