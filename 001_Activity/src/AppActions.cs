using UnityEngine;

/// <summary>
/// The app's platform actions: where its data lives, and loading the game data.
/// </summary>
public static class AppActions
{
	/// <summary>The game data file under Resources/ (plain JSON).</summary>
	public const string GameDataFile = "GameData";

	/// <summary>Reads the game data file into GameDataMng.GameInfo.</summary>
	public static void Fun_deserializeGameData()
	{
		TextAsset asset = Resources.Load(GameDataFile) as TextAsset;
		GameDataMng.GameInfo = JsonDataMapper.ToObject<GameInfo>(asset.text);
	}

	public static string Fun_GetDataPath()
	{
		return Application.dataPath;
	}

	public static string Fun_GetPersistentDataPath()
	{
		return Application.persistentDataPath;
	}
}
