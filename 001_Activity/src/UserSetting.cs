/*
 * The static part number and user ID pick the file, and one cached instance serves it until either
 * changes. Each value sits beside a companion entry under key + "#ver". Every set writes the whole
 * dictionary back to the file.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Settings of the signed-in player (server part and user ID), kept in a file of their own under
/// GameSaveLoadMng.UserSettingPath. A value set with a version reads back only under that version.
/// </summary>
public class UserSetting
{
	private static int partNo;
	private static string userID = string.Empty;
	private static UserSetting cur;

	private readonly string fileName;
	private readonly Dictionary<string, string> attrs;

	private UserSetting(string fileName)
	{
		this.fileName = fileName;
		string json = GameSaveLoadMng.loadStringFromFile(fileName);
		// When the load gives null, the settings start as an empty dictionary.
		attrs = json == null ? new Dictionary<string, string>() : JsonMapper.ToObject<Dictionary<string, string>>(json);
	}

	public static void setPartNo(int part)
	{
		partNo = part;
		// Dropping the cached instance makes the next getCurUserSetting open the file for the new
		// part.
		cur = null;
	}

	public static void setUserID(string id)
	{
		userID = id;
		// Dropping the cached instance makes the next getCurUserSetting open the file for the new
		// user.
		cur = null;
	}

	public static UserSetting getCurUserSetting()
	{
		if (cur == null)
			cur = new UserSetting(GameSaveLoadMng.UserSettingPath + partNo + "_" + userID);
		return cur;
	}

	public string getAttr(string key, string defaultValue, string version = null)
	{
		string value;
		string ver;
		if (key == null || !attrs.TryGetValue(key, out value))
			return defaultValue;
		attrs.TryGetValue(key + "#ver", out ver);
		// A missing "#ver" entry and a null version both count as empty. Key "a" set with version
		// "2" but read with "1" gives the default.
		if ((ver ?? string.Empty) != (version ?? string.Empty))
			return defaultValue;
		return value;
	}

	public void setAttr(string key, string value, string version = null)
	{
		attrs[key] = value;
		attrs[key + "#ver"] = version ?? string.Empty;
		// Each call rewrites the file with every key, not just this one.
		GameSaveLoadMng.saveStringToFile(JsonMapper.ToJson(attrs), fileName);
	}

	public int GetInt(string key, int defaultValue, string version = null)
	{
		int value;
		// A missing key, a version mismatch or non-numeric text all end in defaultValue.
		return int.TryParse(getAttr(key, null, version), out value) ? value : defaultValue;
	}

	public void SetInt(string key, int value, string version = null)
	{
		setAttr(key, value.ToString(), version);
	}
}
