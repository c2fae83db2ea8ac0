/*
 * Keeps a capped message list that is loaded from the current user's settings when constructed and
 * written back there as JSON. Both addNewMsg overloads end in the list overload, which merges,
 * orders descending under byTime, trims to maxCnt and saves unless told not to.
 */
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// A main-page message list, newest first, capped at maxCnt and kept in the user's settings under
/// fileName, as MainPageMsg_MsgBattle keeps the battle messages.
/// </summary>
public class MainPageMsg<T> where T : new()
{
    public List<T> msgList = new List<T>();
    private int maxCnt;
    private string fileName;
    private Comparison<T> byTime;

    public MainPageMsg(int maxCnt, string filename, Comparison<T> byTime)
    {
        this.maxCnt = maxCnt;
        this.fileName = filename;
        this.byTime = byTime;

        string dataString = UserSetting.getCurUserSetting().getAttr(this.fileName, string.Empty);
        if (!string.IsNullOrEmpty(dataString))
        {
            msgList = JsonMapper.ToObject<List<T>>(dataString);
        }
    }

    public void addNewMsg(List<T> newMsgs, bool save = true)
    {
        // Empty input returns before sorting, so nothing is saved.
        if (newMsgs == null || newMsgs.Count == 0)
        {
            return;
        }
        // The JSON overload passes msgList itself, whose items are already appended; adding it to
        // itself would double every message.
        if (newMsgs != msgList)
        {
            msgList.AddRange(newMsgs);
        }

        msgList.Sort(byTime);
        msgList.Reverse();
        if (msgList.Count > maxCnt)
        {
            // Keeps the first maxCnt after reversal: with maxCnt 20 and 23 items, the last 3 are
            // dropped.
            msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
        }

        if (save)
        {
            Save();
        }
    }

    /// <summary>Items are read under the keys "0" through "Count-1".</summary>
    public void addNewMsg(JsonData msg, bool save = true)
    {
        for (int i = 0; i < msg.Count; i++)
        {
            this.msgList.Add(GameDataMng.JsonToObject<T>(msg[i.ToString()]));
        }

        addNewMsg(this.msgList, save);
    }

    public void Save()
    {
        if (this.fileName != null)
        {
            UserSetting.getCurUserSetting().setAttr(this.fileName, JsonMapper.ToJson(this.msgList));
        }
    }
}
