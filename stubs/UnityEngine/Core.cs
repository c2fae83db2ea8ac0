// Stand-in for the Unity engine's Time, Debug, Application and SystemInfo. Time moves only with the
// Host's frames; Debug writes to standard error.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;
		internal static void Advance(float dt)
		{
			frameCount++;
			// This value grows only by the steps passed to Advance, not with the wall clock as it
			// does in Unity.
			realtimeSinceStartup += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { time = deltaTime = realtimeSinceStartup = 0; frameCount = 0; timeScale = 1f; }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, LinuxPlayer }

	public static class Application
	{
		static string persistentPath;
		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform
		{
			get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
		}
		public static string persistentDataPath
		{
			get
			{
				// Unity gives each application one fixed folder; here it is a temp folder named
				// after the process ID, unless Host.DataPath sets another one.
				if (persistentPath == null) persistentPath = Path.Combine(Path.GetTempPath(), "unity-standin-" + Environment.ProcessId);
				Directory.CreateDirectory(persistentPath);
				return persistentPath;
			}
			internal set { persistentPath = value; }
		}
		// the folder that holds Resources/, as the editor's Assets folder does
		public static string dataPath { get { return Path.GetDirectoryName(Path.GetFullPath(Host.ResourcesRoot).TrimEnd('/', '\\')); } }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class SystemInfo
	{
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string deviceUniqueIdentifier
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "device-id");
				if (!File.Exists(file)) File.WriteAllText(file, Guid.NewGuid().ToString("N"));
				return File.ReadAllText(file).Trim();
			}
		}
	}
}
