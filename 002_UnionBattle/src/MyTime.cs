using System;

/// <summary>
/// Time formatting: Unix seconds to dates, and durations to text.
/// </summary>
public static class MyTime
{
    private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>Unix seconds as the device's local date and time.</summary>
    public static DateTime ConvertUnixTimeToDataTime(int unixTime)
    {
        return Epoch.AddSeconds(unixTime).ToLocalTime();
    }

    /// <summary>Unix seconds as the server's clock time, GameInfo.TimeOffset hours east of UTC.</summary>
    public static DateTime ConvertUnixTimeToServerTime(int unixTime)
    {
        return Epoch.AddSeconds(unixTime + GameDataMng.GameInfo.TimeOffset * 3600);
    }

    /// <summary>A duration as HH:mm:ss; negative counts as zero.</summary>
    public static string GetTimeStr(int seconds)
    {
        if (seconds < 0) seconds = 0;
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    /// <summary>How long ago a Unix time was, e.g. "5" + HAPPEN_MINITER_QIAN.</summary>
    public static string getHappenTime(int unixTime)
    {
        int ago = GameDataMng.UserInfo.CurrentTime - unixTime;
        if (ago < 60) return ago + MLString.HAPPEN_SECOND_QIAN;
        if (ago < 3600) return ago / 60 + MLString.HAPPEN_MINITER_QIAN;
        if (ago < 86400) return ago / 3600 + MLString.TIME_HOUR + MLString.HAPPEN_HOUR_QIAN;
        return ago / 86400 + MLString.TIME_DAY + MLString.HAPPEN_DAY_QIAN;
    }
}
