using System.Collections;
using System.IO;
using LitJson;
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

	// Asks the game's version and brings the data pack, where there is one, up to it; then loads the game data
	// that the login sends the version of, and leads on to the login page.
	public override void Start()
	{
		base.Start();
		LPK_Manager.ExtDataFullPath = LPK_Manager.ExtDataLocalPath + "ExtData";
		// The pack is a folder; with none there is nothing to bring up to the game's version.
		if (!Directory.Exists(LPK_Manager.ExtDataFullPath))
		{
			EnterLogin();
			return;
		}
		WebRequestHelper.getServerVersion(SerializeGameData.getPlatformName(), LoadingUIMeths.GetDeviceId2(), string.Empty, OnServerVersion);
		GoOnWhenFailed();
	}

	// A refused or timed-out request (the last one sent) goes on to the login page with the pack as it is.
	void GoOnWhenFailed()
	{
		SNSCardApp.instance.LastWebReqest.mErrorCallback = EnterLogin;
		SNSCardApp.instance.LastWebReqest.TimeoutCallback = EnterLogin;
	}

	// The reply holds the version of the game's data; a pack behind it asks for the update's address.
	void OnServerVersion(JsonData reply)
	{
		if (!reply.ContainsKey("DataVersion"))
		{
			EnterLogin();
			return;
		}
		GameConfig.DataVersion = (int)reply["DataVersion"];
		if (LPK_Manager.CheckExtData(GameConfig.DataVersion) >= 0)
		{
			EnterLogin();
			return;
		}
		WebRequestHelper.GetRevisionUrl(GameConfig.DataVersion, OnRevisionUrl);
		GoOnWhenFailed();
	}

	// The reply's "url" names the update file on the game's server.
	void OnRevisionUrl(JsonData reply)
	{
		if (!reply.ContainsKey("url"))
		{
			EnterLogin();
			return;
		}
		StartCoroutine(FetchUpdate((string)reply["url"]));
	}

	// The update is the delta pack of the files that change; it is laid over the pack.
	IEnumerator FetchUpdate(string url)
	{
		WWW www = new WWW(ServerURL.instance.Url + url);
		while (!www.isDone)
		{
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error))
		{
			string delta = LPK_Manager.ExtDataLocalPath + "ExtData.delta";
			File.WriteAllBytes(delta, www.bytes);
			if (LPK_Manager.MergeExtData(delta) < 0)
			{
				Debug.LogWarning("Failed to merge ExtData update " + url);
			}
			File.Delete(delta);
		}
		EnterLogin();
	}

	// Opens the pack as it is, loads the game data and leads on to the login page.
	void EnterLogin()
	{
		LPK_Manager.InitExtData(GameConfig.LangSubfix);
		if (GameDataMng.GameInfo == null)
		{
			GameDataMng.InitGameInfo();
		}
		PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
	}
}
