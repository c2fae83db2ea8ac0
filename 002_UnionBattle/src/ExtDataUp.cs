using UnityEngine;

// The update / server page. Holds the server the player is on; requests send its part.
public class ExtDataUp : PageBase
{
	public class GameServerInfo
	{
		public int part;
		public string Name = string.Empty;
	}

	public static GameServerInfo curGameServer = new GameServerInfo();

	public override string BG_Name { get { return "CommonBg/LoadingUIBG"; } }
	public override bool BG_Black { get { return false; } }

	// Loads the game data that the login sends the version of, then leads on to the login page.
	public override void Start()
	{
		base.Start();
		if (GameDataMng.GameInfo == null)
		{
			GameDataMng.InitGameInfo();
		}
		PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
	}
}
