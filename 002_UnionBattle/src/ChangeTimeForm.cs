/*
 * Static helpers that turn integer second counts into display text: clock-style strings,
 * day/hour/minute/second strings built from MLString templates, and online/offline wording for
 * union members. One overload instead treats the integer as a timestamp and formats a date. The
 * methods share no state. Most split the seconds by repeated division and remainder by 86400, 3600
 * and 60, then pad two-digit fields before joining or formatting them.
 */
using System;

/// <summary>
/// 改变时间显示
/// </summary>
public class ChangeTimeForm
{
    /// <summary>
    /// 把秒数转换成09:05:16这种形式（不足一小时时为05:16）
    /// </summary>
    public static string SetTimeInfo(int OrgTime)
    {
        string temp = string.Empty;
        string temp1 = string.Empty;
        string temp2 = string.Empty;
        string temp3 = string.Empty;
        int hour = 0;
        int mine = 0;
        int second = 0;
        #region 计算时间
        // Hours are not capped at 24: for 90000 seconds, hour is 25. Worked case: 3725 gives hour
        // 1, lefttemp 125, mine 2 and second 5.
        if (OrgTime / 60.0f / 60.0f >= 1)
        {
            hour = (int)Math.Floor((OrgTime / 60.0 / 60));
            int lefttemp = OrgTime % (60 * 60);
            if (lefttemp / 60.0 >= 1)
            {
                mine = (int)Math.Floor(lefttemp / 60.0);
                second = lefttemp % 60;
            }
            else
            {
                second = lefttemp;
            }
        }
        else
        {
            hour = 0;
            if (OrgTime / 60.0 >= 1)
            {
                mine = (int)Math.Floor(OrgTime / 60.0);
                second = OrgTime % 60;
            }
            else
            {
                hour = 0;
                mine = 0;
                second = OrgTime;
            }
        }
        #endregion
        #region 设置时分秒
        //时
        if (hour > 0 && hour < 10)
        {
            temp1 = MLString.ZERO + hour;
        }
        else if (hour == 0)
        {
            temp1 = string.Empty;
        }
        else
        {
            temp1 = string.Empty + hour;
        }
        //分
        if (mine < 10)
        {
            temp2 = MLString.ZERO + mine;
        }
        else
        {
            temp2 = string.Empty + mine;
        }
        //秒
        if (second < 10)
        {
            temp3 = MLString.ZERO + second;
        }
        else
        {
            temp3 = string.Empty + second;
        }
        #endregion
        #region 设置拼合的字符串
        if (temp1 == string.Empty)
        {
            temp = temp2 + ":" + temp3;
        }
        else
        {
            temp = temp1 + ":" + temp2 + ":" + temp3;
        }
        #endregion
        return temp;
    }
    public static string SetTimeInfo_C(int orgTime)
    {
        int d = 0, h = 0, m = 0, s = 0;
        // Worked case: 90061 gives d = 1 with 3661 left, then h = 1, m = 1 and s = 1. The largest
        // non-zero unit chooses which template is used, so days appear only when at least one full
        // day is present.
        d = orgTime / (24 * 3600);
        orgTime = orgTime % (24 * 3600);

        h = orgTime / 3600;
        orgTime = orgTime % 3600;

        m = orgTime / 60;

        s = orgTime % 60;

        if (d > 0)
        {
            return string.Format(MLString.TimeFormat_DHMS, d, h.ToString("D2"), m.ToString("D2"), s.ToString("D2"));
        }
        else if (h > 0)
        {
            return string.Format(MLString.TimeFormat_HMS, h, m.ToString("D2"), s.ToString("D2"));
        }
        else
        {
            return string.Format(MLString.TimeFormat_MS, m.ToString("D2"), s.ToString("D2"));
        }
    }
    public static string SetTimeInfo_C_Two(int orgTime)
    {
        int d = 0, h = 0;
        d = orgTime / (24 * 3600);
        h = orgTime / (3600);
        orgTime = orgTime % (24 * 3600);

        return string.Empty;
    }
    /// <summary>
    /// 把时间戳按指定格式转换成时间字符串
    /// </summary>
    public static string SetTimeInfo(int timestamp, string format)
    {
        // The epoch is built with its hour set to TimeOffset, so every result is shifted by that
        // many hours. DateTime rejects an hour outside 0 to 23.
        DateTime dt1970 = new DateTime(1970, 1, 1, GameDataMng.GameInfo.TimeOffset, 0, 0);

        return dt1970.AddSeconds(timestamp).ToString(format);
    }

    /// <summary>
    /// 把秒数转换成00:00（时:分）这种形式
    /// </summary>
    public static string SetTimeInfo2(int orgTime)
    {
        int hour = 0;
        int mine = 0;

        #region 计算时间
        // Whole days are discarded and seconds are ignored. For example, 90061 wraps to 3661 and
        // yields "01:01".
        orgTime = orgTime % (24 * 3600);
        hour = orgTime / 3600;
        orgTime = orgTime % 3600;
        mine = orgTime / 60;
        #endregion
        #region 设置拼合的字符串
        return String.Format("{0}:{1}", hour.ToString("D2"), mine.ToString("D2"));
        #endregion
    }
    public static string SetTimeInfo_C_NoDay(int orgTime)
    {
        int h = 0, m = 0, s = 0;
        // Unlike SetTimeInfo_C, hours are not folded into days, so 90061 seconds gives h = 25.
        h = orgTime / 3600;
        orgTime = orgTime % 3600;

        m = orgTime / 60;

        s = orgTime % 60;

        if (h > 0)
        {
            return string.Format(MLString.TimeFormat_HMS, h, m.ToString("D2"), s.ToString("D2"));
        }
        else
        {
            return string.Format(MLString.TimeFormat_MS, m.ToString("D2"), s.ToString("D2"));
        }
    }
    public static string SetTimeInfo_CS(int orgTime)
    {
        // Zero is treated as currently online. Any other value is shown as time offline, using
        // only the single largest unit.
        if (orgTime == 0)
            return MLString.UnionMember_Online;

        int d = 0, h = 0, m = 0;
        d = orgTime / (24 * 3600);
        orgTime = orgTime % (24 * 3600);

        h = orgTime / 3600;
        orgTime = orgTime % 3600;

        // The value is clamped to at least one minute, so 30 seconds still reads as 1 minute
        // offline.
        m = UnityEngine.Mathf.Max(orgTime / 60, 1);

        if (d > 0)
        {
            return string.Format(MLString.UnionMember_Offline1, d);
        }
        else if (h > 0)
        {
            return string.Format(MLString.UnionMember_Offline2, h);
        }
        else
        {
            return string.Format(MLString.UnionMember_Offline3, m);
        }
    }
}
