/*
 * Logs in on the CW platform from a five-field session string read through impGetSID and sends it
 * as a cwLogIn request. Any reply other than Succeed restarts the platform login with
 * impLogin(true).
 */
using UnityEngine;
using System;
using LitJson;

public class CWPlatformHelper : PlatformHelper
{
	public override void OnLogin(string data)
	{
		string sid = this.impGetSID();
		string[] infos = sid.Split('|');
		// Field 0 is sent as userName and field 4 as PassWord, and fields 0 to 3 are rejoined with
		// '|' as Uid. For example, "u|a|b|c|p" gives Uid "u|a|b|c" and PassWord "p".
		if (infos.Length != 5)
		{
			MyDebug.LogError("Fail get user Session Id" + sid + " len:" + infos.Length);
			return ;
		}

		new WebRequest("logIn", "cwLogIn", this.OnLoginCallback,
		               "userName", infos[0],
		               "PassWord", infos[4],
		               "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
		               "ClientVersion", "",
		               "Uid", infos[0] + "|" + infos[1] + "|" + infos[2] + "|" + infos[3],
		               "SessionId", "",
		               "Platform", SerializeGameData.getPlatformName(),
		               "deviceNumber", SystemInfo.deviceUniqueIdentifier,
		               "systemType", SystemInfo.operatingSystem,
		               "isDebug", (impGetDebugMode() ? "1" : "0"));
	}

	private void OnLoginCallback(JsonData token)
	{
		string result = string.Empty;
		try
		{
			MyDebug.Log(token.ToJson());
			result = (string)token["result"];
		}
		catch (Exception e)
		{
			MyDebug.LogError(e.ToString());
		}

		if (result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed();
		}

		else
		{
			// This is also reached when the reply cannot be read, because result stays empty, so
			// every non-Succeed answer starts another login round.
			this.impLogin(true);
		}
	}


    public override void OnLogout()
    {
    }

    public void CollectGameData(int dataType, string rolename)
    {        
        //第二个参数                1进入游戏或升级，会传递  1
        string level = "1";        
        // Level always goes out as "1"; dataType and rolename are passed to the Java
        // CollectGameData unchanged.
        AndroidJavaClass jo = new AndroidJavaClass("com.lorberen.platform.CWHelper");
        jo.CallStatic("CollectGameData", dataType, level,rolename);
    }
}
