using UnityEngine;

public class MyDebug
{
	// 0 logs errors only; above 0 logs everything. GameConfig sets it from the build setting.
	public static int CurDebugLevel = 0;

	public static bool EnableLog
	{
		get { return CurDebugLevel > 0; }
	}

	public static void Log(object message)
	{
		if (EnableLog)
		{
			Debug.Log(message);
		}
	}

	public static void LogError(object message)
	{
		Debug.LogError(message);
	}

	public static void Assert(bool condition)
	{
		Assert(condition, "Assert failed");
	}

	public static void Assert(bool condition, string message)
	{
		if (!condition)
		{
			Debug.LogError(message);
		}
	}
}
