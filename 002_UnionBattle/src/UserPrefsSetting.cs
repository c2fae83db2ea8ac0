using UnityEngine;

/// <summary>
/// Device-wide switches (music, sound, reminders), kept in PlayerPrefs; all are on until switched off.
/// </summary>
public static class UserPrefsSetting
{
    public static bool EnableBGM
    {
        get { return PlayerPrefs.GetInt("EnableBGM", 1) == 1; }
        set { PlayerPrefs.SetInt("EnableBGM", value ? 1 : 0); }
    }

    public static bool EnableSE
    {
        get { return PlayerPrefs.GetInt("EnableSE", 1) == 1; }
        set { PlayerPrefs.SetInt("EnableSE", value ? 1 : 0); }
    }

    public static bool EnableAlarm
    {
        get { return PlayerPrefs.GetInt("EnableAlarm", 1) == 1; }
        set { PlayerPrefs.SetInt("EnableAlarm", value ? 1 : 0); }
    }
}
