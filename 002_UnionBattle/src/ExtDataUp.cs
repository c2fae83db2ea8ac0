// The update / server page. Holds the server the player is on; requests send its part.
public class ExtDataUp : PageBase
{
	public class GameServerInfo
	{
		public int part;
		public string Name = string.Empty;
	}

	public static GameServerInfo curGameServer = new GameServerInfo();
}
