using UnityEngine;

/// <summary>
/// The object the vendor SDK answers through SendMessage; each answer goes to the platform helper.
/// </summary>
public class PlatformListener : MonoBehaviour
{
	void OnLogin(string data)
	{
		PlatformFactory.getPlatformHelper().OnLogin(data);
	}

	void OnLogout(string data)
	{
		PlatformFactory.getPlatformHelper().OnLogout();
	}

	void OnBind(string data)
	{
		PlatformFactory.getPlatformHelper().OnBind(data);
	}

	void OnCheckUpdate(string receipt)
	{
		PlatformFactory.getPlatformHelper().OnCheckUpdate(receipt);
	}
}
