// The game data's platform side: the name of the platform this build is for, sent at login.
public class SerializeGameData
{
	public static string getPlatformName()
	{
		return GameConfig.PlatformType.ToString();
	}
}
