using UnityEngine;

// The game's first-scene object. It opens the loading and login UI through the platform helper
// that GameConfig picks, and drives the per-frame work.
public class SNSCardApp : MonoBehaviour
{
	public static SNSCardApp instance;

	public WebRequestBase LastWebReqest;

	void Awake()
	{
		instance = this;
		new GameObject("PlatformListener").AddComponent<PlatformListener>();
		new GameObject("Waitting").AddComponent<Waitting>();
		new GameObject("SocialNetworkListener").AddComponent<SocialNetworkListener>();
		new GameObject("Store").AddComponent<Store>();
	}

	void Start()
	{
		GameDataMng.InitGameInfo();
		Store.Init();
		PlatformHelper helper = PlatformFactory.getPlatformHelper();
		helper.Init();
		helper.CheckUpdate();
	}

	void Update()
	{
		WebRequestManager.getInstance().Update();
		GameDataMng.Update(Time.deltaTime);
	}

	// Logout: drops the player's state and the open pages; the caller opens the login page.
	public void reset()
	{
		WebRequestManager.getInstance().reset();
		GameDataMng.reset();
		if (MainMenuMeths.IsInGame)
		{
			Destroy(MainMenuMeths.Inst.gameObject);
			MainMenuMeths.IsInGame = false;
		}
	}
}
